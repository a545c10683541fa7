using FenlaVio.Properties;
namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
  using System;
  using System.Linq;
  using System.Windows.Forms;

  using FenlaVio;
  using FenlaVio.Controls;
  using FenlaVio.Extensions;
  using FenlaVio.Screens.Model;
  using BranoMex.Common.Extensions;
  using BranoMex.Entities.Communication.ComputerSettings;
  using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraScheduler;
  using DevExpress.XtraScheduler.UI;
  using DevExpress.XtraTab;
  using BranoMex.Entities.Communication.ComputerSettings.TimeSettings;
  using Localization = FenlaVio.Localization;
  using TimeSettings = BranoMex.Entities.Communication.ComputerSettings.TimeSettings;

  /// <summary>
  ///   Describes the ScheduledScanScreen GUI
  /// </summary>
  internal sealed class ScheduledScanScreen : XtraUserControl, ISaveUserControl
  {
    /// <summary>
    ///   Gets all scheduled scans.
    /// </summary>
    /// <value> All scheduled scans. </value>
    private readonly BranoMex.Common.Collections.SmartObservableCollection<ScheduledScanSettings> _scheduledScans;

    /// <summary>The _original scan</summary>
    private readonly ScheduledScanSettings _originalScan;

    /// <summary>The _current scan</summary>
    private readonly ScheduledScanSettings _currentScan;

    /// <summary>
    ///   The application tools
    /// </summary>
    private readonly BranoMex.Contracts.IApplicationTools _tools;

    /// <summary>The _context</summary>
    private readonly Context.IGuiContext _context;

    /// <summary>
    /// Boolean that indicates if controls are loading their values.
    /// </summary>
    private bool _loading;

    private DevExpress.XtraTab.XtraTabPage tabWhen;
    private DevExpress.XtraEditors.TimeEdit teOnceTime;
    private DevExpress.XtraEditors.TimeEdit teEveryTimeEnds;
    private DevExpress.XtraEditors.LabelControl lcEveryEnds;
    private DevExpress.XtraEditors.TimeEdit teEveryTimeBegins;
    private DevExpress.XtraEditors.SpinEdit seEveryMinute;
    private DevExpress.XtraEditors.LabelControl lcEveryBegins;
    private DevExpress.XtraEditors.LabelControl lcEveryHour;
    private DevExpress.XtraEditors.LabelControl lcEveryMin;
    private DevExpress.XtraEditors.SpinEdit seEveryHour;
    private DevExpress.XtraTab.XtraTabControl tcScheduledScanSettings;
    private DevExpress.XtraTab.XtraTabPage tabWhat;
    private DevExpress.XtraEditors.RadioGroup rgSceduledScanTime;
    private DevExpress.XtraEditors.LabelControl lScanTimeComputer;
    private DevExpress.XtraEditors.RadioGroup rgScanRecurType;
    private DevExpress.XtraEditors.LabelControl lScanRecur;
    private System.Windows.Forms.Panel plMonthlyUpdate;
    private DevExpress.XtraEditors.LabelControl lcOnDayOfMonth;
    private DevExpress.XtraEditors.SpinEdit seOnDayOfMonth;
    private DevExpress.XtraEditors.LabelControl lcOnDay;
    private DevExpress.XtraScheduler.UI.WeekDaysCheckEdit wdScanWeekTime;
    private DevExpress.XtraEditors.LabelControl lcAdvancedSettings;
    private FenlaVio.Controls.CustomButton bDeleteScan;
    private DevExpress.XtraEditors.CheckEdit cheEnabledScan;
    private FenlaVio.Controls.CustomButton bConfigureCusomScan;
    private DevExpress.XtraEditors.PanelControl pcRecurSettings;
    private DevExpress.XtraEditors.PanelControl pcEverySettings;
    private DevExpress.XtraEditors.CheckEdit cheRunMissedScan;
    private DevExpress.XtraEditors.CheckEdit cheScanSilently;
    private DevExpress.XtraEditors.CheckEdit cheUpdateBeforeScan;
    private DevExpress.XtraEditors.LookUpEdit icbScanAfterAction;
    private DevExpress.XtraLayout.LayoutControl lcScreen;
    private DevExpress.XtraLayout.LayoutControlGroup lcg;
    private DevExpress.XtraLayout.LayoutControlItem lciEnable;
    private DevExpress.XtraLayout.LayoutControlItem lciDelete;
    private DevExpress.XtraLayout.LayoutControlItem lciMain;
    private DevExpress.XtraEditors.LookUpEdit icbeScanType;
    private DevExpress.XtraEditors.CheckEdit cheDetectPUPs;
    private DevExpress.XtraLayout.LayoutControl lcMain;
    private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
    private DevExpress.XtraLayout.LayoutControlItem lciType;
    private DevExpress.XtraLayout.LayoutControlItem lciConfigure;
    private DevExpress.XtraLayout.LayoutControlItem lciAdvancedSettings;
    private DevExpress.XtraLayout.LayoutControlItem lciUpdateBefore;
    private DevExpress.XtraLayout.LayoutControlItem lciScanSilently;
    private DevExpress.XtraLayout.LayoutControlItem lciRun;
    private DevExpress.XtraLayout.LayoutControlItem lciDetect;
    private DevExpress.XtraEditors.LookUpEdit luePerformance;
    private DevExpress.XtraLayout.LayoutControlItem lciPerformance;
    private DevExpress.Utils.ToolTipController ttController;
    private DevExpress.XtraEditors.PictureEdit pbPerformance;
    private DevExpress.XtraLayout.LayoutControlItem lciPerformanceHelp;
    private DevExpress.XtraEditors.LookUpEdit lueOnScanCompletion;
    private DevExpress.XtraLayout.LayoutControlItem lciOnScanCompletion;
    private DevExpress.XtraEditors.PictureEdit pbOnScanCompletion;
    private DevExpress.XtraLayout.LayoutControlItem lciOnScanCompletionInfo;
    private DevExpress.XtraEditors.PictureEdit pbDetectPUPs;
    private DevExpress.XtraLayout.LayoutControlItem lciDetectPUPsInfo;
    private DevExpress.XtraEditors.PictureEdit pbRunMissedScan;
    private DevExpress.XtraLayout.LayoutControlItem lciRunMissedScan;
    private DevExpress.XtraEditors.PictureEdit pbScanSilently;
    private DevExpress.XtraLayout.LayoutControlItem lciScanSilentlyInfo;
    private DevExpress.XtraEditors.PictureEdit pbUpdateBeforeScan;
    private DevExpress.XtraLayout.LayoutControlItem lciUpdateBeforeScanInfo;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///   Initializes a new instance of the <see cref="ScheduledScanScreen" /> class.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="scheduledScans">The scheduled scans.</param>
    /// <param name="currentScan">The current scan.</param>
    public ScheduledScanScreen(Context.IGuiContext context, BranoMex.Common.Collections.SmartObservableCollection<ScheduledScanSettings> scheduledScans, ScheduledScanSettings currentScan)
    {
      InitializeComponent();
      _context = context;
      _tools = context.Tools;
      _scheduledScans = scheduledScans;
      _originalScan = currentScan;
      _currentScan = currentScan.Clone<ScheduledScanSettings>();
    }

    /// <summary>
    ///   Raises the <see cref="E:System.Windows.Forms.Control.Load" /> event.
    /// </summary>
    /// <param name="e">A <see cref="T:System.EventArgs" /> that contains the event data.</param>
    protected override void OnLoad(EventArgs e)
    {
      _loading = true;
      try
      {
        // Reset to default
        icbScanAfterAction.EditValue = AfterActionType.ComputerStartup;
        luePerformance.EditValue = ScanPerformanceMode.HighestPriority;

        foreach (Control c in wdScanWeekTime.Controls)
        {
          c.Font = GuiSettings.BaseFont;
        }

        switch ((TimeSettings.TimeType)_currentScan.TimeSettingsType)
        {
          case TimeSettings.TimeType.Every:
            {
              EveryTimeSettings everyTimeSetings = _currentScan.TimeSettings as EveryTimeSettings;

              seEveryHour.Value = everyTimeSetings.IntervalHour;
              seEveryMinute.Value = everyTimeSetings.IntervalMin;
              teEveryTimeBegins.EditValue = everyTimeSetings.IntervalStart;
              teEveryTimeEnds.EditValue = everyTimeSetings.IntervalEnd;

              break;
            }

          case TimeSettings.TimeType.OnceDay:
            {
              OnceDayTimeSettings timeSettings = _currentScan.TimeSettings as OnceDayTimeSettings;

              teOnceTime.EditValue = timeSettings.RunAtTime;
              rgScanRecurType.EditValue = (TimeSettings.RecurTimeType)timeSettings.RecurType;

              if (timeSettings.RecurType == (int)TimeSettings.RecurTimeType.Monthly)
              {
                MonthlyRecurSettings monthlyRecurSettings = timeSettings.RecurSettings as MonthlyRecurSettings;

                seOnDayOfMonth.EditValue = monthlyRecurSettings.DayOfMonth;
              }
              else if (timeSettings.RecurType == (int)TimeSettings.RecurTimeType.Weekly)
              {
                WeeklyRecurSettings weeklyRecurSettings = timeSettings.RecurSettings as WeeklyRecurSettings;
                WeekDays isScanActive = 0;
                DaysOfWeek dayOfWeek = (DaysOfWeek)weeklyRecurSettings.WeekDays;

                if (dayOfWeek.HasFlag(DaysOfWeek.Monday))
                {
                  isScanActive |= WeekDays.Monday;
                }

                if (dayOfWeek.HasFlag(DaysOfWeek.Tuesday))
                {
                  isScanActive |= WeekDays.Tuesday;
                }

                if (dayOfWeek.HasFlag(DaysOfWeek.Wednesday))
                {
                  isScanActive |= WeekDays.Wednesday;
                }

                if (dayOfWeek.HasFlag(DaysOfWeek.Thursday))
                {
                  isScanActive |= WeekDays.Thursday;
                }

                if (dayOfWeek.HasFlag(DaysOfWeek.Friday))
                {
                  isScanActive |= WeekDays.Friday;
                }

                if (dayOfWeek.HasFlag(DaysOfWeek.Saturday))
                {
                  isScanActive |= WeekDays.Saturday;
                }

                if (dayOfWeek.HasFlag(DaysOfWeek.Sunday))
                {
                  isScanActive |= WeekDays.Sunday;
                }

                wdScanWeekTime.WeekDays = isScanActive;
              }

              break;
            }
          case TimeSettings.TimeType.After:
            {
              AfterActionTimeSettings afterActionTimeSettings = _currentScan.TimeSettings as AfterActionTimeSettings;
              icbScanAfterAction.EditValue = (AfterActionType)afterActionTimeSettings.ActionType;

              if (afterActionTimeSettings.ActionType == (int)AfterActionType.UsbInserted)
              {
                LoadScanTypeContent(true);
              }

              break;
            }
          default:
            {
              throw new ArgumentOutOfRangeException("TimeSettingsType");
            }
        }

        icbeScanType.EditValue = (ScanType)_currentScan.ScanType;
        cheUpdateBeforeScan.Checked = _currentScan.AdvancedSettings.UpdateBeforeScan;
        cheScanSilently.Checked = _currentScan.AdvancedSettings.ScanSilently;
        cheRunMissedScan.Checked = _currentScan.AdvancedSettings.RunMissedScan;
        cheDetectPUPs.Checked = _currentScan.AdvancedSettings.DetectPUPs;
        luePerformance.EditValue = _currentScan.AdvancedSettings.PerformanceMode;
        lueOnScanCompletion.EditValue = _currentScan.AdvancedSettings.CompletionSettings.GetScanComletionSettings();
        cheEnabledScan.Checked = _currentScan.IsEnabled;
        rgSceduledScanTime.EditValue = (TimeSettings.TimeType)_currentScan.TimeSettingsType;

        tabWhen.Appearance.Header.ForeColor = GuiSettings.ForeColor;
        tabWhat.Appearance.Header.ForeColor = GuiSettings.ForeColor;
        luePerformance.SetUpDataSourceAndDropDownRows(StaticListCreator.CreateOnScanPerformanceModeDictionary(_tools));
        lueOnScanCompletion.SetUpDataSourceAndDropDownRows(StaticListCreator.CreateOnScanCompletionModeDictionary(_tools));
        LoadLanguage();
      }
      finally
      {
        _loading = false;
        if ((AfterActionType)icbScanAfterAction.EditValue == AfterActionType.UsbInserted)
        {
          LoadScanTypeContent(true);
        }
      }
    }

    /// <summary>
    ///   Gets the localized text in the current language from the <see cref="_tools" /> class
    /// </summary>
    private void LoadLanguage()
    {
      wdScanWeekTime.FirstDayOfWeek = FirstDayOfWeek.Sunday;
      lScanTimeComputer.Text = _tools.GetString(Localization.ScheduledScanScreen.ScanComputer);

      object[] radioButtonScan = new object[] { TimeSettings.TimeType.Every, TimeSettings.TimeType.OnceDay, TimeSettings.TimeType.After };
      string[] labels = new[] { _tools.GetString(Localization.ScheduledScanScreen.EveryScanTimeType), _tools.GetString(Localization.ScheduledScanScreen.OnceDayScanTimeType), _tools.GetString(Localization.ScheduledScanScreen.AfterScanTimeType) };

      rgSceduledScanTime.Properties.Items.Clear();
      for (int i = 0; i < radioButtonScan.Length; i++)
      {
        rgSceduledScanTime.Properties.Items.Add(new RadioGroupItem(radioButtonScan[i], labels[i]));
      }

      lcEveryHour.Text = _tools.GetString(Localization.ScheduledScanScreen.EveryHour);
      lcEveryMin.Text = _tools.GetString(Localization.ScheduledScanScreen.EveryMinutes);
      lcEveryBegins.Text = _tools.GetString(Localization.ScheduledScanScreen.EveryTimeStart);
      lcEveryEnds.Text = _tools.GetString(Localization.ScheduledScanScreen.EveryTimeEnds);

      var comboBoxScanAfterEntries = new System.Collections.Generic.Dictionary<AfterActionType, string>
                                              {
                                                 { AfterActionType.ComputerStartup, _tools.GetString(Localization.ScheduledScanScreen.AfterComputerStartup) },
                                                 { AfterActionType.OnlineUpdate, _tools.GetString(Localization.ScheduledScanScreen.AfterComputerUpdate) },
                                                 { AfterActionType.UsbInserted, _tools.GetString(Localization.ScheduledScanScreen.AfterUsbInsertion) },
                                              };
      icbScanAfterAction.SetUpDataSourceAndDropDownRows(comboBoxScanAfterEntries);

      object[] radioButtonRecurScan = new object[] { TimeSettings.RecurTimeType.Monthly, TimeSettings.RecurTimeType.Weekly, TimeSettings.RecurTimeType.Daily };
      string[] labelsRecur = new[] { _tools.GetString(Localization.ScheduledScanScreen.MontlyRecurType), _tools.GetString(Localization.ScheduledScanScreen.WeeklyRecurType), _tools.GetString(Localization.ScheduledScanScreen.DailyRecurType) };
      rgScanRecurType.Properties.Items.Clear();
      for (int i = 0; i < radioButtonRecurScan.Length; i++)
      {
        rgScanRecurType.Properties.Items.Add(new RadioGroupItem(radioButtonRecurScan[i], labelsRecur[i]));
      }

      lcOnDay.Text = _tools.GetString(Localization.ScheduledScanScreen.OnDay);
      lcOnDayOfMonth.Text = _tools.GetString(Localization.ScheduledScanScreen.OnDayOfMonth);
      lciType.Text = _tools.GetString(Localization.ScheduledScanScreen.ScanType);
      LoadScanTypeContent(false);
      bConfigureCusomScan.Text = _tools.GetString(Localization.ScheduledScanScreen.CustomScanConfigure);
      lcAdvancedSettings.Text = _tools.GetString(Localization.ScheduledScanScreen.AdvancedSettings);
      cheUpdateBeforeScan.Text = _tools.GetString(Localization.ScheduledScanScreen.AdvancedUpdateSetting);
      cheScanSilently.Text = _tools.GetString(Localization.ScheduledScanScreen.AdvancedScanSilentlySetting);
      cheRunMissedScan.Text = _tools.GetString(Localization.ScheduledScanScreen.AdvancedRunMissedScanSetting);
      cheDetectPUPs.Text = _tools.GetString(Localization.ScheduledScanScreen.AdvancedDetectPUPs);
      cheEnabledScan.Text = _tools.GetString(Localization.ScheduledScanScreen.EnabledScan);
      bDeleteScan.Text = _tools.GetString(Localization.ScheduledScanScreen.DeleteScan);
      tabWhen.Text = _tools.GetString(Localization.ScheduledScanScreen.When);
      tabWhat.Text = _tools.GetString(Localization.ScheduledScanScreen.What);
      lScanRecur.Text = _tools.GetString(Localization.ScheduledScanScreen.Recur);

      lciPerformance.Text = _tools.GetString(Localization.GeneralControl.PerformanceTitle);
      lciOnScanCompletion.Text = _tools.GetString(Localization.GeneralControl.OnScanCompletionTitle);

      pbUpdateBeforeScan.ToolTip = _tools.GetString(Localization.ScheduledScanScreen.UpdateBeforeScanInfo);
      pbScanSilently.ToolTip = _tools.GetString(Localization.ScheduledScanScreen.ScanSilentlyInfo);
      pbRunMissedScan.ToolTip = _tools.GetString(Localization.ScheduledScanScreen.RunMissedScan);
      pbDetectPUPs.ToolTip = _tools.GetString(Localization.GeneralControl.DetectPUPs);
      pbPerformance.ToolTip = _tools.GetString(Localization.GeneralControl.PerformanceInfo);
      pbOnScanCompletion.ToolTip = _tools.GetString(Localization.GeneralControl.OnScanCompletionInfo);
    }

    /// <summary>
    /// Loads the scan type content.
    /// </summary>
    /// <param name="isUsbScan">
    /// The is Usb Scan.
    /// </param>
    private void LoadScanTypeContent(bool isUsbScan)
    {
      System.Collections.Generic.Dictionary<ScanType, string> comboBoxScanTypeEntries = new System.Collections.Generic.Dictionary<ScanType, string>();

      if (isUsbScan)
      {
        comboBoxScanTypeEntries.Add(ScanType.UsbScan, _tools.GetString(Localization.ScheduledScanScreen.UsbScanType));
        icbeScanType.EditValue = ScanType.UsbScan;
        lciConfigure.ContentVisible = false;
        cheUpdateBeforeScan.CheckState = CheckState.Unchecked;

        cheRunMissedScan.CheckState = CheckState.Unchecked;
        cheDetectPUPs.CheckState = CheckState.Checked;
        cheUpdateBeforeScan.Enabled = false;
        cheRunMissedScan.Enabled = false;
      }
      else
      {
        cheUpdateBeforeScan.Enabled = true;
        cheRunMissedScan.Enabled = true;
        comboBoxScanTypeEntries.Add(ScanType.Quick, _tools.GetString(Localization.ScheduledScanScreen.QuickScanType));
        comboBoxScanTypeEntries.Add(ScanType.Malware, _tools.GetString(Localization.ScheduledScanScreen.MalwareScanType));
        comboBoxScanTypeEntries.Add(ScanType.Custom, _tools.GetString(Localization.ScheduledScanScreen.CustomScanType));
      }

      icbeScanType.SetUpDataSourceAndDropDownRows(comboBoxScanTypeEntries);

      // When using the usb scan option, be sure that usb scan is selected as scan type
      if (isUsbScan)
      {
        if ((ScanType)icbeScanType.EditValue != ScanType.UsbScan)
        {
          icbeScanType.EditValue = ScanType.UsbScan;
        }
      }
      else if ((ScanType)icbeScanType.EditValue == ScanType.UsbScan)
      {
        icbeScanType.EditValue = ScanType.Quick;
      }
    }

    /// <summary>
    /// Called when the control is loaded for the first time; applies the selected schedule type.
    /// </summary>
    protected override void OnFirstLoad()
    {
      base.OnFirstLoad();
      rgSceduledScanTime_EditValueChanged(null, null);
    }

    /// <summary>
    /// Saves the controls content and returns true or false account for eventually errors
    /// </summary>
    /// <returns>
    /// Returns true if saving was successful else false
    /// </returns>
    public bool Save()
    {
      BaseTimeSettings timeSettings;

      _currentScan.IsEnabled = cheEnabledScan.Checked;
      _currentScan.TimeSettingsType = (int)rgSceduledScanTime.EditValue;

      switch ((TimeSettings.TimeType)rgSceduledScanTime.EditValue)
      {
        case TimeSettings.TimeType.Every:
          timeSettings = new EveryTimeSettings
                           {
                             IntervalHour = (int)seEveryHour.Value,
                             IntervalMin = (int)seEveryMinute.Value,
                             IntervalStart = teEveryTimeBegins.Time,
                             IntervalEnd = teEveryTimeEnds.Time
                           };
          break;

        case TimeSettings.TimeType.OnceDay:
          BaseRecurSettings recurSettings;
          switch ((TimeSettings.RecurTimeType)rgScanRecurType.EditValue)
          {
            case TimeSettings.RecurTimeType.Daily:
              recurSettings = new DailyRecurSettings();
              break;
            case TimeSettings.RecurTimeType.Weekly:
              WeekDays dayOfWeek = wdScanWeekTime.WeekDays;
              DaysOfWeek weekDaysToSave = 0;

              if (dayOfWeek.HasFlag(WeekDays.Monday))
              {
                weekDaysToSave |= DaysOfWeek.Monday;
              }

              if (dayOfWeek.HasFlag(WeekDays.Tuesday))
              {
                weekDaysToSave |= DaysOfWeek.Tuesday;
              }

              if (dayOfWeek.HasFlag(WeekDays.Wednesday))
              {
                weekDaysToSave |= DaysOfWeek.Wednesday;
              }

              if (dayOfWeek.HasFlag(WeekDays.Thursday))
              {
                weekDaysToSave |= DaysOfWeek.Thursday;
              }

              if (dayOfWeek.HasFlag(WeekDays.Friday))
              {
                weekDaysToSave |= DaysOfWeek.Friday;
              }

              if (dayOfWeek.HasFlag(WeekDays.Saturday))
              {
                weekDaysToSave |= DaysOfWeek.Saturday;
              }

              if (dayOfWeek.HasFlag(WeekDays.Sunday))
              {
                weekDaysToSave |= DaysOfWeek.Sunday;
              }

              recurSettings = new WeeklyRecurSettings { WeekDays = (int)weekDaysToSave };
              break;
            case TimeSettings.RecurTimeType.Monthly:
              recurSettings = new MonthlyRecurSettings { DayOfMonth = (int)seOnDayOfMonth.Value };
              break;
            default:
              throw new ArgumentOutOfRangeException("EditValue");
          }

          timeSettings = new OnceDayTimeSettings
                               {
                                 RunAtTime = teOnceTime.Time,
                                 RecurType = (int)rgScanRecurType.EditValue,
                                 RecurSettings = recurSettings
                               };
          break;

        case TimeSettings.TimeType.After:
          timeSettings = new AfterActionTimeSettings { ActionType = (int)icbScanAfterAction.EditValue };
          break;

        default:
          throw new ArgumentOutOfRangeException("EditValue");
      }

      _currentScan.TimeSettings = timeSettings;
      _currentScan.ScanType = (int)icbeScanType.EditValue;

      ScanParameters scanParameter;
      switch ((ScanType)icbeScanType.EditValue)
      {
        case ScanType.Quick:
          scanParameter = new QuickScanParameters();
          break;
        case ScanType.Malware:
        case ScanType.UsbScan:
          scanParameter = new MalwareScanParameters();
          break;
        case ScanType.Custom:
          if (_currentScan.ScanParameters is CustomScanParameters)
          {
            scanParameter = _currentScan.ScanParameters;
          }
          else
          {
            var parameters = ApplicationScanSettings.GetCustomScanParameters(_context);
            var filter = ApplicationScanSettings.GetScanFileExtensionFilter(_context);
            parameters.UseIncludedExtensions = filter.ActiveFilter == BranoMex.Interop.Scan.ScanFileExtenstionFilterType.Specified;
            parameters.IncludedExtensions = filter.SpecifiedExtensions;
            parameters.ExcludedExtensions = filter.ExceptExtensions;
            scanParameter = parameters;
          }

          break;
        default:
          throw new ArgumentOutOfRangeException("EditValue");
      }

      _currentScan.ScanParameters = scanParameter;

      AdvancedScanSettings advancedScanSettings = new AdvancedScanSettings
                                                    {
                                                      UpdateBeforeScan = this.cheUpdateBeforeScan.Checked,
                                                      ScanSilently = this.cheScanSilently.Checked,
                                                      RunMissedScan = this.cheRunMissedScan.Checked,
                                                      DetectPUPs = this.cheDetectPUPs.Checked,
                                                      PerformanceMode = (ScanPerformanceMode)luePerformance.EditValue,
                                                      CompletionSettings = _currentScan.AdvancedSettings.CompletionSettings
                                                    };
      _currentScan.AdvancedSettings = advancedScanSettings;

      int entryKey = _scheduledScans.IndexOf(this._originalScan);

      if ((ScanType)icbeScanType.EditValue == ScanType.UsbScan &&
        (TimeSettings.TimeType)rgSceduledScanTime.EditValue == TimeSettings.TimeType.After &&
        (AfterActionType)icbScanAfterAction.EditValue == AfterActionType.UsbInserted)
      {
        ScheduledScanSettings lastEntry = _scheduledScans.FirstOrDefault(
          entry =>
          entry.ScanType == (int)ScanType.UsbScan && 
          entry.TimeSettingsType == (int)TimeSettings.TimeType.After &&
          entry.TimeSettings is AfterActionTimeSettings &&
          ((AfterActionTimeSettings)entry.TimeSettings).ActionType == (int)AfterActionType.UsbInserted);

        if (lastEntry != null && _scheduledScans.IndexOf(lastEntry) != entryKey)
        {
          // Another entry exists that has the same key and is a different entry. We couldnt save it so diplay this information!
          _context.ShowInfo(Localization.ScheduledScanScreen.ImpossibleToAddUSBScan, base.Parent);
          return false;
        }
      }

      if (entryKey >= 0)
      {
        _scheduledScans[entryKey] = _currentScan;
      }
      else
      {
        _scheduledScans.Add(_currentScan);
      }
      return true;
    }

    /// <summary>Handles the EditValueChanged event of the rgSceduledScanTime control.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void rgSceduledScanTime_EditValueChanged(object sender, EventArgs e)
    {
      TimeSettings.TimeType wSchedule = (TimeSettings.TimeType)this.rgSceduledScanTime.EditValue;
      this.pcEverySettings.Enabled = wSchedule == TimeSettings.TimeType.Every;
      this.teOnceTime.Enabled = wSchedule == TimeSettings.TimeType.OnceDay;
      this.icbScanAfterAction.Enabled = wSchedule == TimeSettings.TimeType.After;
      this.pcRecurSettings.Visible = wSchedule == TimeSettings.TimeType.OnceDay;
      switch (wSchedule)
      {
        case TimeSettings.TimeType.OnceDay:
          LoadScanTypeContent(false);
          plMonthlyUpdate.Visible = true;

          if (rgScanRecurType.EditValue == null)
          {
            rgScanRecurType.EditValue = TimeSettings.RecurTimeType.Monthly; // Function rgScanRecurType_EditValueChanged will be run afterwards
          }
          else
          {
            rgScanRecurType_EditValueChanged(null, null);
          }
          break;
        case TimeSettings.TimeType.After:
            if ((AfterActionType)icbScanAfterAction.EditValue == AfterActionType.UsbInserted)
            {
                LoadScanTypeContent(true);
            }
            break;
        default:
          LoadScanTypeContent(false);
          break;
      }
    }

    /// <summary>
    /// Handles the EditValueChanged event of the rgScanRecurType control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void rgScanRecurType_EditValueChanged(object sender, EventArgs e)
    {
      TimeSettings.RecurTimeType repeatType = (TimeSettings.RecurTimeType)this.rgScanRecurType.EditValue;

      plMonthlyUpdate.Visible = repeatType == TimeSettings.RecurTimeType.Monthly && pcRecurSettings.Visible;
      wdScanWeekTime.Visible = repeatType == TimeSettings.RecurTimeType.Weekly && pcRecurSettings.Visible;
    }

    /// <summary>Handles the EditValueChanged event of the icbeScanType control.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void icbeScanType_EditValueChanged(object sender, EventArgs e)
    {
      ScanType type = (ScanType)icbeScanType.EditValue;

      if (type == ScanType.UsbScan)
      {
        if (rgSceduledScanTime.EditValue != null &&
          (TimeSettings.TimeType)rgSceduledScanTime.EditValue == TimeSettings.TimeType.After &&
          (AfterActionType)icbScanAfterAction.EditValue == AfterActionType.UsbInserted)
        {
          lciConfigure.ContentVisible = false;
        }
        else
        {
          lciConfigure.ContentVisible = false;
        }
      }
      else
      {
        lciConfigure.ContentVisible = type == ScanType.Custom;
      }
    }

    /// <summary>Handles the Click event of the bConfigureCusomScan control.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void bConfigureCusomScan_Click(object sender, EventArgs e)
    {
      CustomScanParameters current = _currentScan.ScanParameters as CustomScanParameters;

      if (current == null)
      {
        current = ApplicationScanSettings.GetCustomScanParameters(_context);

        var filter = ApplicationScanSettings.GetScanFileExtensionFilter(_context);
        current.UseIncludedExtensions = filter.ActiveFilter == BranoMex.Interop.Scan.ScanFileExtenstionFilterType.Specified;
        current.IncludedExtensions = filter.SpecifiedExtensions;
        current.ExcludedExtensions = filter.ExceptExtensions;
      }

      using (var customscan = new CustomScanDialog(_context, current.Clone<CustomScanParameters>()))
      {
        if (customscan.ShowDialog(this) != DialogResult.OK)
        {
          return;
        }

        CustomScanParameters parameters = customscan.GetCustomScanParameters();
        _currentScan.ScanParameters = parameters;

        current.ExcludedExtensions = parameters.ExcludedExtensions;
        current.IncludedExtensions = parameters.IncludedExtensions;
        current.UseIncludedExtensions = parameters.UseIncludedExtensions;

        ApplicationScanSettings.SaveScanFileExtensionFilter(
          _context,
          new BranoMex.Interop.Scan.ScanFileExtensionFilter
            {
              ActiveFilter = parameters.UseIncludedExtensions
              ? BranoMex.Interop.Scan.ScanFileExtenstionFilterType.Specified
              : BranoMex.Interop.Scan.ScanFileExtenstionFilterType.Except,
              SpecifiedExtensions = parameters.IncludedExtensions,
              ExceptExtensions = parameters.ExcludedExtensions,
            });

        ApplicationScanSettings.SaveCustomScanParameters(_context, parameters);
      }
    }

    /// <summary>Handles the EditValueChanged event of the LookupOnScanCompletion control</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OnScanCompletion_EditValueChanged(object sender, EventArgs e)
    {
      _currentScan.AdvancedSettings.CompletionSettings.SetScanCompletionSettings((OnScanCompletionMode)lueOnScanCompletion.EditValue);
    }

    /// <summary>
    /// Handles the Click event of the bDeleteScan control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void bDeleteScan_Click(object sender, EventArgs e)
    {
      bool stopProcess = this._context.CheckForManaged(this._originalScan, this.FindForm());
      if (stopProcess)
      {
        return;
      }

      this._scheduledScans.Remove(this._originalScan);

      if (this.ParentForm != null)
      {
        this.ParentForm.DialogResult = DialogResult.Abort;
        this.ParentForm.Close();
      }
    }

    /// <summary>
    /// Handles the SelectedValueChanged event of the cbScanAfterAction control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void icbScanAfterAction_SelectedValueChanged(object sender, EventArgs e)
    {
        if (_loading)
        {
            return;
        }

      switch ((AfterActionType)icbScanAfterAction.EditValue)
      {
        case AfterActionType.OnlineUpdate:
          LoadScanTypeContent(false);
          cheUpdateBeforeScan.CheckState = CheckState.Unchecked;
          cheUpdateBeforeScan.Enabled = false;
          break;

        case AfterActionType.UsbInserted:
          LoadScanTypeContent(true);
          break;

        default:
          LoadScanTypeContent(false);
          break;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      this.tabWhen = new DevExpress.XtraTab.XtraTabPage();
      this.icbScanAfterAction = new DevExpress.XtraEditors.LookUpEdit();
      this.teOnceTime = new DevExpress.XtraEditors.TimeEdit();
      this.pcRecurSettings = new DevExpress.XtraEditors.PanelControl();
      this.rgScanRecurType = new DevExpress.XtraEditors.RadioGroup();
      this.plMonthlyUpdate = new System.Windows.Forms.Panel();
      this.lcOnDayOfMonth = new DevExpress.XtraEditors.LabelControl();
      this.seOnDayOfMonth = new DevExpress.XtraEditors.SpinEdit();
      this.lcOnDay = new DevExpress.XtraEditors.LabelControl();
      this.wdScanWeekTime = new DevExpress.XtraScheduler.UI.WeekDaysCheckEdit();
      this.lScanRecur = new DevExpress.XtraEditors.LabelControl();
      this.pcEverySettings = new DevExpress.XtraEditors.PanelControl();
      this.teEveryTimeEnds = new DevExpress.XtraEditors.TimeEdit();
      this.seEveryHour = new DevExpress.XtraEditors.SpinEdit();
      this.lcEveryMin = new DevExpress.XtraEditors.LabelControl();
      this.lcEveryHour = new DevExpress.XtraEditors.LabelControl();
      this.lcEveryBegins = new DevExpress.XtraEditors.LabelControl();
      this.seEveryMinute = new DevExpress.XtraEditors.SpinEdit();
      this.teEveryTimeBegins = new DevExpress.XtraEditors.TimeEdit();
      this.lcEveryEnds = new DevExpress.XtraEditors.LabelControl();
      this.lScanTimeComputer = new DevExpress.XtraEditors.LabelControl();
      this.rgSceduledScanTime = new DevExpress.XtraEditors.RadioGroup();
      this.bDeleteScan = new FenlaVio.Controls.CustomButton();
      this.lcScreen = new DevExpress.XtraLayout.LayoutControl();
      this.tcScheduledScanSettings = new DevExpress.XtraTab.XtraTabControl();
      this.tabWhat = new DevExpress.XtraTab.XtraTabPage();
      this.lcMain = new DevExpress.XtraLayout.LayoutControl();
      this.pbUpdateBeforeScan = new DevExpress.XtraEditors.PictureEdit();
      this.ttController = new DevExpress.Utils.ToolTipController(this.components);
      this.pbScanSilently = new DevExpress.XtraEditors.PictureEdit();
      this.pbRunMissedScan = new DevExpress.XtraEditors.PictureEdit();
      this.pbDetectPUPs = new DevExpress.XtraEditors.PictureEdit();
      this.pbOnScanCompletion = new DevExpress.XtraEditors.PictureEdit();
      this.lueOnScanCompletion = new DevExpress.XtraEditors.LookUpEdit();
      this.pbPerformance = new DevExpress.XtraEditors.PictureEdit();
      this.luePerformance = new DevExpress.XtraEditors.LookUpEdit();
      this.cheDetectPUPs = new DevExpress.XtraEditors.CheckEdit();
      this.cheRunMissedScan = new DevExpress.XtraEditors.CheckEdit();
      this.cheScanSilently = new DevExpress.XtraEditors.CheckEdit();
      this.cheUpdateBeforeScan = new DevExpress.XtraEditors.CheckEdit();
      this.bConfigureCusomScan = new FenlaVio.Controls.CustomButton();
      this.lcAdvancedSettings = new DevExpress.XtraEditors.LabelControl();
      this.icbeScanType = new DevExpress.XtraEditors.LookUpEdit();
      this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lciScanSilently = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciUpdateBefore = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciType = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciConfigure = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciPerformance = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciRun = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciDetect = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciAdvancedSettings = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciOnScanCompletion = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciPerformanceHelp = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciOnScanCompletionInfo = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciDetectPUPsInfo = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciRunMissedScan = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciScanSilentlyInfo = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciUpdateBeforeScanInfo = new DevExpress.XtraLayout.LayoutControlItem();
      this.cheEnabledScan = new DevExpress.XtraEditors.CheckEdit();
      this.lcg = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lciEnable = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciDelete = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciMain = new DevExpress.XtraLayout.LayoutControlItem();
      this.tabWhen.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.icbScanAfterAction.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.teOnceTime.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pcRecurSettings)).BeginInit();
      this.pcRecurSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rgScanRecurType.Properties)).BeginInit();
      this.plMonthlyUpdate.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.seOnDayOfMonth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.wdScanWeekTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pcEverySettings)).BeginInit();
      this.pcEverySettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.teEveryTimeEnds.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.seEveryHour.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.seEveryMinute.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.teEveryTimeBegins.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rgSceduledScanTime.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcScreen)).BeginInit();
      this.lcScreen.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tcScheduledScanSettings)).BeginInit();
      this.tcScheduledScanSettings.SuspendLayout();
      this.tabWhat.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
      this.lcMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbUpdateBeforeScan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbScanSilently.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbRunMissedScan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbDetectPUPs.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbOnScanCompletion.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueOnScanCompletion.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbPerformance.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.luePerformance.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheDetectPUPs.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheRunMissedScan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheScanSilently.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheUpdateBeforeScan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.icbeScanType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciScanSilently)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciUpdateBefore)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciConfigure)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPerformance)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciRun)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDetect)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciAdvancedSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciOnScanCompletion)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPerformanceHelp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciOnScanCompletionInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDetectPUPsInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciRunMissedScan)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciScanSilentlyInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciUpdateBeforeScanInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheEnabledScan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcg)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciEnable)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDelete)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciMain)).BeginInit();
      this.SuspendLayout();
      // 
      // tabWhen
      // 
      this.tabWhen.Appearance.PageClient.BackColor = System.Drawing.Color.White;
      this.tabWhen.Appearance.PageClient.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.tabWhen.Appearance.PageClient.Options.UseBackColor = true;
      this.tabWhen.Appearance.PageClient.Options.UseFont = true;
      this.tabWhen.Controls.Add(this.icbScanAfterAction);
      this.tabWhen.Controls.Add(this.teOnceTime);
      this.tabWhen.Controls.Add(this.pcRecurSettings);
      this.tabWhen.Controls.Add(this.pcEverySettings);
      this.tabWhen.Controls.Add(this.lScanTimeComputer);
      this.tabWhen.Controls.Add(this.rgSceduledScanTime);
      this.tabWhen.Name = "tabWhen";
      this.tabWhen.Size = new System.Drawing.Size(627, 344);
      this.tabWhen.Text = "When";
      // 
      // icbScanAfterAction
      // 
      this.icbScanAfterAction.Location = new System.Drawing.Point(149, 132);
      this.icbScanAfterAction.MaximumSize = new System.Drawing.Size(140, 0);
      this.icbScanAfterAction.MinimumSize = new System.Drawing.Size(0, 34);
      this.icbScanAfterAction.Name = "icbScanAfterAction";
      this.icbScanAfterAction.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
      this.icbScanAfterAction.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.icbScanAfterAction.Properties.Appearance.Options.UseBackColor = true;
      this.icbScanAfterAction.Properties.Appearance.Options.UseFont = true;
      this.icbScanAfterAction.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.icbScanAfterAction.Properties.AppearanceDisabled.Options.UseFont = true;
      this.icbScanAfterAction.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.icbScanAfterAction.Properties.AppearanceDropDown.Options.UseFont = true;
      this.icbScanAfterAction.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.icbScanAfterAction.Properties.AppearanceDropDownHeader.Options.UseFont = true;
      this.icbScanAfterAction.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.icbScanAfterAction.Properties.AppearanceFocused.Options.UseFont = true;
      this.icbScanAfterAction.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.icbScanAfterAction.Properties.AppearanceReadOnly.Options.UseFont = true;
      this.icbScanAfterAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.icbScanAfterAction.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
      this.icbScanAfterAction.Properties.DisplayMember = "Value";
      this.icbScanAfterAction.Properties.NullText = "";
      this.icbScanAfterAction.Properties.ShowFooter = false;
      this.icbScanAfterAction.Properties.ShowHeader = false;
      this.icbScanAfterAction.Properties.ValueMember = "Key";
      this.icbScanAfterAction.Size = new System.Drawing.Size(140, 26);
      this.icbScanAfterAction.TabIndex = 33;
      this.icbScanAfterAction.EditValueChanged += new System.EventHandler(this.icbScanAfterAction_SelectedValueChanged);
      // 
      // teOnceTime
      // 
      this.teOnceTime.EditValue = new System.DateTime(2013, 4, 17, 0, 0, 0, 0);
      this.teOnceTime.Location = new System.Drawing.Point(149, 91);
      this.teOnceTime.MinimumSize = new System.Drawing.Size(0, 34);
      this.teOnceTime.Name = "teOnceTime";
      this.teOnceTime.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.teOnceTime.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.teOnceTime.Properties.Appearance.Options.UseFont = true;
      this.teOnceTime.Properties.Appearance.Options.UseForeColor = true;
      this.teOnceTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.teOnceTime.Properties.Mask.EditMask = "t";
      this.teOnceTime.Size = new System.Drawing.Size(100, 26);
      this.teOnceTime.TabIndex = 23;
      // 
      // pcRecurSettings
      // 
      this.pcRecurSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pcRecurSettings.Controls.Add(this.rgScanRecurType);
      this.pcRecurSettings.Controls.Add(this.plMonthlyUpdate);
      this.pcRecurSettings.Controls.Add(this.wdScanWeekTime);
      this.pcRecurSettings.Controls.Add(this.lScanRecur);
      this.pcRecurSettings.Location = new System.Drawing.Point(20, 182);
      this.pcRecurSettings.Name = "pcRecurSettings";
      this.pcRecurSettings.Size = new System.Drawing.Size(532, 113);
      this.pcRecurSettings.TabIndex = 32;
      // 
      // rgScanRecurType
      // 
      this.rgScanRecurType.Location = new System.Drawing.Point(28, 25);
      this.rgScanRecurType.Name = "rgScanRecurType";
      this.rgScanRecurType.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.rgScanRecurType.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.rgScanRecurType.Properties.Appearance.Options.UseFont = true;
      this.rgScanRecurType.Properties.Appearance.Options.UseForeColor = true;
      this.rgScanRecurType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.rgScanRecurType.Properties.Columns = 3;
      this.rgScanRecurType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Monthly"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Weekly"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Daily")});
      this.rgScanRecurType.Properties.LookAndFeel.SkinName = "TorteTec";
      this.rgScanRecurType.Size = new System.Drawing.Size(257, 28);
      this.rgScanRecurType.TabIndex = 28;
      this.rgScanRecurType.EditValueChanged += new System.EventHandler(this.rgScanRecurType_EditValueChanged);
      // 
      // plMonthlyUpdate
      // 
      this.plMonthlyUpdate.Controls.Add(this.lcOnDayOfMonth);
      this.plMonthlyUpdate.Controls.Add(this.seOnDayOfMonth);
      this.plMonthlyUpdate.Controls.Add(this.lcOnDay);
      this.plMonthlyUpdate.Location = new System.Drawing.Point(46, 49);
      this.plMonthlyUpdate.Name = "plMonthlyUpdate";
      this.plMonthlyUpdate.Size = new System.Drawing.Size(212, 48);
      this.plMonthlyUpdate.TabIndex = 29;
      // 
      // lcOnDayOfMonth
      // 
      this.lcOnDayOfMonth.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lcOnDayOfMonth.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.lcOnDayOfMonth.Appearance.Options.UseFont = true;
      this.lcOnDayOfMonth.Appearance.Options.UseForeColor = true;
      this.lcOnDayOfMonth.Appearance.Options.UseTextOptions = true;
      this.lcOnDayOfMonth.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lcOnDayOfMonth.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.lcOnDayOfMonth.Location = new System.Drawing.Point(128, 13);
      this.lcOnDayOfMonth.Name = "lcOnDayOfMonth";
      this.lcOnDayOfMonth.Size = new System.Drawing.Size(81, 19);
      this.lcOnDayOfMonth.TabIndex = 0;
      this.lcOnDayOfMonth.Text = "of the month";
      // 
      // seOnDayOfMonth
      // 
      this.seOnDayOfMonth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.seOnDayOfMonth.Location = new System.Drawing.Point(63, 5);
      this.seOnDayOfMonth.MinimumSize = new System.Drawing.Size(0, 34);
      this.seOnDayOfMonth.Name = "seOnDayOfMonth";
      this.seOnDayOfMonth.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.seOnDayOfMonth.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.seOnDayOfMonth.Properties.Appearance.Options.UseFont = true;
      this.seOnDayOfMonth.Properties.Appearance.Options.UseForeColor = true;
      this.seOnDayOfMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.seOnDayOfMonth.Properties.Mask.BeepOnError = true;
      this.seOnDayOfMonth.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)";
      this.seOnDayOfMonth.Properties.Mask.IgnoreMaskBlank = false;
      this.seOnDayOfMonth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.seOnDayOfMonth.Properties.Mask.ShowPlaceHolders = false;
      this.seOnDayOfMonth.Size = new System.Drawing.Size(59, 26);
      this.seOnDayOfMonth.TabIndex = 1;
      // 
      // lcOnDay
      // 
      this.lcOnDay.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lcOnDay.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.lcOnDay.Appearance.Options.UseFont = true;
      this.lcOnDay.Appearance.Options.UseForeColor = true;
      this.lcOnDay.Appearance.Options.UseTextOptions = true;
      this.lcOnDay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lcOnDay.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lcOnDay.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.lcOnDay.Location = new System.Drawing.Point(3, 13);
      this.lcOnDay.Name = "lcOnDay";
      this.lcOnDay.Size = new System.Drawing.Size(48, 19);
      this.lcOnDay.TabIndex = 0;
      this.lcOnDay.Text = "on each";
      // 
      // wdScanWeekTime
      // 
      this.wdScanWeekTime.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.wdScanWeekTime.Appearance.Options.UseFont = true;
      this.wdScanWeekTime.Location = new System.Drawing.Point(28, 56);
      this.wdScanWeekTime.Name = "wdScanWeekTime";
      this.wdScanWeekTime.Size = new System.Drawing.Size(349, 67);
      this.wdScanWeekTime.TabIndex = 30;
      // 
      // lScanRecur
      // 
      this.lScanRecur.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
      this.lScanRecur.Appearance.Options.UseFont = true;
      this.lScanRecur.Location = new System.Drawing.Point(4, 3);
      this.lScanRecur.Name = "lScanRecur";
      this.lScanRecur.Size = new System.Drawing.Size(47, 23);
      this.lScanRecur.TabIndex = 27;
      this.lScanRecur.Text = "Recur:";
      // 
      // pcEverySettings
      // 
      this.pcEverySettings.Appearance.BackColor = System.Drawing.Color.White;
      this.pcEverySettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.pcEverySettings.Appearance.Options.UseBackColor = true;
      this.pcEverySettings.Appearance.Options.UseFont = true;
      this.pcEverySettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pcEverySettings.Controls.Add(this.teEveryTimeEnds);
      this.pcEverySettings.Controls.Add(this.seEveryHour);
      this.pcEverySettings.Controls.Add(this.lcEveryMin);
      this.pcEverySettings.Controls.Add(this.lcEveryHour);
      this.pcEverySettings.Controls.Add(this.lcEveryBegins);
      this.pcEverySettings.Controls.Add(this.seEveryMinute);
      this.pcEverySettings.Controls.Add(this.teEveryTimeBegins);
      this.pcEverySettings.Controls.Add(this.lcEveryEnds);
      this.pcEverySettings.Location = new System.Drawing.Point(81, 47);
      this.pcEverySettings.Name = "pcEverySettings";
      this.pcEverySettings.Size = new System.Drawing.Size(471, 34);
      this.pcEverySettings.TabIndex = 31;
      this.pcEverySettings.UseDisabledStatePainter = false;
      // 
      // teEveryTimeEnds
      // 
      this.teEveryTimeEnds.EditValue = new System.DateTime(2013, 4, 17, 0, 0, 0, 0);
      this.teEveryTimeEnds.Location = new System.Drawing.Point(371, 0);
      this.teEveryTimeEnds.MinimumSize = new System.Drawing.Size(0, 34);
      this.teEveryTimeEnds.Name = "teEveryTimeEnds";
      this.teEveryTimeEnds.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.teEveryTimeEnds.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.teEveryTimeEnds.Properties.Appearance.Options.UseFont = true;
      this.teEveryTimeEnds.Properties.Appearance.Options.UseForeColor = true;
      this.teEveryTimeEnds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.teEveryTimeEnds.Properties.Mask.EditMask = "t";
      this.teEveryTimeEnds.Size = new System.Drawing.Size(100, 26);
      this.teEveryTimeEnds.TabIndex = 21;
      // 
      // seEveryHour
      // 
      this.seEveryHour.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.seEveryHour.Location = new System.Drawing.Point(0, 0);
      this.seEveryHour.MinimumSize = new System.Drawing.Size(0, 34);
      this.seEveryHour.Name = "seEveryHour";
      this.seEveryHour.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.seEveryHour.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.seEveryHour.Properties.Appearance.Options.UseFont = true;
      this.seEveryHour.Properties.Appearance.Options.UseForeColor = true;
      this.seEveryHour.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.seEveryHour.Properties.IsFloatValue = false;
      this.seEveryHour.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])";
      this.seEveryHour.Properties.Mask.IgnoreMaskBlank = false;
      this.seEveryHour.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.seEveryHour.Properties.Mask.ShowPlaceHolders = false;
      this.seEveryHour.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
      this.seEveryHour.Size = new System.Drawing.Size(52, 26);
      this.seEveryHour.TabIndex = 14;
      // 
      // lcEveryMin
      // 
      this.lcEveryMin.Appearance.BackColor = System.Drawing.Color.White;
      this.lcEveryMin.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lcEveryMin.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.lcEveryMin.Appearance.Options.UseBackColor = true;
      this.lcEveryMin.Appearance.Options.UseFont = true;
      this.lcEveryMin.Appearance.Options.UseForeColor = true;
      this.lcEveryMin.Appearance.Options.UseTextOptions = true;
      this.lcEveryMin.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lcEveryMin.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.lcEveryMin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lcEveryMin.Location = new System.Drawing.Point(154, 7);
      this.lcEveryMin.Name = "lcEveryMin";
      this.lcEveryMin.Size = new System.Drawing.Size(23, 19);
      this.lcEveryMin.TabIndex = 18;
      this.lcEveryMin.Text = "min";
      // 
      // lcEveryHour
      // 
      this.lcEveryHour.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lcEveryHour.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.lcEveryHour.Appearance.Options.UseFont = true;
      this.lcEveryHour.Appearance.Options.UseForeColor = true;
      this.lcEveryHour.Appearance.Options.UseTextOptions = true;
      this.lcEveryHour.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lcEveryHour.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.lcEveryHour.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lcEveryHour.Location = new System.Drawing.Point(58, 7);
      this.lcEveryHour.Name = "lcEveryHour";
      this.lcEveryHour.Size = new System.Drawing.Size(29, 19);
      this.lcEveryHour.TabIndex = 15;
      this.lcEveryHour.Text = "hour";
      // 
      // lcEveryBegins
      // 
      this.lcEveryBegins.Appearance.BackColor = System.Drawing.Color.White;
      this.lcEveryBegins.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lcEveryBegins.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.lcEveryBegins.Appearance.Options.UseBackColor = true;
      this.lcEveryBegins.Appearance.Options.UseFont = true;
      this.lcEveryBegins.Appearance.Options.UseForeColor = true;
      this.lcEveryBegins.Appearance.Options.UseTextOptions = true;
      this.lcEveryBegins.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lcEveryBegins.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lcEveryBegins.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.lcEveryBegins.Location = new System.Drawing.Point(183, 7);
      this.lcEveryBegins.Name = "lcEveryBegins";
      this.lcEveryBegins.Size = new System.Drawing.Size(52, 19);
      this.lcEveryBegins.TabIndex = 16;
      this.lcEveryBegins.Text = "between";
      // 
      // seEveryMinute
      // 
      this.seEveryMinute.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.seEveryMinute.Location = new System.Drawing.Point(93, 0);
      this.seEveryMinute.MinimumSize = new System.Drawing.Size(0, 34);
      this.seEveryMinute.Name = "seEveryMinute";
      this.seEveryMinute.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.seEveryMinute.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.seEveryMinute.Properties.Appearance.Options.UseFont = true;
      this.seEveryMinute.Properties.Appearance.Options.UseForeColor = true;
      this.seEveryMinute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.seEveryMinute.Properties.IsFloatValue = false;
      this.seEveryMinute.Properties.Mask.EditMask = "[0-5]?[0-9]";
      this.seEveryMinute.Properties.Mask.IgnoreMaskBlank = false;
      this.seEveryMinute.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.seEveryMinute.Properties.Mask.ShowPlaceHolders = false;
      this.seEveryMinute.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
      this.seEveryMinute.Size = new System.Drawing.Size(55, 26);
      this.seEveryMinute.TabIndex = 17;
      // 
      // teEveryTimeBegins
      // 
      this.teEveryTimeBegins.EditValue = new System.DateTime(2013, 4, 17, 0, 0, 0, 0);
      this.teEveryTimeBegins.Location = new System.Drawing.Point(241, 0);
      this.teEveryTimeBegins.MinimumSize = new System.Drawing.Size(0, 34);
      this.teEveryTimeBegins.Name = "teEveryTimeBegins";
      this.teEveryTimeBegins.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.teEveryTimeBegins.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.teEveryTimeBegins.Properties.Appearance.Options.UseFont = true;
      this.teEveryTimeBegins.Properties.Appearance.Options.UseForeColor = true;
      this.teEveryTimeBegins.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.teEveryTimeBegins.Properties.Mask.EditMask = "t";
      this.teEveryTimeBegins.Size = new System.Drawing.Size(100, 26);
      this.teEveryTimeBegins.TabIndex = 20;
      // 
      // lcEveryEnds
      // 
      this.lcEveryEnds.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lcEveryEnds.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.lcEveryEnds.Appearance.Options.UseFont = true;
      this.lcEveryEnds.Appearance.Options.UseForeColor = true;
      this.lcEveryEnds.Appearance.Options.UseTextOptions = true;
      this.lcEveryEnds.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lcEveryEnds.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lcEveryEnds.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.lcEveryEnds.Location = new System.Drawing.Point(342, 7);
      this.lcEveryEnds.Name = "lcEveryEnds";
      this.lcEveryEnds.Size = new System.Drawing.Size(23, 19);
      this.lcEveryEnds.TabIndex = 19;
      this.lcEveryEnds.Text = "and";
      // 
      // lScanTimeComputer
      // 
      this.lScanTimeComputer.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
      this.lScanTimeComputer.Appearance.Options.UseFont = true;
      this.lScanTimeComputer.Location = new System.Drawing.Point(20, 14);
      this.lScanTimeComputer.Name = "lScanTimeComputer";
      this.lScanTimeComputer.Size = new System.Drawing.Size(149, 23);
      this.lScanTimeComputer.TabIndex = 26;
      this.lScanTimeComputer.Text = "Scan the computer:";
      // 
      // rgSceduledScanTime
      // 
      this.rgSceduledScanTime.Location = new System.Drawing.Point(20, 42);
      this.rgSceduledScanTime.Name = "rgSceduledScanTime";
      this.rgSceduledScanTime.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.rgSceduledScanTime.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.rgSceduledScanTime.Properties.Appearance.Options.UseFont = true;
      this.rgSceduledScanTime.Properties.Appearance.Options.UseForeColor = true;
      this.rgSceduledScanTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.rgSceduledScanTime.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Every"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Once a day at"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "After")});
      this.rgSceduledScanTime.Properties.LookAndFeel.SkinName = "TorteTec";
      this.rgSceduledScanTime.Size = new System.Drawing.Size(122, 132);
      this.rgSceduledScanTime.TabIndex = 24;
      this.rgSceduledScanTime.EditValueChanged += new System.EventHandler(this.rgSceduledScanTime_EditValueChanged);
      // 
      // bDeleteScan
      // 
      this.bDeleteScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.bDeleteScan.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.bDeleteScan.Appearance.Options.UseFont = true;
      this.bDeleteScan.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
      this.bDeleteScan.Location = new System.Drawing.Point(497, 396);
      this.bDeleteScan.MaximumSize = new System.Drawing.Size(140, 0);
      this.bDeleteScan.MinimumSize = new System.Drawing.Size(140, 34);
      this.bDeleteScan.Name = "bDeleteScan";
      this.bDeleteScan.Size = new System.Drawing.Size(140, 34);
      this.bDeleteScan.StyleController = this.lcScreen;
      this.bDeleteScan.TabIndex = 49;
      this.bDeleteScan.Text = "Delete schedule";
      this.bDeleteScan.Click += new System.EventHandler(this.bDeleteScan_Click);
      // 
      // lcScreen
      // 
      this.lcScreen.Controls.Add(this.tcScheduledScanSettings);
      this.lcScreen.Controls.Add(this.cheEnabledScan);
      this.lcScreen.Controls.Add(this.bDeleteScan);
      this.lcScreen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lcScreen.Location = new System.Drawing.Point(0, 0);
      this.lcScreen.Name = "lcScreen";
      this.lcScreen.Root = this.lcg;
      this.lcScreen.Size = new System.Drawing.Size(637, 440);
      this.lcScreen.TabIndex = 2;
      this.lcScreen.Text = "layoutControl1";
      // 
      // tcScheduledScanSettings
      // 
      this.tcScheduledScanSettings.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.tcScheduledScanSettings.AppearancePage.Header.Options.UseFont = true;
      this.tcScheduledScanSettings.Location = new System.Drawing.Point(2, 2);
      this.tcScheduledScanSettings.LookAndFeel.SkinName = "TempTorteTec";
      this.tcScheduledScanSettings.LookAndFeel.UseDefaultLookAndFeel = false;
      this.tcScheduledScanSettings.Name = "tcScheduledScanSettings";
      this.tcScheduledScanSettings.SelectedTabPage = this.tabWhen;
      this.tcScheduledScanSettings.Size = new System.Drawing.Size(633, 382);
      this.tcScheduledScanSettings.TabIndex = 0;
      this.tcScheduledScanSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabWhen,
            this.tabWhat});
      // 
      // tabWhat
      // 
      this.tabWhat.Appearance.PageClient.BackColor = System.Drawing.Color.White;
      this.tabWhat.Appearance.PageClient.Options.UseBackColor = true;
      this.tabWhat.Controls.Add(this.lcMain);
      this.tabWhat.Name = "tabWhat";
      this.tabWhat.Size = new System.Drawing.Size(627, 344);
      this.tabWhat.Text = "What";
      // 
      // lcMain
      // 
      this.lcMain.Controls.Add(this.pbUpdateBeforeScan);
      this.lcMain.Controls.Add(this.pbScanSilently);
      this.lcMain.Controls.Add(this.pbRunMissedScan);
      this.lcMain.Controls.Add(this.pbDetectPUPs);
      this.lcMain.Controls.Add(this.pbOnScanCompletion);
      this.lcMain.Controls.Add(this.lueOnScanCompletion);
      this.lcMain.Controls.Add(this.pbPerformance);
      this.lcMain.Controls.Add(this.luePerformance);
      this.lcMain.Controls.Add(this.cheDetectPUPs);
      this.lcMain.Controls.Add(this.cheRunMissedScan);
      this.lcMain.Controls.Add(this.cheScanSilently);
      this.lcMain.Controls.Add(this.cheUpdateBeforeScan);
      this.lcMain.Controls.Add(this.bConfigureCusomScan);
      this.lcMain.Controls.Add(this.lcAdvancedSettings);
      this.lcMain.Controls.Add(this.icbeScanType);
      this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lcMain.Location = new System.Drawing.Point(0, 0);
      this.lcMain.Name = "lcMain";
      this.lcMain.Root = this.lcgMain;
      this.lcMain.Size = new System.Drawing.Size(627, 344);
      this.lcMain.TabIndex = 54;
      this.lcMain.Text = "layoutControl2";
      // 
      // pbUpdateBeforeScan
      // 
      this.pbUpdateBeforeScan.Cursor = System.Windows.Forms.Cursors.Default;
      this.pbUpdateBeforeScan.EditValue = global::FenlaVio.Properties.Resources.popup_help;
      this.pbUpdateBeforeScan.Location = new System.Drawing.Point(220, 109);
      this.pbUpdateBeforeScan.MaximumSize = new System.Drawing.Size(0, 30);
      this.pbUpdateBeforeScan.Name = "pbUpdateBeforeScan";
      this.pbUpdateBeforeScan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pbUpdateBeforeScan.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.pbUpdateBeforeScan.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.pbUpdateBeforeScan.Properties.ZoomAccelerationFactor = 1D;
      this.pbUpdateBeforeScan.Size = new System.Drawing.Size(405, 27);
      this.pbUpdateBeforeScan.StyleController = this.lcMain;
      this.pbUpdateBeforeScan.TabIndex = 103;
      this.pbUpdateBeforeScan.ToolTipController = this.ttController;
      // 
      // ttController
      // 
      this.ttController.Appearance.BackColor = System.Drawing.Color.White;
      this.ttController.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ttController.Appearance.Options.UseBackColor = true;
      this.ttController.Appearance.Options.UseFont = true;
      this.ttController.ShowBeak = true;
      this.ttController.ShowShadow = false;
      this.ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
      // 
      // pbScanSilently
      // 
      this.pbScanSilently.Cursor = System.Windows.Forms.Cursors.Default;
      this.pbScanSilently.EditValue = global::FenlaVio.Properties.Resources.popup_help;
      this.pbScanSilently.Location = new System.Drawing.Point(148, 140);
      this.pbScanSilently.MaximumSize = new System.Drawing.Size(0, 30);
      this.pbScanSilently.Name = "pbScanSilently";
      this.pbScanSilently.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pbScanSilently.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.pbScanSilently.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.pbScanSilently.Properties.ZoomAccelerationFactor = 1D;
      this.pbScanSilently.Size = new System.Drawing.Size(477, 27);
      this.pbScanSilently.StyleController = this.lcMain;
      this.pbScanSilently.TabIndex = 102;
      this.pbScanSilently.ToolTipController = this.ttController;
      // 
      // pbRunMissedScan
      // 
      this.pbRunMissedScan.Cursor = System.Windows.Forms.Cursors.Default;
      this.pbRunMissedScan.EditValue = global::FenlaVio.Properties.Resources.popup_help;
      this.pbRunMissedScan.Location = new System.Drawing.Point(274, 171);
      this.pbRunMissedScan.MaximumSize = new System.Drawing.Size(0, 30);
      this.pbRunMissedScan.Name = "pbRunMissedScan";
      this.pbRunMissedScan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pbRunMissedScan.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.pbRunMissedScan.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.pbRunMissedScan.Properties.ZoomAccelerationFactor = 1D;
      this.pbRunMissedScan.Size = new System.Drawing.Size(351, 27);
      this.pbRunMissedScan.StyleController = this.lcMain;
      this.pbRunMissedScan.TabIndex = 101;
      this.pbRunMissedScan.ToolTipController = this.ttController;
      // 
      // pbDetectPUPs
      // 
      this.pbDetectPUPs.Cursor = System.Windows.Forms.Cursors.Default;
      this.pbDetectPUPs.EditValue = global::FenlaVio.Properties.Resources.popup_help;
      this.pbDetectPUPs.Location = new System.Drawing.Point(150, 202);
      this.pbDetectPUPs.MaximumSize = new System.Drawing.Size(0, 30);
      this.pbDetectPUPs.Name = "pbDetectPUPs";
      this.pbDetectPUPs.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pbDetectPUPs.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.pbDetectPUPs.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.pbDetectPUPs.Properties.ZoomAccelerationFactor = 1D;
      this.pbDetectPUPs.Size = new System.Drawing.Size(475, 27);
      this.pbDetectPUPs.StyleController = this.lcMain;
      this.pbDetectPUPs.TabIndex = 100;
      this.pbDetectPUPs.ToolTipController = this.ttController;
      // 
      // pbOnScanCompletion
      // 
      this.pbOnScanCompletion.Cursor = System.Windows.Forms.Cursors.Default;
      this.pbOnScanCompletion.EditValue = global::FenlaVio.Properties.Resources.popup_help;
      this.pbOnScanCompletion.Location = new System.Drawing.Point(478, 295);
      this.pbOnScanCompletion.MaximumSize = new System.Drawing.Size(0, 30);
      this.pbOnScanCompletion.Name = "pbOnScanCompletion";
      this.pbOnScanCompletion.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pbOnScanCompletion.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.pbOnScanCompletion.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.pbOnScanCompletion.Properties.ZoomAccelerationFactor = 1D;
      this.pbOnScanCompletion.Size = new System.Drawing.Size(139, 30);
      this.pbOnScanCompletion.StyleController = this.lcMain;
      this.pbOnScanCompletion.TabIndex = 99;
      this.pbOnScanCompletion.ToolTipController = this.ttController;
      // 
      // lueOnScanCompletion
      // 
      this.lueOnScanCompletion.Location = new System.Drawing.Point(165, 295);
      this.lueOnScanCompletion.MinimumSize = new System.Drawing.Size(300, 34);
      this.lueOnScanCompletion.Name = "lueOnScanCompletion";
      this.lueOnScanCompletion.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lueOnScanCompletion.Properties.Appearance.Options.UseFont = true;
      this.lueOnScanCompletion.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lueOnScanCompletion.Properties.AppearanceDisabled.Options.UseFont = true;
      this.lueOnScanCompletion.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lueOnScanCompletion.Properties.AppearanceDropDown.Options.UseFont = true;
      this.lueOnScanCompletion.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lueOnScanCompletion.Properties.AppearanceFocused.Options.UseFont = true;
      editorButtonImageOptions1.Image = global::FenlaVio.Properties.Resources.comboboxButton;
      this.lueOnScanCompletion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
      this.lueOnScanCompletion.Properties.DisplayMember = "Value";
      this.lueOnScanCompletion.Properties.NullText = "";
      this.lueOnScanCompletion.Properties.PopupFormMinSize = new System.Drawing.Size(350, 0);
      this.lueOnScanCompletion.Properties.PopupSizeable = false;
      this.lueOnScanCompletion.Properties.ShowFooter = false;
      this.lueOnScanCompletion.Properties.ShowHeader = false;
      this.lueOnScanCompletion.Properties.ValueMember = "Key";
      this.lueOnScanCompletion.Size = new System.Drawing.Size(302, 34);
      this.lueOnScanCompletion.StyleController = this.lcMain;
      this.lueOnScanCompletion.TabIndex = 98;
      this.lueOnScanCompletion.EditValueChanged += new System.EventHandler(this.OnScanCompletion_EditValueChanged);
      // 
      // pbPerformance
      // 
      this.pbPerformance.Cursor = System.Windows.Forms.Cursors.Default;
      this.pbPerformance.EditValue = global::FenlaVio.Properties.Resources.popup_help;
      this.pbPerformance.Location = new System.Drawing.Point(478, 241);
      this.pbPerformance.MaximumSize = new System.Drawing.Size(0, 30);
      this.pbPerformance.Name = "pbPerformance";
      this.pbPerformance.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pbPerformance.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.pbPerformance.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.pbPerformance.Properties.ZoomAccelerationFactor = 1D;
      this.pbPerformance.Size = new System.Drawing.Size(139, 30);
      this.pbPerformance.StyleController = this.lcMain;
      this.pbPerformance.TabIndex = 97;
      this.pbPerformance.ToolTipController = this.ttController;
      // 
      // luePerformance
      // 
      this.luePerformance.Location = new System.Drawing.Point(165, 241);
      this.luePerformance.MinimumSize = new System.Drawing.Size(300, 34);
      this.luePerformance.Name = "luePerformance";
      this.luePerformance.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.luePerformance.Properties.Appearance.Options.UseFont = true;
      this.luePerformance.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.luePerformance.Properties.AppearanceDisabled.Options.UseFont = true;
      this.luePerformance.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.luePerformance.Properties.AppearanceDropDown.Options.UseFont = true;
      this.luePerformance.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.luePerformance.Properties.AppearanceFocused.Options.UseFont = true;
      editorButtonImageOptions2.Image = global::FenlaVio.Properties.Resources.comboboxButton;
      this.luePerformance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions2, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
      this.luePerformance.Properties.DisplayMember = "Value";
      this.luePerformance.Properties.NullText = "";
      this.luePerformance.Properties.PopupSizeable = false;
      this.luePerformance.Properties.ShowFooter = false;
      this.luePerformance.Properties.ShowHeader = false;
      this.luePerformance.Properties.ValueMember = "Key";
      this.luePerformance.Size = new System.Drawing.Size(302, 34);
      this.luePerformance.StyleController = this.lcMain;
      this.luePerformance.TabIndex = 55;
      // 
      // cheDetectPUPs
      // 
      this.cheDetectPUPs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cheDetectPUPs.Location = new System.Drawing.Point(30, 204);
      this.cheDetectPUPs.Name = "cheDetectPUPs";
      this.cheDetectPUPs.Properties.AllowFocused = false;
      this.cheDetectPUPs.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheDetectPUPs.Properties.Appearance.Options.UseFont = true;
      this.cheDetectPUPs.Properties.AutoWidth = true;
      this.cheDetectPUPs.Properties.Caption = "Detect PUPs";
      this.cheDetectPUPs.Size = new System.Drawing.Size(98, 23);
      this.cheDetectPUPs.StyleController = this.lcMain;
      this.cheDetectPUPs.TabIndex = 53;
      // 
      // cheRunMissedScan
      // 
      this.cheRunMissedScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cheRunMissedScan.Location = new System.Drawing.Point(30, 173);
      this.cheRunMissedScan.Name = "cheRunMissedScan";
      this.cheRunMissedScan.Properties.AllowFocused = false;
      this.cheRunMissedScan.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheRunMissedScan.Properties.Appearance.Options.UseFont = true;
      this.cheRunMissedScan.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheRunMissedScan.Properties.AppearanceDisabled.Options.UseFont = true;
      this.cheRunMissedScan.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheRunMissedScan.Properties.AppearanceFocused.Options.UseFont = true;
      this.cheRunMissedScan.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
      this.cheRunMissedScan.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheRunMissedScan.Properties.AppearanceReadOnly.Options.UseBackColor = true;
      this.cheRunMissedScan.Properties.AppearanceReadOnly.Options.UseFont = true;
      this.cheRunMissedScan.Properties.AutoWidth = true;
      this.cheRunMissedScan.Properties.Caption = "Run missed scan on next startup";
      this.cheRunMissedScan.Size = new System.Drawing.Size(221, 23);
      this.cheRunMissedScan.StyleController = this.lcMain;
      this.cheRunMissedScan.TabIndex = 52;
      // 
      // cheScanSilently
      // 
      this.cheScanSilently.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cheScanSilently.Location = new System.Drawing.Point(30, 142);
      this.cheScanSilently.Name = "cheScanSilently";
      this.cheScanSilently.Properties.AllowFocused = false;
      this.cheScanSilently.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheScanSilently.Properties.Appearance.Options.UseFont = true;
      this.cheScanSilently.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheScanSilently.Properties.AppearanceDisabled.Options.UseFont = true;
      this.cheScanSilently.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheScanSilently.Properties.AppearanceFocused.Options.UseFont = true;
      this.cheScanSilently.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
      this.cheScanSilently.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheScanSilently.Properties.AppearanceReadOnly.Options.UseBackColor = true;
      this.cheScanSilently.Properties.AppearanceReadOnly.Options.UseFont = true;
      this.cheScanSilently.Properties.AutoWidth = true;
      this.cheScanSilently.Properties.Caption = "Scan silently";
      this.cheScanSilently.Size = new System.Drawing.Size(96, 23);
      this.cheScanSilently.StyleController = this.lcMain;
      this.cheScanSilently.TabIndex = 51;
      // 
      // cheUpdateBeforeScan
      // 
      this.cheUpdateBeforeScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cheUpdateBeforeScan.Location = new System.Drawing.Point(30, 111);
      this.cheUpdateBeforeScan.Name = "cheUpdateBeforeScan";
      this.cheUpdateBeforeScan.Properties.AllowFocused = false;
      this.cheUpdateBeforeScan.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheUpdateBeforeScan.Properties.Appearance.Options.UseFont = true;
      this.cheUpdateBeforeScan.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheUpdateBeforeScan.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
      this.cheUpdateBeforeScan.Properties.AppearanceDisabled.Options.UseFont = true;
      this.cheUpdateBeforeScan.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.cheUpdateBeforeScan.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheUpdateBeforeScan.Properties.AppearanceFocused.Options.UseFont = true;
      this.cheUpdateBeforeScan.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheUpdateBeforeScan.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
      this.cheUpdateBeforeScan.Properties.AppearanceReadOnly.Options.UseFont = true;
      this.cheUpdateBeforeScan.Properties.AppearanceReadOnly.Options.UseForeColor = true;
      this.cheUpdateBeforeScan.Properties.AutoWidth = true;
      this.cheUpdateBeforeScan.Properties.Caption = "Update before scanning";
      this.cheUpdateBeforeScan.Size = new System.Drawing.Size(168, 23);
      this.cheUpdateBeforeScan.StyleController = this.lcMain;
      this.cheUpdateBeforeScan.TabIndex = 50;
      // 
      // bConfigureCusomScan
      // 
      this.bConfigureCusomScan.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.bConfigureCusomScan.Appearance.Options.UseFont = true;
      this.bConfigureCusomScan.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
      this.bConfigureCusomScan.Location = new System.Drawing.Point(476, 10);
      this.bConfigureCusomScan.MaximumSize = new System.Drawing.Size(140, 34);
      this.bConfigureCusomScan.MinimumSize = new System.Drawing.Size(140, 34);
      this.bConfigureCusomScan.Name = "bConfigureCusomScan";
      this.bConfigureCusomScan.Size = new System.Drawing.Size(140, 34);
      this.bConfigureCusomScan.StyleController = this.lcMain;
      this.bConfigureCusomScan.TabIndex = 49;
      this.bConfigureCusomScan.Text = "Configure";
      this.bConfigureCusomScan.Click += new System.EventHandler(this.bConfigureCusomScan_Click);
      // 
      // lcAdvancedSettings
      // 
      this.lcAdvancedSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
      this.lcAdvancedSettings.Appearance.Options.UseFont = true;
      this.lcAdvancedSettings.Location = new System.Drawing.Point(20, 74);
      this.lcAdvancedSettings.Name = "lcAdvancedSettings";
      this.lcAdvancedSettings.Size = new System.Drawing.Size(143, 23);
      this.lcAdvancedSettings.StyleController = this.lcMain;
      this.lcAdvancedSettings.TabIndex = 29;
      this.lcAdvancedSettings.Text = "Advanced settings:";
      // 
      // icbeScanType
      // 
      this.icbeScanType.Location = new System.Drawing.Point(155, 10);
      this.icbeScanType.MinimumSize = new System.Drawing.Size(300, 34);
      this.icbeScanType.Name = "icbeScanType";
      this.icbeScanType.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.icbeScanType.Properties.Appearance.Options.UseFont = true;
      this.icbeScanType.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.icbeScanType.Properties.AppearanceDisabled.Options.UseFont = true;
      this.icbeScanType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.icbeScanType.Properties.AppearanceDropDown.Options.UseFont = true;
      this.icbeScanType.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.icbeScanType.Properties.AppearanceFocused.Options.UseFont = true;
      editorButtonImageOptions3.Image = global::FenlaVio.Properties.Resources.comboboxButton;
      this.icbeScanType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions3, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
      this.icbeScanType.Properties.DisplayMember = "Value";
      this.icbeScanType.Properties.NullText = "";
      this.icbeScanType.Properties.PopupSizeable = false;
      this.icbeScanType.Properties.ShowFooter = false;
      this.icbeScanType.Properties.ShowHeader = false;
      this.icbeScanType.Properties.ValueMember = "Key";
      this.icbeScanType.Size = new System.Drawing.Size(301, 26);
      this.icbeScanType.StyleController = this.lcMain;
      this.icbeScanType.TabIndex = 27;
      this.icbeScanType.EditValueChanged += new System.EventHandler(this.icbeScanType_EditValueChanged);
      // 
      // lcgMain
      // 
      this.lcgMain.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lcgMain.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
      this.lcgMain.AppearanceItemCaption.Options.UseFont = true;
      this.lcgMain.AppearanceItemCaption.Options.UseForeColor = true;
      this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.lcgMain.GroupBordersVisible = false;
      this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciScanSilently,
            this.lciUpdateBefore,
            this.lciType,
            this.lciConfigure,
            this.lciPerformance,
            this.lciRun,
            this.lciDetect,
            this.lciAdvancedSettings,
            this.lciOnScanCompletion,
            this.lciPerformanceHelp,
            this.lciOnScanCompletionInfo,
            this.lciDetectPUPsInfo,
            this.lciRunMissedScan,
            this.lciScanSilentlyInfo,
            this.lciUpdateBeforeScanInfo});
      this.lcgMain.Location = new System.Drawing.Point(0, 0);
      this.lcgMain.Name = "lcgMain";
      this.lcgMain.OptionsItemText.TextToControlDistance = 10;
      this.lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcgMain.Size = new System.Drawing.Size(627, 344);
      this.lcgMain.TextVisible = false;
      // 
      // lciScanSilently
      // 
      this.lciScanSilently.Control = this.cheScanSilently;
      this.lciScanSilently.Location = new System.Drawing.Point(0, 138);
      this.lciScanSilently.Name = "lciScanSilently";
      this.lciScanSilently.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
      this.lciScanSilently.Size = new System.Drawing.Size(146, 31);
      this.lciScanSilently.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 10, 2, 2);
      this.lciScanSilently.TextSize = new System.Drawing.Size(0, 0);
      this.lciScanSilently.TextVisible = false;
      // 
      // lciUpdateBefore
      // 
      this.lciUpdateBefore.Control = this.cheUpdateBeforeScan;
      this.lciUpdateBefore.Location = new System.Drawing.Point(0, 107);
      this.lciUpdateBefore.Name = "lciUpdateBefore";
      this.lciUpdateBefore.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
      this.lciUpdateBefore.Size = new System.Drawing.Size(218, 31);
      this.lciUpdateBefore.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 10, 2, 2);
      this.lciUpdateBefore.TextSize = new System.Drawing.Size(0, 0);
      this.lciUpdateBefore.TextVisible = false;
      // 
      // lciType
      // 
      this.lciType.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 13F);
      this.lciType.AppearanceItemCaption.Options.UseFont = true;
      this.lciType.Control = this.icbeScanType;
      this.lciType.Location = new System.Drawing.Point(0, 0);
      this.lciType.Name = "lciType";
      this.lciType.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 10);
      this.lciType.Size = new System.Drawing.Size(466, 54);
      this.lciType.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 10, 0);
      this.lciType.Text = "Scan type";
      this.lciType.TextSize = new System.Drawing.Size(125, 23);
      // 
      // lciConfigure
      // 
      this.lciConfigure.Control = this.bConfigureCusomScan;
      this.lciConfigure.Location = new System.Drawing.Point(466, 0);
      this.lciConfigure.Name = "lciConfigure";
      this.lciConfigure.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
      this.lciConfigure.Size = new System.Drawing.Size(161, 54);
      this.lciConfigure.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lciConfigure.TextSize = new System.Drawing.Size(0, 0);
      this.lciConfigure.TextVisible = false;
      // 
      // lciPerformance
      // 
      this.lciPerformance.Control = this.luePerformance;
      this.lciPerformance.Location = new System.Drawing.Point(0, 231);
      this.lciPerformance.Name = "lciPerformance";
      this.lciPerformance.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
      this.lciPerformance.Size = new System.Drawing.Size(477, 54);
      this.lciPerformance.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
      this.lciPerformance.Text = "System impact:";
      this.lciPerformance.TextSize = new System.Drawing.Size(125, 19);
      // 
      // lciRun
      // 
      this.lciRun.Control = this.cheRunMissedScan;
      this.lciRun.Location = new System.Drawing.Point(0, 169);
      this.lciRun.Name = "lciRun";
      this.lciRun.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
      this.lciRun.Size = new System.Drawing.Size(272, 31);
      this.lciRun.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 10, 2, 2);
      this.lciRun.TextSize = new System.Drawing.Size(0, 0);
      this.lciRun.TextVisible = false;
      // 
      // lciDetect
      // 
      this.lciDetect.Control = this.cheDetectPUPs;
      this.lciDetect.Location = new System.Drawing.Point(0, 200);
      this.lciDetect.Name = "lciDetect";
      this.lciDetect.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
      this.lciDetect.Size = new System.Drawing.Size(148, 31);
      this.lciDetect.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 10, 2, 2);
      this.lciDetect.TextSize = new System.Drawing.Size(0, 0);
      this.lciDetect.TextVisible = false;
      // 
      // lciAdvancedSettings
      // 
      this.lciAdvancedSettings.Control = this.lcAdvancedSettings;
      this.lciAdvancedSettings.Location = new System.Drawing.Point(0, 54);
      this.lciAdvancedSettings.Name = "lciAdvancedSettings";
      this.lciAdvancedSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
      this.lciAdvancedSettings.Size = new System.Drawing.Size(627, 53);
      this.lciAdvancedSettings.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
      this.lciAdvancedSettings.TextSize = new System.Drawing.Size(0, 0);
      this.lciAdvancedSettings.TextVisible = false;
      // 
      // lciOnScanCompletion
      // 
      this.lciOnScanCompletion.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.lciOnScanCompletion.AppearanceItemCaption.Options.UseFont = true;
      this.lciOnScanCompletion.Control = this.lueOnScanCompletion;
      this.lciOnScanCompletion.Location = new System.Drawing.Point(0, 285);
      this.lciOnScanCompletion.Name = "lciOnScanCompletion";
      this.lciOnScanCompletion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
      this.lciOnScanCompletion.Size = new System.Drawing.Size(477, 59);
      this.lciOnScanCompletion.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
      this.lciOnScanCompletion.Text = "On scan completion:";
      this.lciOnScanCompletion.TextSize = new System.Drawing.Size(125, 19);
      // 
      // lciPerformanceHelp
      // 
      this.lciPerformanceHelp.Control = this.pbPerformance;
      this.lciPerformanceHelp.Location = new System.Drawing.Point(477, 231);
      this.lciPerformanceHelp.Name = "lciPerformanceHelp";
      this.lciPerformanceHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 10, 10, 10);
      this.lciPerformanceHelp.Size = new System.Drawing.Size(150, 54);
      this.lciPerformanceHelp.TextSize = new System.Drawing.Size(0, 0);
      this.lciPerformanceHelp.TextVisible = false;
      // 
      // lciOnScanCompletionInfo
      // 
      this.lciOnScanCompletionInfo.Control = this.pbOnScanCompletion;
      this.lciOnScanCompletionInfo.Location = new System.Drawing.Point(477, 285);
      this.lciOnScanCompletionInfo.Name = "lciOnScanCompletionInfo";
      this.lciOnScanCompletionInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 10, 10, 10);
      this.lciOnScanCompletionInfo.Size = new System.Drawing.Size(150, 59);
      this.lciOnScanCompletionInfo.TextSize = new System.Drawing.Size(0, 0);
      this.lciOnScanCompletionInfo.TextVisible = false;
      // 
      // lciDetectPUPsInfo
      // 
      this.lciDetectPUPsInfo.Control = this.pbDetectPUPs;
      this.lciDetectPUPsInfo.Location = new System.Drawing.Point(148, 200);
      this.lciDetectPUPsInfo.Name = "lciDetectPUPsInfo";
      this.lciDetectPUPsInfo.Size = new System.Drawing.Size(479, 31);
      this.lciDetectPUPsInfo.TextSize = new System.Drawing.Size(0, 0);
      this.lciDetectPUPsInfo.TextVisible = false;
      // 
      // lciRunMissedScan
      // 
      this.lciRunMissedScan.Control = this.pbRunMissedScan;
      this.lciRunMissedScan.Location = new System.Drawing.Point(272, 169);
      this.lciRunMissedScan.Name = "lciRunMissedScan";
      this.lciRunMissedScan.Size = new System.Drawing.Size(355, 31);
      this.lciRunMissedScan.TextSize = new System.Drawing.Size(0, 0);
      this.lciRunMissedScan.TextVisible = false;
      // 
      // lciScanSilentlyInfo
      // 
      this.lciScanSilentlyInfo.Control = this.pbScanSilently;
      this.lciScanSilentlyInfo.Location = new System.Drawing.Point(146, 138);
      this.lciScanSilentlyInfo.Name = "lciScanSilentlyInfo";
      this.lciScanSilentlyInfo.Size = new System.Drawing.Size(481, 31);
      this.lciScanSilentlyInfo.TextSize = new System.Drawing.Size(0, 0);
      this.lciScanSilentlyInfo.TextVisible = false;
      // 
      // lciUpdateBeforeScanInfo
      // 
      this.lciUpdateBeforeScanInfo.Control = this.pbUpdateBeforeScan;
      this.lciUpdateBeforeScanInfo.Location = new System.Drawing.Point(218, 107);
      this.lciUpdateBeforeScanInfo.Name = "lciUpdateBeforeScanInfo";
      this.lciUpdateBeforeScanInfo.Size = new System.Drawing.Size(409, 31);
      this.lciUpdateBeforeScanInfo.TextSize = new System.Drawing.Size(0, 0);
      this.lciUpdateBeforeScanInfo.TextVisible = false;
      // 
      // cheEnabledScan
      // 
      this.cheEnabledScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cheEnabledScan.AutoSizeInLayoutControl = true;
      this.cheEnabledScan.Location = new System.Drawing.Point(407, 402);
      this.cheEnabledScan.Name = "cheEnabledScan";
      this.cheEnabledScan.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheEnabledScan.Properties.Appearance.Options.UseFont = true;
      this.cheEnabledScan.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheEnabledScan.Properties.AppearanceFocused.Options.UseFont = true;
      this.cheEnabledScan.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      this.cheEnabledScan.Properties.AppearanceReadOnly.Options.UseFont = true;
      this.cheEnabledScan.Properties.Caption = "Enabled";
      this.cheEnabledScan.Size = new System.Drawing.Size(70, 23);
      this.cheEnabledScan.StyleController = this.lcScreen;
      this.cheEnabledScan.TabIndex = 1;
      // 
      // lcg
      // 
      this.lcg.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.lcg.GroupBordersVisible = false;
      this.lcg.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciEnable,
            this.lciDelete,
            this.lciMain});
      this.lcg.Location = new System.Drawing.Point(0, 0);
      this.lcg.Name = "lcg";
      this.lcg.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcg.Size = new System.Drawing.Size(637, 440);
      this.lcg.TextVisible = false;
      // 
      // lciEnable
      // 
      this.lciEnable.Control = this.cheEnabledScan;
      this.lciEnable.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.lciEnable.Location = new System.Drawing.Point(0, 386);
      this.lciEnable.Name = "lciEnable";
      this.lciEnable.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 16, 10);
      this.lciEnable.Size = new System.Drawing.Size(487, 54);
      this.lciEnable.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lciEnable.TextSize = new System.Drawing.Size(0, 0);
      this.lciEnable.TextVisible = false;
      // 
      // lciDelete
      // 
      this.lciDelete.Control = this.bDeleteScan;
      this.lciDelete.Location = new System.Drawing.Point(487, 386);
      this.lciDelete.Name = "lciDelete";
      this.lciDelete.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 10, 10);
      this.lciDelete.Size = new System.Drawing.Size(150, 54);
      this.lciDelete.TextSize = new System.Drawing.Size(0, 0);
      this.lciDelete.TextVisible = false;
      // 
      // lciMain
      // 
      this.lciMain.Control = this.tcScheduledScanSettings;
      this.lciMain.Location = new System.Drawing.Point(0, 0);
      this.lciMain.Name = "lciMain";
      this.lciMain.Size = new System.Drawing.Size(637, 386);
      this.lciMain.TextSize = new System.Drawing.Size(0, 0);
      this.lciMain.TextVisible = false;
      // 
      // ScheduledScanScreen
      // 
      this.Appearance.BackColor = System.Drawing.Color.White;
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lcScreen);
      this.Name = "ScheduledScanScreen";
      this.Size = new System.Drawing.Size(637, 440);
      this.tabWhen.ResumeLayout(false);
      this.tabWhen.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.icbScanAfterAction.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.teOnceTime.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pcRecurSettings)).EndInit();
      this.pcRecurSettings.ResumeLayout(false);
      this.pcRecurSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rgScanRecurType.Properties)).EndInit();
      this.plMonthlyUpdate.ResumeLayout(false);
      this.plMonthlyUpdate.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.seOnDayOfMonth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.wdScanWeekTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pcEverySettings)).EndInit();
      this.pcEverySettings.ResumeLayout(false);
      this.pcEverySettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.teEveryTimeEnds.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.seEveryHour.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.seEveryMinute.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.teEveryTimeBegins.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rgSceduledScanTime.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcScreen)).EndInit();
      this.lcScreen.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.tcScheduledScanSettings)).EndInit();
      this.tcScheduledScanSettings.ResumeLayout(false);
      this.tabWhat.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
      this.lcMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pbUpdateBeforeScan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbScanSilently.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbRunMissedScan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbDetectPUPs.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbOnScanCompletion.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueOnScanCompletion.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbPerformance.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.luePerformance.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheDetectPUPs.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheRunMissedScan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheScanSilently.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheUpdateBeforeScan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.icbeScanType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciScanSilently)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciUpdateBefore)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciConfigure)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPerformance)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciRun)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDetect)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciAdvancedSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciOnScanCompletion)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPerformanceHelp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciOnScanCompletionInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDetectPUPsInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciRunMissedScan)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciScanSilentlyInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciUpdateBeforeScanInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheEnabledScan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcg)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciEnable)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciDelete)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciMain)).EndInit();
      this.ResumeLayout(false);

    }
  }
}

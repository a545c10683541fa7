/*
 * Presents the editable options of one report filter (name, report type, group-by column, period,
 * chart type, custom date range and the default-report flag) and binds them two-way to a
 * ReportFilterTileViewModel. The constructor builds localized key-to-text dictionaries and loads
 * the report type, chart type and period lists, and SetContext then points every editor at a given
 * filter and can be called again for another. Changing the report type refills the group-by and
 * chart lists, and changing the period shows or hides the date row and records the height that
 * frees. FillAvailableChartTypeList narrows the chart choices to the selected period. The PDF and
 * e-mail buttons only raise events for the host, while the reset and delete buttons act on the
 * editors and the view model directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;

using FenlaVio.Screens.Reports.ReportFilterControlClasses.ViewModel;
using BranoMex.Reporting.Filter;
using FenlaVio.Extensions;
using FenlaVio.Context;
using BranoMex.Contracts;
using DevExpress.Mvvm;

namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.View
{
    using BranoMex.Reporting.Localization;

    public partial class ReportFilterOptionsControl : XtraUserControl
    {
        #region Fields

        /// <summary>
        /// The filter bound by SetContext. It stays null until that call, and the delete and
        /// default-report handlers attached in SetGui dereference it, so SetContext must run before
        /// the user can use either control.
        /// </summary>
        private ReportFilterTileViewModel _filterTileViewModel;

        /// <summary>
        /// Each dictionary maps an enum key to its localized display text and becomes the data
        /// source of a lookup editor, whose columns take the key as the value and the text as the
        /// display. ResetToDefaults depends on these texts to find keys again.
        /// </summary>
        Dictionary<ReportType, string> _localizedReportTypeDictionary = new Dictionary<ReportType, string>();
        Dictionary<ReportChartType, string> _localizedReportChartTypeDictionary = new Dictionary<ReportChartType, string>();
        /// <summary>
        /// The Clients chart list holds only Column, Pie and TableOnly and has no time-bucketed
        /// charts at all.
        /// </summary>
        Dictionary<ReportChartType, string> _localizedClientsReportChartTypeDictionary = new Dictionary<ReportChartType, string>();
        /// <summary>
        /// The per-period chart lists grow with the period: Day has 3 entries, Week 5, Month 7 and
        /// Quarter 9. None of them has a by-year chart, which only the general twelve-entry list
        /// offers.
        /// </summary>
        Dictionary<ReportChartType, string> _localizedReportDayChartTypeDictionary = new Dictionary<ReportChartType, string>();
        Dictionary<ReportChartType, string> _localizedReportWeekChartTypeDictionary = new Dictionary<ReportChartType, string>();
        Dictionary<ReportChartType, string> _localizedReportMonthChartTypeDictionary = new Dictionary<ReportChartType, string>();
        Dictionary<ReportChartType, string> _localizedReportQuarterChartTypeDictionary = new Dictionary<ReportChartType, string>();
        Dictionary<ReportPeriod, string> _localizedReportPeriodDictionary = new Dictionary<ReportPeriod, string>();
        /// <summary>
        /// One group-by list per report type; cboReportType_EditValueChanged picks the one that
        /// feeds the group-by editor. ComputerName is in all seven lists, which is what lets
        /// ResetToDefaults select it for every report type.
        /// </summary>
        Dictionary<ReportGroupBy, string> _localizedBehaviorAlertsDataSetDictionary = new Dictionary<ReportGroupBy, string>();
        Dictionary<ReportGroupBy, string> _localizedBlockedHostsDataSetDictionary = new Dictionary<ReportGroupBy, string>();
        Dictionary<ReportGroupBy, string> _localizedClientsDataSetDictionary = new Dictionary<ReportGroupBy, string>();
        Dictionary<ReportGroupBy, string> _localizedIssuesDataSetDictionary = new Dictionary<ReportGroupBy, string>();
        Dictionary<ReportGroupBy, string> _localizedMalwareAlertsDataSetDictionary = new Dictionary<ReportGroupBy, string>();
        Dictionary<ReportGroupBy, string> _localizedQuarantineDataSetDictionary = new Dictionary<ReportGroupBy, string>();
        Dictionary<ReportGroupBy, string> _localizedUpdateDataSetDictionary = new Dictionary<ReportGroupBy, string>();

        /// <summary>
        /// Localized string source taken from the GUI context in the constructor. It stays null in
        /// designer mode, where none of the code that reads it runs.
        /// </summary>
        private readonly IApplicationTools tools;
        /// <summary>
        /// Height in pixels freed when the date row is hidden. It is 0 while a custom range shows
        /// the row, and it also stays 0 until the period editor first changes to a non-null value.
        /// </summary>
        private int _extendedSize;
        #endregion
        #region Interface

        /// <summary>
        /// Raised with this control as sender; the control itself does no export or mailing work,
        /// so a click with no subscriber has no effect.
        /// </summary>
        public event EventHandler PdfButtonClicked;
        public event EventHandler EmailButtonClicked;

        /// <summary>
        /// Reports how much vertical space the hidden date row frees. For example, a 20-pixel date
        /// editor plus the 8 pixels of panel padding gives 28.
        /// </summary>
        public int GetExtendedSize()
        {
            return _extendedSize;
        }

        #endregion
        #region XtraUserControl overrides

        public ReportFilterOptionsControl()
        {
            // Must come first, because SetGui attaches handlers and data sources to the controls
            // this call creates.
            InitializeComponent();

            // In the designer the service container is not queried, so tools stays null and both
            // steps that read it are skipped.
            if (!this.IsRealDesignerMode())
            {
                tools = ServiceContainer.Default.GetService<IGuiContext>().Tools;
                // LoadLanguage needs tools and must precede SetGui, which hands the filled report
                // type, chart type and period dictionaries to their editors; with the order
                // swapped, those editors would get empty lists.
                LoadLanguage();
                SetGui();
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Fills every dictionary with Dictionary.Add, so it may run only once per instance; a
        /// second call would throw ArgumentException on the first duplicate key. The same resource
        /// text is reused across lists, so one translation change affects every list holding that
        /// key.
        /// </summary>
        private void LoadLanguage()
        {
            _localizedBehaviorAlertsDataSetDictionary.Add(ReportGroupBy.ComputerName, tools.GetString(ReportFilterConditionControl.ComputerName));
            // In every data set that has it, ReportGroupBy.IP is shown with the IP text.
            _localizedBehaviorAlertsDataSetDictionary.Add(ReportGroupBy.IP, tools.GetString(ReportFilterConditionControl.IP));
            _localizedBehaviorAlertsDataSetDictionary.Add(ReportGroupBy.Date, tools.GetString(ReportFilterConditionControl.Date));
            _localizedBehaviorAlertsDataSetDictionary.Add(ReportGroupBy.BehaviorBlockerType, tools.GetString(ReportFilterConditionControl.BehaviorBlockerType));
            _localizedBehaviorAlertsDataSetDictionary.Add(ReportGroupBy.Event, tools.GetString(ReportFilterConditionControl.Event));

            // Blocked hosts add only HostType to the shared ComputerName, IP and Date columns.
            _localizedBlockedHostsDataSetDictionary.Add(ReportGroupBy.ComputerName, tools.GetString(ReportFilterConditionControl.ComputerName));
            _localizedBlockedHostsDataSetDictionary.Add(ReportGroupBy.IP, tools.GetString(ReportFilterConditionControl.IP));
            _localizedBlockedHostsDataSetDictionary.Add(ReportGroupBy.Date, tools.GetString(ReportFilterConditionControl.Date));
            _localizedBlockedHostsDataSetDictionary.Add(ReportGroupBy.HostType, tools.GetString(ReportFilterConditionControl.HostType));

            // The Clients list has no Date or IP entries and groups only by machine and membership
            // attributes, in line with Clients reports having their period cleared when that type
            // is chosen.
            _localizedClientsDataSetDictionary.Add(ReportGroupBy.ComputerName, tools.GetString(ReportFilterConditionControl.ComputerName));
            _localizedClientsDataSetDictionary.Add(ReportGroupBy.Domain, tools.GetString(ReportFilterConditionControl.Domain));
            _localizedClientsDataSetDictionary.Add(ReportGroupBy.OperationSystem, tools.GetString(ReportFilterConditionControl.OperationSystem));
            _localizedClientsDataSetDictionary.Add(ReportGroupBy.ConnectionStatus, tools.GetString(ReportFilterConditionControl.ConnectionStatus));
            _localizedClientsDataSetDictionary.Add(ReportGroupBy.License, tools.GetString(ReportFilterConditionControl.License));
            _localizedClientsDataSetDictionary.Add(ReportGroupBy.Version, tools.GetString(ReportFilterConditionControl.Version));
            _localizedClientsDataSetDictionary.Add(ReportGroupBy.Protection, tools.GetString(ReportFilterConditionControl.Protection));
            _localizedClientsDataSetDictionary.Add(ReportGroupBy.MemberOfGroup, tools.GetString(ReportFilterConditionControl.MemberOfGroup));
            _localizedClientsDataSetDictionary.Add(ReportGroupBy.LastUserGroup, tools.GetString(ReportFilterConditionControl.LastUserGroup));
            // ReportGroupBy.Issues is shown with the Issues text in the Clients set.
            _localizedClientsDataSetDictionary.Add(ReportGroupBy.Issues, tools.GetString(ReportFilterConditionControl.Issues));

            // Issues, malware alerts, quarantine and updates each share the ComputerName, IP and
            // Date columns and add their own type-specific ones.
            _localizedIssuesDataSetDictionary.Add(ReportGroupBy.ComputerName, tools.GetString(ReportFilterConditionControl.ComputerName));
            _localizedIssuesDataSetDictionary.Add(ReportGroupBy.IP, tools.GetString(ReportFilterConditionControl.IP));
            _localizedIssuesDataSetDictionary.Add(ReportGroupBy.Date, tools.GetString(ReportFilterConditionControl.Date));
            _localizedIssuesDataSetDictionary.Add(ReportGroupBy.IssueType, tools.GetString(ReportFilterConditionControl.IssueType));

            _localizedMalwareAlertsDataSetDictionary.Add(ReportGroupBy.ComputerName, tools.GetString(ReportFilterConditionControl.ComputerName));
            _localizedMalwareAlertsDataSetDictionary.Add(ReportGroupBy.IP, tools.GetString(ReportFilterConditionControl.IP));
            _localizedMalwareAlertsDataSetDictionary.Add(ReportGroupBy.Date, tools.GetString(ReportFilterConditionControl.Date));
            _localizedMalwareAlertsDataSetDictionary.Add(ReportGroupBy.MalwareName, tools.GetString(ReportFilterConditionControl.MalwareName));
            _localizedMalwareAlertsDataSetDictionary.Add(ReportGroupBy.Event, tools.GetString(ReportFilterConditionControl.Event));
            _localizedMalwareAlertsDataSetDictionary.Add(ReportGroupBy.RiskLevel, tools.GetString(ReportFilterConditionControl.RiskLevel));

            _localizedQuarantineDataSetDictionary.Add(ReportGroupBy.ComputerName, tools.GetString(ReportFilterConditionControl.ComputerName));
            _localizedQuarantineDataSetDictionary.Add(ReportGroupBy.IP, tools.GetString(ReportFilterConditionControl.IP));
            _localizedQuarantineDataSetDictionary.Add(ReportGroupBy.Date, tools.GetString(ReportFilterConditionControl.Date));
            _localizedQuarantineDataSetDictionary.Add(ReportGroupBy.MalwareName, tools.GetString(ReportFilterConditionControl.MalwareName));
            _localizedQuarantineDataSetDictionary.Add(ReportGroupBy.RiskLevel, tools.GetString(ReportFilterConditionControl.RiskLevel));

            _localizedUpdateDataSetDictionary.Add(ReportGroupBy.ComputerName, tools.GetString(ReportFilterConditionControl.ComputerName));
            _localizedUpdateDataSetDictionary.Add(ReportGroupBy.IP, tools.GetString(ReportFilterConditionControl.IP));
            _localizedUpdateDataSetDictionary.Add(ReportGroupBy.Date, tools.GetString(ReportFilterConditionControl.Date));
            _localizedUpdateDataSetDictionary.Add(ReportGroupBy.Success, tools.GetString(ReportFilterConditionControl.Success));

            // The general chart list: it is used for every report type except Clients, and for
            // periods longer than a quarter or a custom range once FillAvailableChartTypeList
            // runs.
            _localizedReportChartTypeDictionary.Add(ReportChartType.LineByDay, tools.GetString(ReportFilterConditionControl.LineByDay));
            _localizedReportChartTypeDictionary.Add(ReportChartType.LineByWeek, tools.GetString(ReportFilterConditionControl.LineByWeek));
            _localizedReportChartTypeDictionary.Add(ReportChartType.LineByMonth, tools.GetString(ReportFilterConditionControl.LineByMonth));
            _localizedReportChartTypeDictionary.Add(ReportChartType.LineByQuarter, tools.GetString(ReportFilterConditionControl.LineByQuarter));
            _localizedReportChartTypeDictionary.Add(ReportChartType.LineByYear, tools.GetString(ReportFilterConditionControl.LineByYear));
            _localizedReportChartTypeDictionary.Add(ReportChartType.ColumnByDay, tools.GetString(ReportFilterConditionControl.ColumnByDay));
            _localizedReportChartTypeDictionary.Add(ReportChartType.ColumnByWeek, tools.GetString(ReportFilterConditionControl.ColumnByWeek));
            _localizedReportChartTypeDictionary.Add(ReportChartType.ColumnByMonth, tools.GetString(ReportFilterConditionControl.ColumnByMonth));
            _localizedReportChartTypeDictionary.Add(ReportChartType.ColumnByQuarter, tools.GetString(ReportFilterConditionControl.ColumnByQuarter));
            _localizedReportChartTypeDictionary.Add(ReportChartType.ColumnByYear, tools.GetString(ReportFilterConditionControl.ColumnByYear));
            _localizedReportChartTypeDictionary.Add(ReportChartType.Pie, tools.GetString(ReportFilterConditionControl.Pie));
            _localizedReportChartTypeDictionary.Add(ReportChartType.TableOnly, tools.GetString(ReportFilterConditionControl.TableOnly));

            // Only used when the report type is Clients; TableOnly here matches the value the
            // Clients branch forces onto the chart editor.
            _localizedClientsReportChartTypeDictionary.Add(ReportChartType.Column, tools.GetString(ReportFilterConditionControl.Column));
            _localizedClientsReportChartTypeDictionary.Add(ReportChartType.Pie, tools.GetString(ReportFilterConditionControl.Pie));
            _localizedClientsReportChartTypeDictionary.Add(ReportChartType.TableOnly, tools.GetString(ReportFilterConditionControl.TableOnly));

            // The Day list offers no line chart, only ColumnByDay, Pie and TableOnly.
            _localizedReportDayChartTypeDictionary.Add(ReportChartType.ColumnByDay, tools.GetString(ReportFilterConditionControl.ColumnByDay));
            _localizedReportDayChartTypeDictionary.Add(ReportChartType.Pie, tools.GetString(ReportFilterConditionControl.Pie));
            _localizedReportDayChartTypeDictionary.Add(ReportChartType.TableOnly, tools.GetString(ReportFilterConditionControl.TableOnly));

            _localizedReportWeekChartTypeDictionary.Add(ReportChartType.LineByDay, tools.GetString(ReportFilterConditionControl.LineByDay));
            _localizedReportWeekChartTypeDictionary.Add(ReportChartType.ColumnByDay, tools.GetString(ReportFilterConditionControl.ColumnByDay));
            _localizedReportWeekChartTypeDictionary.Add(ReportChartType.ColumnByWeek, tools.GetString(ReportFilterConditionControl.ColumnByWeek));
            _localizedReportWeekChartTypeDictionary.Add(ReportChartType.Pie, tools.GetString(ReportFilterConditionControl.Pie));
            _localizedReportWeekChartTypeDictionary.Add(ReportChartType.TableOnly, tools.GetString(ReportFilterConditionControl.TableOnly));

            _localizedReportMonthChartTypeDictionary.Add(ReportChartType.LineByDay, tools.GetString(ReportFilterConditionControl.LineByDay));
            _localizedReportMonthChartTypeDictionary.Add(ReportChartType.LineByWeek, tools.GetString(ReportFilterConditionControl.LineByWeek));
            _localizedReportMonthChartTypeDictionary.Add(ReportChartType.ColumnByDay, tools.GetString(ReportFilterConditionControl.ColumnByDay));
            _localizedReportMonthChartTypeDictionary.Add(ReportChartType.ColumnByWeek, tools.GetString(ReportFilterConditionControl.ColumnByWeek));
            _localizedReportMonthChartTypeDictionary.Add(ReportChartType.ColumnByMonth, tools.GetString(ReportFilterConditionControl.ColumnByMonth));
            _localizedReportMonthChartTypeDictionary.Add(ReportChartType.Pie, tools.GetString(ReportFilterConditionControl.Pie));
            _localizedReportMonthChartTypeDictionary.Add(ReportChartType.TableOnly, tools.GetString(ReportFilterConditionControl.TableOnly));

            _localizedReportQuarterChartTypeDictionary.Add(ReportChartType.LineByDay, tools.GetString(ReportFilterConditionControl.LineByDay));
            _localizedReportQuarterChartTypeDictionary.Add(ReportChartType.LineByWeek, tools.GetString(ReportFilterConditionControl.LineByWeek));
            _localizedReportQuarterChartTypeDictionary.Add(ReportChartType.LineByMonth, tools.GetString(ReportFilterConditionControl.LineByMonth));
            _localizedReportQuarterChartTypeDictionary.Add(ReportChartType.ColumnByDay, tools.GetString(ReportFilterConditionControl.ColumnByDay));
            _localizedReportQuarterChartTypeDictionary.Add(ReportChartType.ColumnByWeek, tools.GetString(ReportFilterConditionControl.ColumnByWeek));
            _localizedReportQuarterChartTypeDictionary.Add(ReportChartType.ColumnByMonth, tools.GetString(ReportFilterConditionControl.ColumnByMonth));
            _localizedReportQuarterChartTypeDictionary.Add(ReportChartType.ColumnByQuarter, tools.GetString(ReportFilterConditionControl.ColumnByQuarter));
            _localizedReportQuarterChartTypeDictionary.Add(ReportChartType.Pie, tools.GetString(ReportFilterConditionControl.Pie));
            _localizedReportQuarterChartTypeDictionary.Add(ReportChartType.TableOnly, tools.GetString(ReportFilterConditionControl.TableOnly));

            // Seven report types, each with a matching case in both cboReportType_EditValueChanged
            // and ResetToDefaults.
            _localizedReportTypeDictionary.Add(ReportType.Clients, tools.GetString(ReportFilterConditionControl.Clients));
            _localizedReportTypeDictionary.Add(ReportType.Issues, tools.GetString(ReportFilterConditionControl.Issues));
            _localizedReportTypeDictionary.Add(ReportType.BlockedHosts, tools.GetString(ReportFilterConditionControl.BlockedHosts));
            _localizedReportTypeDictionary.Add(ReportType.MalwareAlerts, tools.GetString(ReportFilterConditionControl.MalwareAlerts));
            _localizedReportTypeDictionary.Add(ReportType.BehaviorAlerts, tools.GetString(ReportFilterConditionControl.BehaviorAlerts));
            _localizedReportTypeDictionary.Add(ReportType.Quarantine, tools.GetString(ReportFilterConditionControl.Quarantine));
            _localizedReportTypeDictionary.Add(ReportType.Updates, tools.GetString(ReportFilterConditionControl.Updates));

            // Eighteen periods; CustomRange is the only one that makes the date editors visible.
            _localizedReportPeriodDictionary.Add(ReportPeriod.Today, tools.GetString(ReportFilterConditionControl.Today));
            _localizedReportPeriodDictionary.Add(ReportPeriod.Yesterday, tools.GetString(ReportFilterConditionControl.Yesterday));
            _localizedReportPeriodDictionary.Add(ReportPeriod.Previous7Days, tools.GetString(ReportFilterConditionControl.Previous7Days));
            _localizedReportPeriodDictionary.Add(ReportPeriod.Previous14Days, tools.GetString(ReportFilterConditionControl.Previous14Days));
            _localizedReportPeriodDictionary.Add(ReportPeriod.Previous30Days, tools.GetString(ReportFilterConditionControl.Previous30Days));
            _localizedReportPeriodDictionary.Add(ReportPeriod.PreviousWeek, tools.GetString(ReportFilterConditionControl.PreviousWeek));
            _localizedReportPeriodDictionary.Add(ReportPeriod.PreviousMonth, tools.GetString(ReportFilterConditionControl.PreviousMonth));
            _localizedReportPeriodDictionary.Add(ReportPeriod.PreviousYear, tools.GetString(ReportFilterConditionControl.PreviousYear));
            _localizedReportPeriodDictionary.Add(ReportPeriod.WithinLast24Hours, tools.GetString(ReportFilterConditionControl.WithinLast24Hours));
            _localizedReportPeriodDictionary.Add(ReportPeriod.WithinLast7Days, tools.GetString(ReportFilterConditionControl.WithinLast7Days));
            _localizedReportPeriodDictionary.Add(ReportPeriod.WithinLast14Days, tools.GetString(ReportFilterConditionControl.WithinLast14Days));
            _localizedReportPeriodDictionary.Add(ReportPeriod.WithinLast30Days, tools.GetString(ReportFilterConditionControl.WithinLast30Days));
            _localizedReportPeriodDictionary.Add(ReportPeriod.WithinLast12Months, tools.GetString(ReportFilterConditionControl.WithinLast12Month));
            _localizedReportPeriodDictionary.Add(ReportPeriod.ThisWeek, tools.GetString(ReportFilterConditionControl.ThisWeek));
            _localizedReportPeriodDictionary.Add(ReportPeriod.ThisMonth, tools.GetString(ReportFilterConditionControl.ThisMonth));
            _localizedReportPeriodDictionary.Add(ReportPeriod.ThisQuarter, tools.GetString(ReportFilterConditionControl.ThisQuarter));
            _localizedReportPeriodDictionary.Add(ReportPeriod.ThisYear, tools.GetString(ReportFilterConditionControl.ThisYear));
            _localizedReportPeriodDictionary.Add(ReportPeriod.CustomRange, tools.GetString(ReportFilterConditionControl.CustomRange));
        }

        /// <summary>
        /// Attaches the handlers that need the view model and loads the three fixed lookup lists.
        /// The group-by list stays empty until a report type is chosen.
        /// </summary>
        private void SetGui()
        {
            bDeleteFilter.Click += (sender, args) =>
            {
                // Runs on whichever filter is bound at click time. The button starts disabled in
                // the designer and becomes usable only through the CanBeDeleted binding.
                _filterTileViewModel.Delete();
            };

            cheDefaultReport.CheckedChanged += (sender, args) =>
            {
                // Only checking acts; unchecking calls nothing, so this handler never removes a
                // filter's default status.
                if (cheDefaultReport.Checked)
                {
                    _filterTileViewModel.SetAsDefaultSelected(_filterTileViewModel);
                }
            };

            // The chart list loaded here is later replaced whenever the report type or
            // FillAvailableChartTypeList changes it.
            this.lueReportType.SetUpDataSourceAndDropDownRows(_localizedReportTypeDictionary);
            this.lueReportChartType.SetUpDataSourceAndDropDownRows(_localizedReportChartTypeDictionary);
            this.lueReportPeriod.SetUpDataSourceAndDropDownRows(_localizedReportPeriodDictionary);
            // This text is shown while the period is null, which is the state
            // cboReportType_EditValueChanged puts Clients reports in.
            lueReportPeriod.Properties.NullText = tools.GetString(ReportFilterConditionControl.ActualInformation);

            // init tooltips
            ToolTip resetToolTip = new ToolTip();
            // Each button gets its own ToolTip instance carrying a localized text.
            resetToolTip.SetToolTip(bReset, tools.GetString(ReportFilterTooltips.ResetButtonTooltip));

            ToolTip deleteToolTip = new ToolTip();
            deleteToolTip.SetToolTip(bDeleteFilter, tools.GetString(ReportFilterTooltips.DeleteButtonTooltip));

            ToolTip sendEmailToolTip = new ToolTip();
            sendEmailToolTip.SetToolTip(bEMail, tools.GetString(ReportFilterTooltips.EMailButtonTooltip));

            ToolTip savePdfToolTip = new ToolTip();
            savePdfToolTip.SetToolTip(bPDF, tools.GetString(ReportFilterTooltips.PDFButtonTooltip));
        }

        /// <summary>
        /// Points every bound editor at the given filter. It is safe to call again for another
        /// filter because it first clears the old bindings.
        /// </summary>
        public void SetContext(ReportFilterTileViewModel filterTileViewModel)
        {
            // Every binding is cleared before rebinding. WinForms throws ArgumentException when a
            // second binding targets the same control property, and clearing also detaches the
            // controls from the previous view model. Mono's Clear leaves a removed binding hooked to
            // its control and old view model, so the old bindings are first set to move no values.
            foreach (Control control in new Control[] { tFilterName, bDeleteFilter, cheDefaultReport, lueGroupBy, lueReportType, lueReportPeriod, lueReportChartType, deDate1, deDate2 })
                foreach (Binding binding in control.DataBindings) { binding.ControlUpdateMode = ControlUpdateMode.Never; binding.DataSourceUpdateMode = DataSourceUpdateMode.Never; }
            tFilterName.DataBindings.Clear();
            bDeleteFilter.DataBindings.Clear();
            cheDefaultReport.DataBindings.Clear();
            lueGroupBy.DataBindings.Clear();
            lueReportType.DataBindings.Clear();
            lueReportPeriod.DataBindings.Clear();
            lueReportChartType.DataBindings.Clear();
            deDate1.DataBindings.Clear();
            deDate2.DataBindings.Clear();

            _filterTileViewModel = filterTileViewModel;
            // All bindings enable formatting and use OnPropertyChanged, so each change in an
            // editor reaches the view model at once instead of waiting until focus leaves the
            // editor.
            tFilterName.DataBindings.Add("Text", _filterTileViewModel, "Name", true, DataSourceUpdateMode.OnPropertyChanged);

            // CanBeDeleted drives three controls: the name box, the delete button and the report
            // type editor. A filter that cannot be deleted therefore keeps its name and report
            // type locked, while its group-by, period, chart and dates stay editable.
            tFilterName.DataBindings.Add("Enabled", _filterTileViewModel, "CanBeDeleted", true, DataSourceUpdateMode.OnPropertyChanged);
            bDeleteFilter.DataBindings.Add("Enabled", _filterTileViewModel, "CanBeDeleted", true, DataSourceUpdateMode.OnPropertyChanged);

            // Worked case: if CanBeSavedAsDefault is true, Format turns it into false and the box
            // shows unchecked; if it is false, the box shows checked.
            Binding checkedBinding = new Binding("Checked", _filterTileViewModel, "CanBeSavedAsDefault", true, DataSourceUpdateMode.OnPropertyChanged);
            checkedBinding.Format += (sender, args) => args.Value = !(bool)args.Value; // if it can be saved but still not default report
            cheDefaultReport.DataBindings.Add(checkedBinding);

            // With these EditValue bindings, values that code assigns to the editors, as
            // ResetToDefaults and the Clients branch do, are carried into the bound filter as well
            // as values the user picks.
            lueGroupBy.DataBindings.Add("EditValue", _filterTileViewModel, "GroupBy", true, DataSourceUpdateMode.OnPropertyChanged);
            lueReportPeriod.DataBindings.Add("EditValue", _filterTileViewModel, "ReportPeriodFilter", true, DataSourceUpdateMode.OnPropertyChanged);
            lueReportType.DataBindings.Add("EditValue", _filterTileViewModel, "ReportTypeFilter", true, DataSourceUpdateMode.OnPropertyChanged);
            lueReportType.DataBindings.Add("Enabled", _filterTileViewModel, "CanBeDeleted", true, DataSourceUpdateMode.OnPropertyChanged);
            lueReportChartType.DataBindings.Add("EditValue", _filterTileViewModel, "ReportChartTypeFilter", true, DataSourceUpdateMode.OnPropertyChanged);
            // The dates bind through the DateTime property rather than EditValue, and
            // ResetToDefaults writes that same property.
            deDate1.DataBindings.Add("DateTime", _filterTileViewModel, "Date1", true, DataSourceUpdateMode.OnPropertyChanged);
            deDate2.DataBindings.Add("DateTime", _filterTileViewModel, "Date2", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Public and not called from this control's own handlers. It replaces the chart list with
        /// the one matching the selected period.
        /// </summary>
        public void FillAvailableChartTypeList()
        {
            // A null value, such as the cleared period of a Clients report, returns early and
            // leaves the current chart list in place.
            if (!(lueReportPeriod.EditValue is ReportPeriod))
                return;

            switch ((ReportPeriod)lueReportPeriod.EditValue)
            {
                // Example trace: Today selects the Day list, so only ColumnByDay, Pie and
                // TableOnly remain.
                case ReportPeriod.Today:
                case ReportPeriod.Yesterday:
                case ReportPeriod.WithinLast24Hours:
                    lueReportChartType.SetUpDataSourceAndDropDownRows(_localizedReportDayChartTypeDictionary);
                    break;
                // Week-length periods, rolling or calendar, share the five-entry Week list.
                case ReportPeriod.Previous7Days:
                case ReportPeriod.Previous14Days:
                case ReportPeriod.PreviousWeek:
                case ReportPeriod.ThisWeek:
                case ReportPeriod.WithinLast7Days:
                case ReportPeriod.WithinLast14Days:
                    lueReportChartType.SetUpDataSourceAndDropDownRows(_localizedReportWeekChartTypeDictionary);
                    break;
                case ReportPeriod.Previous30Days:
                case ReportPeriod.PreviousMonth:
                case ReportPeriod.ThisMonth:
                case ReportPeriod.WithinLast30Days:
                    lueReportChartType.SetUpDataSourceAndDropDownRows(_localizedReportMonthChartTypeDictionary);
                    break;
                // ThisQuarter is the only period mapped to the Quarter list.
                case ReportPeriod.ThisQuarter:
                    lueReportChartType.SetUpDataSourceAndDropDownRows(_localizedReportQuarterChartTypeDictionary);
                    break;
                // PreviousYear, WithinLast12Months, ThisYear and CustomRange, plus any value not
                // named above, get the full twelve-entry list with its by-year charts.
                default:
                    lueReportChartType.SetUpDataSourceAndDropDownRows(_localizedReportChartTypeDictionary);
                    break;
            }

        }

        private void cboReportPeriod_EditValueChanged(object sender, EventArgs e)
        {
            // A null period, as set for Clients reports, returns before anything else, so the date
            // row and _extendedSize keep whatever state they had.
            if (lueReportPeriod.EditValue == null)
                return;

            // Comparing names through ToString matches whether EditValue holds the ReportPeriod
            // value itself or its name as a string.
            if (lueReportPeriod.EditValue.ToString() == ReportPeriod.CustomRange.ToString())
            {
                lFrom.Visible = true;
                lTill.Visible = true;
                deDate1.Visible = true;
                deDate2.Visible = true;
                // Nothing is freed while the date row is visible.
                _extendedSize = 0;
            }
            else
            {
                lFrom.Visible = false;
                lTill.Visible = false;
                deDate1.Visible = false;
                deDate2.Visible = false;
                // Example: with a 20-pixel date editor this stores 28, the row's height plus panel
                // padding.
                _extendedSize = deDate1.Height + 8; // padding panel
            }
        }

        private void cboReportType_EditValueChanged(object sender, EventArgs e)
        {
            // Both editors are re-enabled first so that switching from Clients to any other type
            // undoes the lock the Clients case applies.
            lueReportPeriod.Enabled = true;
            lueReportChartType.Enabled = true;

            // EditValue is unboxed straight to ReportType, so this expects a report type to be
            // present whenever the value changes. A value with no case here leaves the previous
            // group-by list in place.
            switch ((ReportType)lueReportType.EditValue)
            {
                case ReportType.BehaviorAlerts:
                    lueGroupBy.SetUpDataSourceAndDropDownRows(_localizedBehaviorAlertsDataSetDictionary);
                    break;
                case ReportType.BlockedHosts:
                    lueGroupBy.SetUpDataSourceAndDropDownRows(_localizedBlockedHostsDataSetDictionary);
                    break;
                case ReportType.Clients:
                    lueGroupBy.SetUpDataSourceAndDropDownRows(_localizedClientsDataSetDictionary);
                    // Clients reports have no period and no chart choice: the period is cleared,
                    // so the editor shows the ActualInformation text, and the chart is fixed to
                    // TableOnly, which is also in the Clients chart list assigned after the
                    // switch.
                    lueReportPeriod.Enabled = false;
                    lueReportChartType.Enabled = false;

                    lueReportPeriod.EditValue = null;
                    lueReportChartType.EditValue = ReportChartType.TableOnly;
                    break;
                case ReportType.Issues:
                    lueGroupBy.SetUpDataSourceAndDropDownRows(_localizedIssuesDataSetDictionary);
                    break;
                case ReportType.MalwareAlerts:
                    lueGroupBy.SetUpDataSourceAndDropDownRows(_localizedMalwareAlertsDataSetDictionary);
                    break;
                case ReportType.Quarantine:
                    lueGroupBy.SetUpDataSourceAndDropDownRows(_localizedQuarantineDataSetDictionary);
                    break;
                case ReportType.Updates:
                    lueGroupBy.SetUpDataSourceAndDropDownRows(_localizedUpdateDataSetDictionary);
                    break;

            }

            // Runs after the switch and always replaces the chart list, discarding any
            // period-specific list that FillAvailableChartTypeList set earlier.
            lueReportChartType.SetUpDataSourceAndDropDownRows(((ReportType)lueReportType.EditValue == ReportType.Clients) ? _localizedClientsReportChartTypeDictionary : _localizedReportChartTypeDictionary);
        }

        private void OnPDFButtonClick()
        {
            // With no subscriber the null-conditional call does nothing; otherwise each handler
            // receives this control as sender.
            PdfButtonClicked?.Invoke(this, EventArgs.Empty);
        }

        private void OnEmailButtonClick()
        {
            // Same pattern as the PDF event, for the e-mail button.
            EmailButtonClicked?.Invoke(this, EventArgs.Empty);
        }
        #endregion
        #region Event Handlers

        private void bPDF_Click(object sender, EventArgs e)
        {
            OnPDFButtonClick();
        }

        private void bEMail_Click(object sender, EventArgs e)
        {
            OnEmailButtonClick();
        }

        private void bReset_Click(object sender, EventArgs e)
        {
            // Acts on the editors only; the defaults reach the bound filter through the EditValue
            // and DateTime bindings.
            ResetToDefaults();
        }

        #endregion
        #region Button Actions

        /// <summary>
        /// Restores Previous30Days, ComputerName and LineByDay by turning each localized text back
        /// into its key. This works because the lists were filled from the same tools.GetString
        /// calls, so display texts and lookup texts match.
        /// </summary>
        private void ResetToDefaults()
        {
            // With no report type chosen the three defaults are still applied, but the dates are
            // left as they are.
            if (lueReportType.EditValue == null)
            {
                // A lookup finds a key only if its text is in the editor's current list. For
                // example, LineByDay is in the full, Week, Month and Quarter chart lists but not
                // in the Day or Clients lists.
                lueReportPeriod.EditValue = lueReportPeriod.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.Previous30Days));
                lueGroupBy.EditValue = lueGroupBy.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.ComputerName));
                lueReportChartType.EditValue = lueReportChartType.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.LineByDay));
            }
            else
            {
                switch ((ReportType)lueReportType.EditValue)
                {
                    case ReportType.BehaviorAlerts:
                        lueReportPeriod.EditValue = lueReportPeriod.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.Previous30Days));
                        lueGroupBy.EditValue = lueGroupBy.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.ComputerName));
                        lueReportChartType.EditValue = lueReportChartType.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.LineByDay));
                        break;
                    case ReportType.BlockedHosts:
                        lueReportPeriod.EditValue = lueReportPeriod.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.Previous30Days));
                        lueGroupBy.EditValue = lueGroupBy.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.ComputerName));
                        lueReportChartType.EditValue = lueReportChartType.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.LineByDay));
                        break;
                    // Clients resets period and grouping but leaves the chart at the TableOnly
                    // value its type handler forced. The period value is written even though that
                    // handler disabled the period editor.
                    case ReportType.Clients:
                        lueReportPeriod.EditValue = lueReportPeriod.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.Previous30Days));
                        lueGroupBy.EditValue = lueGroupBy.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.ComputerName));
                        break;
                    case ReportType.Issues:
                        lueReportPeriod.EditValue = lueReportPeriod.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.Previous30Days));
                        lueGroupBy.EditValue = lueGroupBy.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.ComputerName));
                        lueReportChartType.EditValue = lueReportChartType.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.LineByDay));
                        break;
                    case ReportType.MalwareAlerts:
                        lueReportPeriod.EditValue = lueReportPeriod.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.Previous30Days));
                        lueGroupBy.EditValue = lueGroupBy.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.ComputerName));
                        lueReportChartType.EditValue = lueReportChartType.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.LineByDay));
                        break;
                    case ReportType.Quarantine:
                        lueReportPeriod.EditValue = lueReportPeriod.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.Previous30Days));
                        lueGroupBy.EditValue = lueGroupBy.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.ComputerName));
                        lueReportChartType.EditValue = lueReportChartType.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.LineByDay));
                        break;
                    case ReportType.Updates:
                        lueReportPeriod.EditValue = lueReportPeriod.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.Previous30Days));
                        lueGroupBy.EditValue = lueGroupBy.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.ComputerName));
                        lueReportChartType.EditValue = lueReportChartType.Properties.GetKeyValueByDisplayText(tools.GetString(ReportFilterConditionControl.LineByDay));
                        break;

                }

                // Runs for every chosen report type, including any without a case above, and sets
                // a range from this moment 30 days back to now. Since only CustomRange shows the
                // date editors, these values become visible only after switching to it.
                deDate1.DateTime = DateTime.Now.AddDays(-30);
                deDate2.DateTime = DateTime.Now;
            }
        }
        #endregion

        private void pOptions_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel line across the panel's bottom edge at y = Height - 1, the last
            // row inside the panel; with the designer height of 115 that is row 114.
            e.Graphics.FillRectangle(
                new SolidBrush(Color.FromArgb(243, 243, 243)),
                new Rectangle(new Point(0, pOptions.Height - 1), new Size(pOptions.Width, 1)));
        }
    }
}

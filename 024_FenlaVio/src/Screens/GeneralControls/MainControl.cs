/*
 * Hosts the status, actions, reports and settings areas, plus a spare page, in one tab control
 * with hidden headers, so pages change only through ChangeTabs or an outside selection. Each page
 * has its own ScreenController, and its content screen is created the first time the page becomes
 * visible, then reactivated or deactivated as visibility toggles. OpenComputerGroup passes a group
 * selection into the actions page and holds it back until that page's screen exists.
 */
using System;
using System.Drawing;
using System.Linq;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Reports;
using FenlaVio.Screens.Status;
using Timer = System.Windows.Forms.Timer;
using FenlaVio.Localization;

namespace FenlaVio.Screens.GeneralControls
{
  public class MainControl : Screen
  {
    #region Instance
    private static MainControl _instance;

    public static MainControl GetInstance(ScreenController controller)
    {
      return _instance ?? (_instance = new MainControl(controller));
    }
    /// <summary>
    /// Returns null until the overload taking a controller has created the instance.
    /// </summary>
    public static MainControl GetInstance()
    {
      return _instance;
    }
    #endregion

    #region Fields
    #region Components
    private readonly ScreenController _reportsScreenController;
    private readonly ScreenController _settingsScreenController;
    private readonly ScreenController _statusScreenController;
    private readonly ScreenController _actionsScreenController;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraTab.XtraTabPage tabStatus;
    private DevExpress.XtraTab.XtraTabPage tabActions;
    private DevExpress.XtraTab.XtraTabPage tabReports;
    private DevExpress.XtraTab.XtraTabPage tabSettings;
    private DevExpress.XtraTab.XtraTabPage tabTemp;
    private System.ComponentModel.IContainer components = null;
    #endregion
    #endregion

    /// <summary>
    /// Group id held until ActionControl is switched in; read only by Policies_ScreenSwitched.
    /// </summary>
    private long _computerGroupId;


    /// <summary>
    /// The controllers are created after InitializeComponent because each needs its tab page as
    /// host, and each one keeps its own current screen.
    /// </summary>
    private MainControl(ScreenController controller)
      : base(controller.GuiContext, controller)
    {
      InitializeComponent();

      _reportsScreenController = new ScreenController(GuiContext, tabReports);
      _settingsScreenController = new ScreenController(GuiContext, tabSettings);
      _statusScreenController = new ScreenController(GuiContext, tabStatus);
      _actionsScreenController = new ScreenController(GuiContext, tabActions);
    }

    protected override void LoadLanguage()
    {
      tabStatus.Text = GuiContext.Tools.GetString(FenlaVio.Localization.MainControl.Status);
      tabActions.Text = GuiContext.Tools.GetString(FenlaVio.Localization.MainControl.Policies);
      tabSettings.Text = GuiContext.Tools.GetString(FenlaVio.Localization.MainControl.Settings);
      tabReports.Text = GuiContext.Tools.GetString(FenlaVio.Localization.MainControl.Reports);
      tabTemp.Text = "Temp";
    }

    #region Actions

    /// <summary>
    /// The first showing, with no child controls yet, switches in ActionControl; later showings
    /// reuse the same instance and call Activate. Hiding deactivates whatever screen the controller
    /// currently holds.
    /// </summary>
    private void tabActions_VisibleChanged(object sender, EventArgs e)
    {
      if (tabActions.Visible)
      {
        if (!tabActions.HasChildren)
        {
          _actionsScreenController.Switch(() => ActionControl.GetInstance(_actionsScreenController));
        }
        else
        {
          ActionControl.GetInstance(_actionsScreenController).Activate();
        }
        tabActions.Invalidate(true);
      }
      else
      {
        (_actionsScreenController?.CurrentScreen as Screen)?.Deactivate();
      }
    }

    #endregion

    #region Reports

    /// <summary>
    /// A reshown reports page is only repainted; unlike actions and settings, its screen gets no
    /// Activate call here.
    /// </summary>
    private void tabReports_VisibleChanged(object sender, EventArgs e)
    {
      if (tabReports.Visible)
      {
        if (!tabReports.HasChildren)
        {
          _reportsScreenController.Switch(() => ReportMainControl.GetInstance(_reportsScreenController));
        }
        tabReports.Invalidate(true);
      }
      else
      {
        (_reportsScreenController?.CurrentScreen as Screen)?.Deactivate();
      }
    }

    #endregion

    #region Settings

    private void tabSettings_VisibleChanged(object sender, EventArgs e)
    {
      if (tabSettings.Visible)
      {
        if (!tabSettings.HasChildren)
        {
          _settingsScreenController.Switch(() => SettingsControl.GetInstance(_settingsScreenController));
        }
        else
        {
          SettingsControl.GetInstance(_settingsScreenController).Activate();
        }
        tabSettings.Invalidate();
      }
      else
      {
        (_settingsScreenController?.CurrentScreen as Screen)?.Deactivate();
      }
    }

    #endregion

    #region StatusScreen

    /// <summary>
    /// Hiding this page does nothing; on reshow the status screen reloads its info table. The
    /// as-cast gives null, and the reload is skipped, if another screen type is current.
    /// </summary>
    private void tabStatus_VisibleChanged(object sender, EventArgs e)
    {
      if (!tabStatus.Visible)
        return;

      if (!tabStatus.HasChildren)
      {
        _statusScreenController.Switch(() => StatusControl.GetInstance(_statusScreenController));
      }
      else
      {
        var scr = _statusScreenController?.CurrentScreen as StatusControl;
        scr?.ReloadInfoTable();
      }
    }
    #endregion

    #region Policies

    /// <summary>
    /// Brings the policies tab forward through the first open MainForm, if there is one. If
    /// ActionControl is already loaded, the group is selected at once; otherwise the id is stored
    /// and a one-shot handler applies it on the controller's next switch.
    /// </summary>
    public void OpenComputerGroup(long computerGroupId)
    {
      var pFirst = System.Windows.Forms.Application.OpenForms.OfType<MainForm>().FirstOrDefault();
      pFirst?.SelectPoliciesTab();

      if (tabActions.HasChildren)
      {
        ((ActionControl)_actionsScreenController.CurrentScreen).SelectComputerGroup(computerGroupId);
      }
      else
      {
        _computerGroupId = computerGroupId;
        _actionsScreenController.ScreenSwitched += Policies_ScreenSwitched;
      }
    }

    /// <summary>
    /// Unsubscribes itself, so the stored id is applied only on the first switch after
    /// OpenComputerGroup.
    /// </summary>
    private void Policies_ScreenSwitched(object sender, EventArgs e)
    {
      ((ActionControl)_actionsScreenController.CurrentScreen).SelectComputerGroup(_computerGroupId);
      _actionsScreenController.ScreenSwitched -= Policies_ScreenSwitched;
    }

    #endregion

    /// <summary>
    /// The index follows the TabPages order: 0 status, 1 actions, 2 reports, 3 settings, 4 temp.
    /// For example, ChangeTabs(2) selects reports.
    /// </summary>
    public void ChangeTabs(int index)
    {
      tabControl.SelectedTabPageIndex = index;
    }

    /// <summary>
    /// Clearing the shared instance lets the next GetInstance(controller) call build a fresh
    /// control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && _instance != null)
      {
        components?.Dispose();
        _instance = null;
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      tabControl = new DevExpress.XtraTab.XtraTabControl();
      tabStatus = new DevExpress.XtraTab.XtraTabPage();
      tabActions = new DevExpress.XtraTab.XtraTabPage();
      tabReports = new DevExpress.XtraTab.XtraTabPage();
      tabSettings = new DevExpress.XtraTab.XtraTabPage();
      tabTemp = new DevExpress.XtraTab.XtraTabPage();
      ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
      tabControl.SuspendLayout();
      SuspendLayout();
      // 
      // tabControl
      // 
      tabControl.Appearance.BackColor = Color.Transparent;
      tabControl.Appearance.BorderColor = Color.Transparent;
      tabControl.Appearance.Options.UseBackColor = true;
      tabControl.Appearance.Options.UseBorderColor = true;
      tabControl.AppearancePage.Header.BackColor = Color.Transparent;
      tabControl.AppearancePage.Header.BackColor2 = Color.White;
      tabControl.AppearancePage.Header.BorderColor = Color.Transparent;
      tabControl.AppearancePage.Header.Font = new Font("Impact", 14F, FontStyle.Regular, GraphicsUnit.Inch, ((byte)(204)));
      tabControl.AppearancePage.Header.ForeColor = Color.FromArgb(24, 66, 122);
      tabControl.AppearancePage.Header.Options.UseBackColor = true;
      tabControl.AppearancePage.Header.Options.UseBorderColor = true;
      tabControl.AppearancePage.Header.Options.UseFont = true;
      tabControl.AppearancePage.Header.Options.UseForeColor = true;
      tabControl.AppearancePage.HeaderActive.Font = new Font("Impact", 14F, FontStyle.Regular, GraphicsUnit.Inch);
      tabControl.AppearancePage.HeaderActive.ForeColor = Color.White;
      tabControl.AppearancePage.HeaderActive.Options.UseFont = true;
      tabControl.AppearancePage.HeaderActive.Options.UseForeColor = true;
      tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      tabControl.Cursor = System.Windows.Forms.Cursors.Default;
      tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      tabControl.Location = new Point(0, 0);
      tabControl.LookAndFeel.SkinName = "TorteTec";
      tabControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
      tabControl.Margin = new System.Windows.Forms.Padding(0);
      tabControl.Name = "tabControl";
      tabControl.SelectedTabPage = tabStatus;
      tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
      tabControl.Size = new Size(1153, 860);
      tabControl.TabIndex = 2;
      tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabStatus, tabActions, tabReports, tabSettings, tabTemp });
      // 
      // tabStatus
      // 
      tabStatus.Appearance.PageClient.BackColor = Color.White;
      tabStatus.Appearance.PageClient.Options.UseBackColor = true;
      tabStatus.Cursor = System.Windows.Forms.Cursors.Default;
      tabStatus.Margin = new System.Windows.Forms.Padding(0);
      tabStatus.Name = "tabStatus";
      tabStatus.Size = new Size(1153, 860);
      tabStatus.Text = "STATUS";
      tabStatus.VisibleChanged += tabStatus_VisibleChanged;
      // 
      // tabActions
      // 
      tabActions.Appearance.PageClient.BackColor = Color.White;
      tabActions.Appearance.PageClient.Options.UseBackColor = true;
      tabActions.Name = "tabActions";
      tabActions.Size = new Size(1153, 860);
      tabActions.Text = "ACTIONS";
      tabActions.VisibleChanged += tabActions_VisibleChanged;
      // 
      // tabReports
      // 
      tabReports.Appearance.PageClient.BackColor = Color.White;
      tabReports.Appearance.PageClient.Options.UseBackColor = true;
      tabReports.Cursor = System.Windows.Forms.Cursors.Default;
      tabReports.Name = "tabReports";
      tabReports.Size = new Size(1153, 860);
      tabReports.Text = "REPORTS";
      tabReports.VisibleChanged += tabReports_VisibleChanged;
      // 
      // tabSettings
      // 
      tabSettings.Appearance.PageClient.BackColor = Color.White;
      tabSettings.Appearance.PageClient.Options.UseBackColor = true;
      tabSettings.Name = "tabSettings";
      tabSettings.Size = new Size(1153, 860);
      tabSettings.Text = "SETTINGS";
      tabSettings.VisibleChanged += tabSettings_VisibleChanged;
      // 
      // tabTemp
      // 
      tabTemp.Name = "tabTemp";
      tabTemp.Size = new Size(1153, 860);
      // 
      // MainControl
      // 
      Appearance.BackColor = Color.White;
      Appearance.Options.UseBackColor = true;
      AutoScaleDimensions = new SizeF(6F, 13F);
      BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      Controls.Add(tabControl);
      Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      Name = "MainControl";
      Size = new Size(1153, 860);
      ((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
      tabControl.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}

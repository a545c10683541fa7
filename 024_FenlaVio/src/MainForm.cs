/*
 * Hosts the borderless main window: a tab strip and control-box panels across the top, and a main
 * panel below where screens and workflows are shown. SetMainScreen has to run first. It stores the
 * GUI context, builds the screen controller and enables the logo and tab-forwarding flag.
 * ClearScreen clears that flag and StartWorkflow hides the tabs. Mouse handlers shared by several
 * header controls move the window, and WndProc lets a Win32 helper handle resizing while the form
 * is not maximized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using FenlaVio.Context;
using FenlaVio.Extensions;
using FenlaVio.Controls;
using FenlaVio.Screens.Common;
using FenlaVio.Workflow;
using FenlaVio.Helpers;
using BranoMex.Common.WinAPI;
using FenlaVio.Services;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.UrlProviders;
using MainControl = FenlaVio.Screens.GeneralControls.MainControl;
using FenlaVio.Screens.GeneralControls;
using FenlaVio.Properties;
using FenlaVio.Localization;
using System.ComponentModel;
using DevExpress.Mvvm;
using System.Threading;
using FenlaVio.Screens.Status;
using FenlaVio.Grid.FilterControlClasses.Model;
using System.Diagnostics;

namespace FenlaVio
{
    public sealed partial class MainForm : DevExpress.XtraEditors.XtraForm, IControlBoxForm
    {
        /// <summary>
        /// Context set through the GuiContext setter. The heart-button handler reads it directly
        /// and falls back to Process.Start while it is null.
        /// </summary>
        private IGuiContext _guiContext;

        /// <summary>
        /// Created in SetMainScreen. From then on the GuiContext getter returns this controller's
        /// context instead of the field.
        /// </summary>
        private ScreenController _mainScreenController;

        /// <summary>
        /// Drag state: the pointer position at mouse-down, in the coordinates of the control that
        /// raised the event, and the form location, which is advanced on every move.
        /// </summary>
        private Point _mouseDown;
        private Point _formLocation;
        /// <summary>
        /// _freeClickLogo is true between SetMainScreen and ClearScreen. It gates both the logo
        /// click and forwarding tab changes to MainControl.
        /// </summary>
        private bool _capture, _freeClickLogo;

        /// <summary>
        /// Bounds saved when maximizing from Normal; only their location is restored on the way
        /// back.
        /// </summary>
        private Rectangle oldBounds;

        public Panel CloseButton { get; }

        public Panel MinimizeButton { get; }

        public Panel MaximizeButton { get; }

        public bool IsResizable { get; set; }

        /// <summary>
        /// Each border is a 5-pixel strip in client coordinates; with a 1199-wide client,
        /// RightBorder starts at x = 1194.
        /// </summary>
        public Rectangle LeftBorder => new Rectangle(0, 0, 5, ClientSize.Height);

        public Rectangle RightBorder => new Rectangle(ClientSize.Width - 5, 0, 5, ClientSize.Height);

        public Rectangle TopBorder => new Rectangle(0, 0, ClientSize.Width, 5);

        public Rectangle BottomBorder => new Rectangle(0, ClientSize.Height - 5, ClientSize.Width, 5);

        private IGuiContext GuiContext
        {
            get { return _mainScreenController != null ? _mainScreenController.GuiContext : _guiContext; }
            set { _guiContext = value; }
        }

        public ILoadingControl LoadingControl => loadingCircle;
        /// <summary>
        /// Captured in the constructor from the constructing thread; SetLockState posts to it
        /// synchronously.
        /// </summary>
        public SynchronizationContext SynchronizationContext { get; }

        public override Rectangle DisplayRectangle
        {
            get
            {
                // When not maximized the rectangle shrinks by 1 pixel on every side, e.g. 1199x776
                // becomes (1,1,1197,774). Docked children then leave a 1-pixel frame where the
                // form's own back color shows.
                Rectangle rectangle = base.DisplayRectangle;
                if (WindowState != FormWindowState.Maximized)
                {
                    rectangle.Inflate(-1, -1);
                }
                return rectangle;
            }
        }

    public MainForm()
        {
            // Must run first: every designer field is null until InitializeComponent creates it.
            InitializeComponent();
            panelBlueTop.BackColor = GuiSettings.BlueBorderColor;
            panelBlueBottom.BackColor = GuiSettings.BlueBorderColor;
            CloseButton = btnClose;
            MinimizeButton = btnMinimize;
            MaximizeButton = btnMaximize;
            IsResizable = true;
            SynchronizationContext = SynchronizationContext.Current;
            loadingCircle.MouseEnter += LoadingCircle_MouseEnter;
            Text = "Ralnetro Enterprise Console";
        }
    
        protected override void WndProc(ref Message m)
        {
            // When maximized the resize helper is skipped. When the helper returns true the
            // message counts as handled and the base procedure is not called.
            if (WindowState != FormWindowState.Maximized
                && Win32.ProcessResizeMessage(this, ref m))
            {
                //return when message processed
            }
            else
                base.WndProc(ref m);

            // 0x0084 is WM_NCHITTEST. A result of 1 (HTCLIENT), as set above, is rewritten to 2
            // (HTCAPTION), which Windows treats as a title-bar hit.
            if (m.Msg == 0x0084 && (int)m.Result == 1)
            {
                m.Result = (IntPtr)2;
            }
        }

        private void LoadingCircle_MouseEnter(object sender, EventArgs e)
        {
            // The backslash makes the colon literal in the custom format, so the remaining time
            // appears as e.g. 04:07.
            toolTipController.SetToolTip(loadingCircle, GuiContext.Tools.GetString(Localization.XtraForm.SyncTooltip, loadingCircle.GetRemainTime().ToString("mm\\:ss")));
        }

        private void LoadLanguage()
        {
            // Called from SetMainScreen once a context exists, so the tab captions come from
            // localization.
            xtpClients.Text = GuiContext.Tools.GetString(Localization.XtraForm.Clients);
            xtpPolicies.Text = GuiContext.Tools.GetString(Localization.XtraForm.Policies);
            xtpReports.Text = GuiContext.Tools.GetString(Localization.XtraForm.Reports);
            xtpSettings.Text = GuiContext.Tools.GetString(Localization.XtraForm.Settings);
        }

        /// <summary>
        /// Assigns global context container and launches default main screen immediately.
        /// </summary>
        /// <param name="guiContext"></param>
        public void SetMainScreen(IGuiContext guiContext)
        {
            // The context is assigned before the controller is built from it. The controller's
            // context then supersedes the field.
            GuiContext = guiContext;
            _mainScreenController = new ScreenController(GuiContext, pnlMain);
            LoadLanguage();
            ScreenDispatcher.GetInstance().SetScreen(pnlMain, () => MainControl.GetInstance(_mainScreenController), new FormContext(SynchronizationContext.Current));

            //Selected Select screen
            xtcMain.SelectedTabPage = xtpClients;
            // The flag is raised only after the tab is selected. A page change fired by that
            // selection redraws the underline but is not forwarded to MainControl.
            _freeClickLogo = true;
            ChangeVisibility(true);
        }

        public void ClearScreen()
        {
            // Cleared before releasing the panel, so logo clicks and tab changes stop reaching
            // MainControl.
            _freeClickLogo = false;
            ScreenDispatcher.GetInstance().Release(pnlMain, new FormContext(SynchronizationContext.Current));
        }

        /// <summary>
        /// Starts workflow and conceals main screen.
        /// </summary>
        /// <param name="workflowBuilder">Workflow constructor getting created new workflow id.</param>
        internal void StartWorkflow(Func<long, IWorkflow> workflowBuilder, IGuiContext context)
        {
            // The workflow gets its own ScreenController over the same main panel, and the tab
            // strip and its underline are hidden.
            WorkflowDispatcher.GetInstance().StartWorkflow(workflowBuilder, new ScreenController(context, pnlMain));
            ChangeVisibility(false);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // After the base handling, the main panel is disabled on the captured context.
            base.OnClosing(e);
            // Service closing sequence
            SetLockState(true);
        }

        private void SetLockState(bool locked)
        {
            // Send runs the delegate synchronously; the lock flag travels as the state argument
            // and is cast back.
            SynchronizationContext.Send(a =>
            {
                SuspendLayout();
                pnlMain.Enabled = !(bool)a;
                ResumeLayout(false);
                PerformLayout();
            }, locked);
        }

        private void ChangeVisibility(bool visibility)
        {
            xtcMain.Visible = visibility;
            panelHardCodedTabStyle.Visible = visibility;
            // Repositions the underline under the current tab header after the visibility change.
            DrawStyleLine();
        }

        #region Control Box Events
        private void PanelButton_MouseHover(object sender, EventArgs e) => FormsHelper.PanelChangeBackColor(sender, GuiSettings.ButtonHoverColor);

        private void HelpButton_MouseHover(object sender, EventArgs e) => FormsHelper.PanelChangeImage((Panel)sender, Resources.icon_help_active);

        private void HeartButton_MouseHover(object sender, EventArgs e) => FormsHelper.PanelChangeImage((Panel)sender, Resources.icon_heart_active);

        private void ClosePanel_MouseHover(object sender, EventArgs e) => FormsHelper.PanelChangeBackColor(sender, GuiSettings.CloseButtonHoverColor);

        /// <summary>
        /// Also wired to the close button, so it loses its red-style hover color through the same
        /// reset to transparent.
        /// </summary>
        private void PanelButton_MouseLeave(object sender, EventArgs e) => FormsHelper.PanelChangeBackColor(sender, Color.Transparent);

        private void HelpButton_MouseLeave(object sender, EventArgs e) => FormsHelper.PanelChangeImage((Panel)sender, Resources.icon_help);

        private void HeartButton_MouseLeave(object sender, EventArgs e) => FormsHelper.PanelChangeImage((Panel)sender, Resources.icon_heart);

        private void Maximize_MouseHover(object sender, EventArgs e) => FormsHelper.MaximizeMouseHover(this);

        private void Maximize_MouseLeave(object sender, EventArgs e) => FormsHelper.MaximizeMouseLeave(this);

        /// <summary>
        /// Dispatches by sender for every header panel; any button other than the left one is
        /// ignored.
        /// </summary>
        private void Panel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            if (sender == btnClose)
            {
                Application.Exit();
            }
            else if (sender == btnMaximize)
            {
                // From Normal, the current bounds are saved, maximizing is limited to the working
                // area of this form's screen and the window moves to the origin. Otherwise the
                // saved location is restored and MaximizedBounds is emptied. FormsHelper.Maximize
                // is called in both cases.
                if (WindowState == FormWindowState.Normal)
                {
                    oldBounds = Bounds;
                    MaximizedBounds = System.Windows.Forms.Screen.GetWorkingArea(this);
                    Location = new Point(0, 0);
                }

                else
                {
                    Location = oldBounds.Location;
                    MaximizedBounds = new Rectangle(0, 0, 0, 0);
                }

                FormsHelper.Maximize(this);
            }
            else if (sender == btnMinimize)
            {
                WindowState = FormWindowState.Minimized;
            }
            else if (sender == btnHelp)
            {
                // The help service is taken from the DevExpress.Mvvm default container and
                // receives this form's type.
                ServiceContainer.Default.GetService<IHelpService>().ShowHelp(GetType());
            }
            else if (sender == btnHeart)
            {
                // The home URL opens through the context when one was assigned, otherwise directly
                // through Process.Start.
                string url = new ActionUrlProvider().GetUrl(UrlActions.Home);

                if (_guiContext == null)
                {
                    Process.Start(url);
                }
                else
                {
                    _guiContext.ProcessStart(url);
                }
            }
            else if (sender == panelLogo)
            {
                if (_freeClickLogo)
                {
                    xtcMain.SelectedTabPage = xtpClients;
                }
            }
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            _capture = true;
            _mouseDown = e.Location;
            // The top-level control is the form that gets moved; its location becomes the base for
            // the drag deltas.
            Form formRoot = (Form)TopLevelControl;
            if (formRoot != null)
                _formLocation = formRoot.Location;
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            _capture = false;
            // Ending the drag repaints the form.
            Invalidate();
        }


        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_capture || e.Button != MouseButtons.Left)
                return;

            // Example: the form is at (100,100) and the mouse went down at (10,10); moving to
            // (15,10) gives (105,100). The control moves with the form, so the next event reports
            // a small offset again, and each step adds on.
            Point newLocation = new Point(_formLocation.X + e.Location.X - _mouseDown.X, _formLocation.Y + e.Location.Y - _mouseDown.Y);
            Form formRoot = (Form)TopLevelControl;
            if (formRoot != null)
            {
                formRoot.Location = newLocation;
            }
            _formLocation = newLocation;
        }
        #endregion

        /// <summary>
        /// Policy tab is selected
        /// </summary>
        public void SelectPoliciesTab()
        {
            // Raises SelectedPageChanged, which moves the underline and, if the flag is set,
            // switches MainControl.
            xtcMain.SelectedTabPage = xtpPolicies;
        }

        private void XtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            DrawStyleLine();

            if (_freeClickLogo)
            {
                // The designer Tags "0" to "3" become the tab index; Reports, tagged "2", calls
                // ChangeTabs(2).
                MainControl.GetInstance(_mainScreenController).ChangeTabs(Convert.ToInt32(e.Page.Tag));           
            }
        }

        private void DrawStyleLine()
        {
            Rectangle? rectangle = xtcMain.GetHeaderInfoBounds();

            // Without header bounds the underline keeps its last position.
            if (rectangle == null)
                return;

            Point startPoint = ((Rectangle)rectangle).Location;

            // Example: with the tab control at x = 312 and a header at x = 49, width 97, the
            // underline goes to x = 364 with width 93. Y stays at 56, just below the header row.
            panelHardCodedTabStyle.Location = new Point(xtcMain.Location.X + startPoint.X + 3, panelHardCodedTabStyle.Location.Y);
            panelHardCodedTabStyle.Size = new Size(((Rectangle)rectangle).Width - 4, panelHardCodedTabStyle.Height);

        }

        public void AddNewTileWithFilter(string columnName, ConditionType conditionType, string value)
        {
            // The filter goes to the status grid singleton, then the Clients tab is selected to
            // show it.
            StatusGridControl.Instance.GridPanel.AddNewTileWithFilter(columnName, conditionType, value);
            xtcMain.SelectedTabPage = xtpClients;
        }
    }
}

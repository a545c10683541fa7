/*
 * Hosts two tab pages, one for computer group policies and one for user groups, switched by two
 * header buttons above a tab control whose own headers are hidden. Each button's Tag holds its tab
 * index. A click moves the arrow marker under the button and selects the page. On the first visit
 * to a page, a ScreenController is built inside that page's panel behind a wait dialog; later
 * visits only reactivate its current screen. Activation, deactivation and resizing of this screen
 * are passed on to the nested screens of whichever controllers exist, and one instance is kept in
 * a static field until disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenlaVio.Dialogs;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using FenlaVio.Properties;
using FenlaVio.Screens.ClientSettings;
using FenlaVio.Screens.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace FenlaVio.Screens
{
    public class ActionControl : Screen
    {
        private ScreenController _usersController;

        private SimpleButton activeButton;

        private ScreenController _computersController;

        /// <summary>
        /// Shared by GetInstance and cleared in Dispose, so at most one live control is handed out
        /// at a time.
        /// </summary>
        private static ActionControl instance;

        private GroupControl gcActions;

        private System.Windows.Forms.Panel panelArrow;

        private PanelControl panelTop;

        private XtraTabControl xtcMain;

        private XtraTabPage xtpComputerPolicies;

        private System.Windows.Forms.Panel gcComputers;

        private XtraTabPage xtpUserPermissions;

        private System.Windows.Forms.Panel gcUsers;

        private SimpleButton btnUserPolicies;

        private SimpleButton btnComputerPolicies;

        private System.Windows.Forms.Panel panelLine;

        private System.Windows.Forms.FlowLayoutPanel flpButtons;

        /// <summary>
        /// Returns the cached control if there is one; the controller argument is used only when
        /// none exists yet, so a later call with another controller still gets the first instance.
        /// </summary>
        public static ActionControl GetInstance(ScreenController controller) => instance ?? (instance = new ActionControl(controller));

        private System.ComponentModel.IContainer components = null;

        private ActionControl(ScreenController controller)
            : base(controller.GuiContext, controller)
        {
            InitializeComponent();
            instance = this;
            // Centers the button strip in the top panel; for example, a top width of 1088 and a
            // strip width of 281 give x = (1088 - 281) / 2 = 403 by integer division.
            flpButtons.Location = new Point((panelTop.Width - flpButtons.Width) / 2, flpButtons.Location.Y);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Opens the computer page on load without pumping messages, since doEvents is false
            // here.
            ActivateNewTabPage(btnComputerPolicies, false);
        }

        /// <summary>
        /// Requires the computer page to have been opened, so that _computersController exists and
        /// its current screen is a ComputerGroupsScreen; otherwise the access or the cast throws.
        /// </summary>
        public void SelectComputerGroup(long computerGroupId) => ((ClientSettings.ComputerGroupsScreen)_computersController.CurrentScreen).ChangeComputerGroup(computerGroupId);

        protected override void LoadLanguage()
        {
            gcActions.Text = GuiContext.Tools.GetString(Localization.ActionControl.Actions);
            xtpComputerPolicies.Text = GuiContext.Tools.GetString(Localization.ActionControl.ComputersTab);
            xtpUserPermissions.Text = GuiContext.Tools.GetString(Localization.ActionControl.UsersTab);
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            ((Screen)_computersController?.CurrentScreen)?.Deactivate();
            ((Screen)_usersController?.CurrentScreen)?.Deactivate();
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            ((Screen)_computersController?.CurrentScreen)?.Activate();
            ((Screen)_usersController?.CurrentScreen)?.Activate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeControls();
        }

        private void ResizeControls()
        {
            if (xtpComputerPolicies != null)
            {
                // Only the selected page gets a resize pass, and only once its controller has been
                // built.
                if (_computersController != null && xtpComputerPolicies.TabControl.SelectedTabPage == xtpComputerPolicies)
                {
                    ((ClientSettings.ComputerGroupsScreen)_computersController.CurrentScreen)?.ResizeControls();
                }
            }

            if (xtpUserPermissions != null)
            {
                if (_usersController != null && xtpUserPermissions.TabControl.SelectedTabPage == xtpUserPermissions)
                {
                    ((UserGroupsScreen)_usersController.CurrentScreen)?.ResizeControls();
                }
            }
        }

        /// <summary>
        /// "sender as SimpleButton" yields null for any other sender, which ActivateNewTabPage
        /// rejects with ArgumentNullException.
        /// </summary>
        private void Header_ButtonClick(object sender, EventArgs e) => ActivateNewTabPage(sender as SimpleButton);

        private void ActivateNewTabPage(SimpleButton button, bool doEvents = true)
        {
            if (button == null)
            {
                throw new ArgumentNullException(nameof(button));
            }

            activeButton = button;
            // The arrow moves before the page switch, and the optional DoEvents lets it repaint
            // before the possibly slow screen creation below.
            ChangePanelArrowLocation();
            if (doEvents)
            {
                Application.DoEvents();
            }

            // Tag "0" selects the computer page and "1" selects the user page; any other index
            // still selects a page but skips all controller handling.
            int index = Convert.ToInt32(button.Tag);
            xtcMain.SelectedTabPageIndex = index;

            if (index == 1)
            {
                if (xtpUserPermissions.Visible)
                {
                    // First visit: the controller and its screen are created inside the wait
                    // dialog and placed in gcUsers; on later visits the existing screen is
                    // reactivated and resized instead.
                    if (_usersController == null)
                    {
                        WaitDialog.Show(Localization.Common.PleaseWait, ev =>
                        {
                            _usersController = new ScreenController(GuiContext, gcUsers);
                            _usersController.Switch(() => new UserGroupsScreen(_usersController));
                        }, GuiContext);
                    }
                    else
                    {
                        ((Screen)_usersController.CurrentScreen)?.Activate();
                        ResizeControls();
                    }
                }
                else
                {
                    ((Screen)_usersController?.CurrentScreen)?.Deactivate();
                }
            }
            else if (index == 0)
            {
                if (xtpComputerPolicies.Visible)
                {
                    // Same lazy creation as the user branch, with the computer screen placed in
                    // gcComputers.
                    if (_computersController == null)
                    {
                        WaitDialog.Show(Localization.Common.PleaseWait, ev =>
                        {
                            _computersController = new ScreenController(GuiContext, gcComputers);
                            _computersController.Switch(() => new ClientSettings.ComputerGroupsScreen(_computersController));
                        }, GuiContext);
                    }
                    else
                    {
                        ((Screen)_computersController.CurrentScreen)?.Activate();
                        ResizeControls();
                    }
                }
                else
                {
                    ((Screen)_computersController?.CurrentScreen)?.Deactivate();
                }
            }
        }

        private void ChangePanelArrowLocation()
        {
            // activeButton is null until the first ActivateNewTabPage, so layout events before
            // that leave the arrow where it is.
            activeButton?.ChangeArrowLocation(panelArrow, panelTop.Size.Height);
        }

        private void PanelButtons_LocationSizeChanged(object sender, EventArgs e)
        {
            ChangePanelArrowLocation();
        }

        /// <summary>
        /// Keeps the separator line as wide as the top panel whenever the panel resizes.
        /// </summary>
        private void PanelTop_Resize(object sender, EventArgs e) => panelLine.Size = new Size(panelTop.Width, panelLine.Height);

        /// <summary>
        /// Both hover handlers pass the active button to ButtonHoverColor along with the hovered
        /// one.
        /// </summary>
        private void Button_MouseHover(object sender, EventArgs e)
        {
            ((SimpleButton)sender).ButtonHoverColor(activeButton);
        }

        private void Button_MouseMove(object sender, MouseEventArgs e)
        {
            ((SimpleButton)sender).ButtonHoverColor(activeButton);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // Clearing the static field lets GetInstance build a fresh control after this one
                // is disposed.
                instance = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelArrow = new System.Windows.Forms.Panel();
            this.gcActions = new DevExpress.XtraEditors.GroupControl();
            this.xtcMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtpComputerPolicies = new DevExpress.XtraTab.XtraTabPage();
            this.gcComputers = new System.Windows.Forms.Panel();
            this.xtpUserPermissions = new DevExpress.XtraTab.XtraTabPage();
            this.gcUsers = new System.Windows.Forms.Panel();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnComputerPolicies = new DevExpress.XtraEditors.SimpleButton();
            this.btnUserPolicies = new DevExpress.XtraEditors.SimpleButton();
            this.panelLine = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gcActions)).BeginInit();
            this.gcActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).BeginInit();
            this.xtcMain.SuspendLayout();
            this.xtpComputerPolicies.SuspendLayout();
            this.xtpUserPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelArrow
            // 
            this.panelArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.panelArrow.BackColor = System.Drawing.Color.Transparent;
            this.panelArrow.BackgroundImage = global::FenlaVio.Properties.Resources.Arrow;
            this.panelArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelArrow.Location = new System.Drawing.Point(459, 59);
            this.panelArrow.Name = "panelArrow";
            this.panelArrow.Size = new System.Drawing.Size(18, 10);
            this.panelArrow.TabIndex = 9;
            // 
            // gcActions
            // 
            this.gcActions.Appearance.BackColor = System.Drawing.Color.White;
            this.gcActions.Appearance.Options.UseBackColor = true;
            this.gcActions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcActions.Controls.Add(this.xtcMain);
            this.gcActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcActions.Location = new System.Drawing.Point(0, 53);
            this.gcActions.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcActions.Margin = new System.Windows.Forms.Padding(6);
            this.gcActions.Name = "gcActions";
            this.gcActions.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.gcActions.ShowCaption = false;
            this.gcActions.Size = new System.Drawing.Size(1088, 624);
            this.gcActions.TabIndex = 2;
            this.gcActions.Text = "Actions";
            // 
            // xtcMain
            // 
            this.xtcMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtcMain.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcMain.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
            this.xtcMain.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
            this.xtcMain.Location = new System.Drawing.Point(0, 5);
            this.xtcMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtcMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtcMain.Name = "xtcMain";
            this.xtcMain.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.xtcMain.SelectedTabPage = this.xtpComputerPolicies;
            this.xtcMain.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtcMain.Size = new System.Drawing.Size(1088, 619);
            this.xtcMain.TabIndex = 0;
            this.xtcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpComputerPolicies,
            this.xtpUserPermissions});
            // 
            // xtpComputerPolicies
            // 
            this.xtpComputerPolicies.Controls.Add(this.gcComputers);
            this.xtpComputerPolicies.Name = "xtpComputerPolicies";
            this.xtpComputerPolicies.Size = new System.Drawing.Size(1088, 619);
            // 
            // gcComputers
            // 
            this.gcComputers.BackColor = System.Drawing.Color.White;
            this.gcComputers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcComputers.Location = new System.Drawing.Point(0, 0);
            this.gcComputers.Margin = new System.Windows.Forms.Padding(6);
            this.gcComputers.Name = "gcComputers";
            this.gcComputers.Size = new System.Drawing.Size(1088, 619);
            this.gcComputers.TabIndex = 8;
            // 
            // xtpUserPermissions
            // 
            this.xtpUserPermissions.Controls.Add(this.gcUsers);
            this.xtpUserPermissions.Name = "xtpUserPermissions";
            this.xtpUserPermissions.Size = new System.Drawing.Size(1088, 619);
            // 
            // gcUsers
            // 
            this.gcUsers.BackColor = System.Drawing.Color.White;
            this.gcUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcUsers.Location = new System.Drawing.Point(0, 0);
            this.gcUsers.Margin = new System.Windows.Forms.Padding(6);
            this.gcUsers.Name = "gcUsers";
            this.gcUsers.Size = new System.Drawing.Size(1088, 619);
            this.gcUsers.TabIndex = 9;
            // 
            // panelTop
            // 
            this.panelTop.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.panelTop.Appearance.Options.UseBackColor = true;
            this.panelTop.AutoSize = true;
            this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTop.Controls.Add(this.flpButtons);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1088, 51);
            this.panelTop.TabIndex = 9;
            this.panelTop.Resize += new System.EventHandler(this.PanelTop_Resize);
            // 
            // flpButtons
            // 
            this.flpButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.flpButtons.AutoSize = true;
            this.flpButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpButtons.Controls.Add(this.btnComputerPolicies);
            this.flpButtons.Controls.Add(this.btnUserPolicies);
            this.flpButtons.Location = new System.Drawing.Point(381, 8);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Padding = new System.Windows.Forms.Padding(3);
            this.flpButtons.Size = new System.Drawing.Size(281, 40);
            this.flpButtons.TabIndex = 5;
            this.flpButtons.LocationChanged += new System.EventHandler(this.PanelButtons_LocationSizeChanged);
            this.flpButtons.SizeChanged += new System.EventHandler(this.PanelButtons_LocationSizeChanged);
            // 
            // btnComputerPolicies
            // 
            this.btnComputerPolicies.AllowFocus = false;
            this.btnComputerPolicies.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.btnComputerPolicies.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.btnComputerPolicies.Appearance.Options.UseFont = true;
            this.btnComputerPolicies.Appearance.Options.UseForeColor = true;
            this.btnComputerPolicies.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnComputerPolicies.AppearanceHovered.Options.UseForeColor = true;
            this.btnComputerPolicies.AutoSize = true;
            this.btnComputerPolicies.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnComputerPolicies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnComputerPolicies.Location = new System.Drawing.Point(6, 6);
            this.btnComputerPolicies.Name = "btnComputerPolicies";
            this.btnComputerPolicies.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnComputerPolicies.Size = new System.Drawing.Size(153, 28);
            this.btnComputerPolicies.TabIndex = 2;
            this.btnComputerPolicies.Tag = "0";
            this.btnComputerPolicies.Text = "Computer policies";
            this.btnComputerPolicies.Click += new System.EventHandler(this.Header_ButtonClick);
            this.btnComputerPolicies.MouseHover += new System.EventHandler(this.Button_MouseHover);
            this.btnComputerPolicies.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // btnUserPolicies
            // 
            this.btnUserPolicies.AllowFocus = false;
            this.btnUserPolicies.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.btnUserPolicies.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.btnUserPolicies.Appearance.Options.UseFont = true;
            this.btnUserPolicies.Appearance.Options.UseForeColor = true;
            this.btnUserPolicies.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnUserPolicies.AppearanceHovered.Options.UseForeColor = true;
            this.btnUserPolicies.AutoSize = true;
            this.btnUserPolicies.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnUserPolicies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUserPolicies.Location = new System.Drawing.Point(165, 6);
            this.btnUserPolicies.Name = "btnUserPolicies";
            this.btnUserPolicies.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnUserPolicies.Size = new System.Drawing.Size(110, 28);
            this.btnUserPolicies.TabIndex = 4;
            this.btnUserPolicies.Tag = "1";
            this.btnUserPolicies.Text = "User Policies";
            this.btnUserPolicies.Click += new System.EventHandler(this.Header_ButtonClick);
            this.btnUserPolicies.MouseHover += new System.EventHandler(this.Button_MouseHover);
            this.btnUserPolicies.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            // 
            // panelLine
            // 
            this.panelLine.BackColor = System.Drawing.Color.Transparent;
            this.panelLine.BackgroundImage = global::FenlaVio.Properties.Resources.SubmenuLine;
            this.panelLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLine.Location = new System.Drawing.Point(0, 51);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(1088, 2);
            this.panelLine.TabIndex = 0;
            // 
            // ActionControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelArrow);
            this.Controls.Add(this.gcActions);
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.panelTop);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "ActionControl";
            this.Size = new System.Drawing.Size(1088, 677);
            ((System.ComponentModel.ISupportInitialize)(this.gcActions)).EndInit();
            this.gcActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).EndInit();
            this.xtcMain.ResumeLayout(false);
            this.xtpComputerPolicies.ResumeLayout(false);
            this.xtpUserPermissions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

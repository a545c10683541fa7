/*
 * Shows a settings screen with a row of header buttons, each of which selects a page of an
 * internal tab control. Each button's Tag holds the index of the page it opens. The content screen
 * for a page is created on the first visit and only reactivated on later visits. Activate and
 * deactivate calls to this control are passed on to the screen of the selected page, and an arrow
 * panel is moved to sit under the active button.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using FenlaVio.Properties;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Settings;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using SettingsControlLoc = FenlaVio.Localization.SettingsControl;

namespace FenlaVio.Screens.GeneralControls
{
	public partial class SettingsControl : Screen
	{
		/// <summary>
		/// Shared single instance; Dispose in the designer part clears it, so the next GetInstance
		/// builds a new control.
		/// </summary>
		private static SettingsControl instance;

		private SettingsControl(ScreenController controller)
			: base(controller.GuiContext, controller)
		{
			InitializeComponent();

			// Centers the button strip in the top panel: with the designer sizes, (1080 - 688) / 2
			// = 196.
			flpButtons.Location =
				new System.Drawing.Point((panelTop.Width - flpButtons.Width) / 2, flpButtons.Location.Y);
		}

		/// <summary>
		/// Once an instance exists, it is returned as is, and the controller argument is ignored.
		/// </summary>
		public static SettingsControl GetInstance(ScreenController controller)
		{
			return instance ?? (instance = new SettingsControl(controller));
		}

		/// <summary>
		/// The last button passed to ActivateNewTabPage; it stays null until OnLoad runs.
		/// </summary>
		private SimpleButton activeButton;

		protected override void LoadLanguage()
		{
			// General settings tab
			btnOptions.Text = GuiContext.Tools.GetString(SettingsControlLoc.GeneralTab);

			// Site licensing tab
			btnLicenses.Text = GuiContext.Tools.GetString(SettingsControlLoc.LicensesTab);

			// Deployment tab
			btnDeployment.Text = GuiContext.Tools.GetString(SettingsControlLoc.DeployTab);

			// Manage Jobs tab
			btnManageJobs.Text = GuiContext.Tools.GetString(SettingsControlLoc.ManageJobsTab);

			// Logs
			btnLogs.Text = GuiContext.Tools.GetString(SettingsControlLoc.LogsTab);

			// Support tab
			btnSupport.Text = GuiContext.Tools.GetString(SettingsControlLoc.SupportTab);

			// Notifications tab
			btnNotifications.Text = GuiContext.Tools.GetString(SettingsControlLoc.NotificationsTab);
		}

		/// <summary>
		/// Opens the first page on load, without DoEvents, because the control is still being set
		/// up.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			ActivateNewTabPage(btnOptions, false);
		}

		/// <summary>
		/// Maps a page's Name to the screen type that fills it; a null page or an unmatched name
		/// gives null.
		/// </summary>
		private static Type GetPageContentScreenType(Control page)
		{
			if(page == null) return null;

			Type contentScreenType = null;

			switch(page.Name)
			{
				case nameof(tabGeneral):
					contentScreenType = typeof(Settings.GeneralControl);
					break;
				case nameof(tabDeploy):
					contentScreenType = typeof(Settings.DeployControl);
					break;
				case nameof(tabNotifications):
					contentScreenType = typeof(NotificationReports.View.NotificationsContainerView);
					break;
				case nameof(tabLicenses):
					contentScreenType = typeof(Settings.LicensesControl);
					break;
				case "tabEmail":
					contentScreenType = typeof(Settings.EmailControl);
					break;
				case "tabUpdateProxyService":
					contentScreenType = typeof(Settings.ProxyControl);
					break;
				case nameof(tabLogs):
					contentScreenType = typeof(Settings.LogsControl);
					break;
				case nameof(tabSupport):
					contentScreenType = typeof(Settings.SupportControl);
					break;
				case nameof(tabManageJobs):
					contentScreenType = typeof(ManageJobsControl);
					break;
			}

			return contentScreenType;
		}

		private void InitPage(Control page, Type contentControlType)
		{
			if(page == null) return;

			// An empty page has never been visited, so its screen is built through a new
			// controller that hosts it in that page.
			if(page.HasChildren == false)
			{
				var childScreenController = new ScreenController(GuiContext, page);
				childScreenController.Switch(() => (Screen) Activator.CreateInstance(contentControlType, childScreenController));
			}
			else
			{
				((Screen) page.Controls[0]).Activate();
			}
		}

		protected override void OnActivate()
		{
			base.OnActivate();

			// If no page is selected, the null result still differs from 0, and the
			// null-conditional call then does nothing.
			if(xtcSettings.SelectedTabPage?.Controls.Count != 0)
			{
				(xtcSettings.SelectedTabPage?.Controls[0] as Screen)?.Activate();
			}
		}

		protected override void OnDeactivate()
		{
			base.OnDeactivate();

			if(xtcSettings.SelectedTabPage?.Controls.Count != 0)
			{
				(xtcSettings.SelectedTabPage?.Controls[0] as Screen)?.Deactivate();
			}
		}

		/// <summary>
		/// Raised by the tab control before the selection moves, so the outgoing page's screen is
		/// deactivated.
		/// </summary>
		private void Settings_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
		{
			if(xtcSettings.SelectedTabPage.HasChildren)
			{
				(xtcSettings.SelectedTabPage.Controls[0] as Screen)?.Deactivate();
			}
		}

		private void Header_ButtonClicked(object sender, EventArgs e)
		{
			ActivateNewTabPage(sender as SimpleButton);
		}

		private void ChangePanelArrowLocation()
		{
			activeButton?.ChangeArrowLocation(panelArrow, panelTop.Size.Height);
		}

		private void ActivateNewTabPage(SimpleButton button, bool doEvents = true)
		{
			// Also thrown when a click sender is not a SimpleButton.
			if(button == null) throw new ArgumentNullException(nameof(button));

			activeButton = button;
			ChangePanelArrowLocation();

			if(doEvents)
			{
				// Lets the moved arrow repaint before a page's content is possibly built.
				Application.DoEvents();
			}

			// Tag "2" opens index 2, which is tabDeploy in the designer's page order.
			var tabNumber = Convert.ToInt32(button.Tag);

			// Deactivates the screen of the page being left before the index changes.
			xtcSettings.SelectedTabPage?.Controls.OfType<Screen>().FirstOrDefault()?.Deactivate();

			xtcSettings.SelectedTabPageIndex = tabNumber;

			var contentControlType = GetPageContentScreenType(xtcSettings.SelectedTabPage);

			if(xtcSettings.SelectedTabPage.Visible)
			{
				InitPage(xtcSettings.SelectedTabPage, contentControlType);
			}
			// When settings are loaded into tab and current tab is changed with end of 'InitPage'
			else if(xtcSettings.SelectedTabPage.HasChildren)
			{
				(xtcSettings.SelectedTabPage.Controls[0] as Screen)?.Deactivate();
			}
		}

		/// <summary>
		/// The arrow follows the buttons whenever the strip moves or resizes.
		/// </summary>
		private void PanelButtons_LocationSizeChanged(object sender, EventArgs e)
		{
			ChangePanelArrowLocation();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(keyData == Keys.F1)
			{
				// F1 asks the help service about the current page's screen type and returns its
				// result as the handled flag.
				return ServiceContainer.Default.GetService<Services.IHelpService>().ShowHelp(
					GetPageContentScreenType(xtcSettings.SelectedTabPage));
			}

			return base.ProcessCmdKey(ref msg, keyData);	
		}

		/// <summary>
		/// Hover coloring is applied by an extension method that is also given the active button.
		/// </summary>
		private void Button_MouseHover(object sender, EventArgs e)
		{
			((SimpleButton) sender).ButtonHoverColor(activeButton);
		}

		private void Button_MouseMove(object sender, MouseEventArgs e)
		{
			((SimpleButton) sender).ButtonHoverColor(activeButton);
		}
	}
}

/*
 * Hosts the settings grid for one computer's edited settings inside a dialog and wires the grid's
 * edit, reset and inheritance callbacks to the view model. Data is loaded once the window handle
 * exists, under a wait dialog, and then handed to the grid. Apply and Reset all ask for
 * confirmation and run the view-model call under a wait dialog. When the user declines or the call
 * fails, they clear the form's DialogResult, so the result preset on the button does not close the
 * dialog.
 */
using System;
using System.Windows.Forms;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.EAMSettings;
using BranoMex.Contracts.Server.AutoMapping;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;


namespace FenlaVio.Screens.ClientSettings.ViewEditResetSettings
{
    public partial class EditedSettingsScreen : Screen
    {
        private readonly EditedSettingsViewModel _viewModel;
        private readonly PlainSettingsControl _settingsControl;

        public EditedSettingsScreen(ScreenController screenController, EditedSettingsViewModel viewModel) : base(screenController.GuiContext, screenController)
        {
            InitializeComponent();

            _viewModel = viewModel;

            // The control gets this screen's handlers instead of the view model, so exceptions
            // from edits and resets are logged here and never reach the grid.
            _settingsControl = new PlainSettingsControl(ScreenController, SetNewSettings, ResetSettings, InheritedSettings);

            pcSettingsControl.Controls.Add(_settingsControl);
            _settingsControl.Dock = DockStyle.Fill;

            IsResizable = true;
            this.SetBestSize(750, 700);
        }

        protected override void LoadLanguage()
        {
            base.LoadLanguage();
            btnClose.Text = GuiContext.Tools.GetString(FenlaVio.Localization.EditedSettingsScreen.Close);
            btnApply.Text = GuiContext.Tools.GetString(FenlaVio.Localization.EditedSettingsScreen.Apply);
            btnResetAll.Text = GuiContext.Tools.GetString(FenlaVio.Localization.EditedSettingsScreen.ResetAll);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            var dataLoaded = true;
            WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait, p =>
            {
                try
                {
                    var settingsDataEntry = _viewModel.LoadData();
                    // SetSource goes through Invoke, so the grid is updated on the thread that
                    // owns it even if the wait dialog runs the lambda elsewhere.
                    _settingsControl.Invoke(new MethodInvoker(() => { _settingsControl.SetSource(settingsDataEntry); }));

                }
                catch
                {
                    // The flag is set before rethrowing. If WaitDialog.Show returns after the
                    // failure, the hosting form is then closed instead of showing an empty grid.
                    dataLoaded = false;
                    throw;
                }
            }, GuiContext);

            if (!dataLoaded) this.FindForm()?.Close();

        }


        private void ResetSettings(string propertyName)
        {
            // If the reset or the value lookup throws, the exception is only logged and the grid
            // row keeps the value it had.
            try
            {
                var reseted = _viewModel.ResetSettings(propertyName);

                var value = reseted.GetValueByComplexPropertyName(propertyName); //nove value odesilame do gridu v PlainSettingsControl
                _settingsControl.SetRowValue(value);

            }
            catch (Exception ex)
            {
                GuiContext.Tools.LogException(ex);
            }
        }

        private void SetNewSettings(string propertyName, object newValue)
        {
            // A failure is only logged, so the grid keeps showing the edited value even though the
            // view model may not hold it.
            try { 
           _viewModel.SetNewSettings(propertyName,newValue);
            } catch (Exception ex)
            {
                GuiContext.Tools.LogException(ex);
            }
        }

        private bool InheritedSettings(string propertyName)
        {
            // There is no try here, so an exception from the view model goes back to whatever grid
            // code asked.
            var isInherited = _viewModel.InheritedSettings(propertyName);
            return isInherited;
        }
        
        private void ResetAll_Click(object sender, EventArgs e)
        {
            if (GuiContext.AskUserAction(this, FenlaVio.Localization.EditedSettingsScreen.ResetQuestion, FenlaVio.Localization.EditedSettingsScreen.ResetCaption, GuiContext.EAMName))
            {
                EAMSettingsResult result = null;
                WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait, p =>
                {
                    result = _viewModel.ResetAll();
                }, GuiContext);

                // Any result but -1 counts as success and lets the Abort result close the dialog;
                // a missing result keeps the dialog open.
                if (result != null && result.Result != -1)
                {
                    GuiContext.ShowInfo(FenlaVio.Localization.EditedSettingsScreen.ResetAllSettingsSuccessfully, this, GuiContext.EAMName);
                    return;
                }
            }
            // Reached when the user declines or the reset did not succeed. Clearing DialogResult
            // keeps the button's Abort result from closing the dialog.
            PreventFromClose();
        }

        private void Apply_Click(object sender, EventArgs e)
        {
            if (GuiContext.AskUserAction(this, FenlaVio.Localization.EditedSettingsScreen.ApplyQuestion, FenlaVio.Localization.EditedSettingsScreen.ApplyCaption, GuiContext.EAMName))
            {
                EAMSettingsResult result = null;
                WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait, p =>
                {
                    result = _viewModel.Apply();
                }, GuiContext);

                // Only a result of exactly 0 counts as success, which is stricter than Reset all.
                // A null result or any other code keeps the dialog open.
                if (result?.Result == 0)
                {
                    GuiContext.ShowInfo(FenlaVio.Localization.EditedSettingsScreen.AppliedSuccessfully, this, GuiContext.EAMName);
                    return;
                }
            }
            PreventFromClose();
        }

        private void PreventFromClose()
        {
            // When the screen is not hosted in a form there is nothing to keep open, so nothing is
            // done.
            var f = FindForm();
            if(f!=null)
                f.DialogResult = DialogResult.None;
        }
    }
}

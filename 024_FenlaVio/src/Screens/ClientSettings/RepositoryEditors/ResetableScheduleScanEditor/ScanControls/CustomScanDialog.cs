/*
 * Shows a modal dialog for editing one set of custom scan parameters: a list of folders, a row of
 * scan option check boxes, and a file extension filter. The constructor wraps the passed
 * parameters in a CustomScanViewModel, which holds all edit state for the life of the dialog.
 * OnLoad localizes the captions and then binds the controls to the view model's properties by
 * name. Button, hyperlink and key handlers forward to view model methods. After the dialog closes,
 * the caller reads the edited values through GetCustomScanParameters.
 */
#region

using System;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Contracts;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Screens.Model;
using FenlaVio.Extensions;

#endregion

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    internal sealed partial class CustomScanDialog : BaseFormDialog
    {
        #region Fields

        private readonly IApplicationTools _tools;
        private readonly IGuiContext _context;
        /// <summary>
        /// Shared by every handler; the controls read and write its properties through bindings,
        /// and it is also handed the path editor and validation provider so it can act on them
        /// itself.
        /// </summary>
        private readonly CustomScanViewModel customScanViewModel;

        #endregion

        #region Construction

        public CustomScanDialog(IGuiContext context, CustomScanParameters customScanParameters)
        {
            // Must run first, because beScanPath and dxValidationProvider are created here and
            // would still be null when passed to the view model on the next lines.
            InitializeComponent();
            _context = context;
            _tools = context.Tools;
            customScanViewModel = new CustomScanViewModel(_context, customScanParameters,beScanPath,dxValidationProvider);
            var scanFolderErrorRule = new PathValidationRule
            {
                ErrorText = _tools.GetString(Localization.CustomScanScreen.SelectFolderScanError),
                ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical
            };
            // The rule is registered with error type Critical, and its error text comes from the
            // localization table.
            dxValidationProvider.SetValidationRule(beScanPath, scanFolderErrorRule);
        }

        #endregion

        #region Load language strings

        private void LoadLanguage()
        {
            // Overwrites the English captions set in InitializeComponent; OnLoad calls it before
            // any binding is added.
            SetTextTitle(_tools.GetString(Localization.CustomScanScreen.Title));
            bOk.Text = _tools.GetString(Localization.Common.Ok);
            bCancel.Text = _tools.GetString(Localization.Common.Cancel);
            bAddPath.Text = _tools.GetString(Localization.CustomScanScreen.AddFolder);
            bRemovePath.Text = _tools.GetString(Localization.CustomScanScreen.RemoveFolder);
            cheActiveRootkits.Text = _tools.GetString(Localization.CustomScanScreen.ActiveRootkits);
            cheActiveMalware.Text = _tools.GetString(Localization.CustomScanScreen.ActiveMalware);
            cheMalwareTraces.Text = _tools.GetString(Localization.CustomScanScreen.MalwareTraces);
            bSaveSettings.Text = _tools.GetString(Localization.CustomScanScreen.SaveSettings);
            bLoadSettings.Text = _tools.GetString(Localization.CustomScanScreen.LoadSettings);
            chePups.Text = _tools.GetString(Localization.CustomScanScreen.DetectPups);
            cheArchives.Text = _tools.GetString(Localization.CustomScanScreen.ScanCompressedArchives);
            cheScanMailArchives.Text = _tools.GetString(Localization.CustomScanScreen.ScanMailArchives);
            cheNtfsStreams.Text = _tools.GetString(Localization.CustomScanScreen.ScanNtfsStreams);
            cheExtFilter.Text = _tools.GetString(Localization.CustomScanScreen.UseExtFilter);
            lblConfigureExtFilter.Text = _tools.GetString(Localization.CustomScanScreen.ConfigureFileFilter);
            cheDirectDiskAccess.Text = _tools.GetString(Localization.CustomScanScreen.UseDirectDiskAccess);
            lcScanSettings.Text = _tools.GetString(Localization.CustomScanScreen.ScanSettings);
            lcScanObjects.Text = _tools.GetString(Localization.CustomScanScreen.ScanObjects);
        }
        #endregion
        #region Add data binding
        /// <summary>
        /// Binds the editor's Checked state to the named view model property. The name is a plain
        /// string, so the compiler does not check that it matches a real property.
        /// </summary>
        private void AddDataBindingsForCheckEdit(IBindableComponent checkEdit, string propertyName)
        {
            checkEdit.AddDataBindings("Checked", customScanViewModel, propertyName);
        }
        #endregion
        #region Event handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadLanguage();
            // Bindings are added only after base.OnLoad and localization, so controls take their
            // first values from the view model when the form loads, not in the constructor.
            AddDataBindingsForCheckEdit(cheActiveRootkits, "ScanActiveRootkits");
            AddDataBindingsForCheckEdit(cheActiveMalware, "ScanActiveMalware");
            AddDataBindingsForCheckEdit(cheMalwareTraces, "ScanMalwareTraces");
            AddDataBindingsForCheckEdit(chePups, "DetectPUPs");
            AddDataBindingsForCheckEdit(cheArchives, "ScanCompressedArchives");
            AddDataBindingsForCheckEdit(cheScanMailArchives, "ScanMailArchives");
            AddDataBindingsForCheckEdit(cheNtfsStreams, "ScanNtfsDateStreams");
            AddDataBindingsForCheckEdit(cheExtFilter, "UseFileExtensionFilter");
            AddDataBindingsForCheckEdit(cheDirectDiskAccess, "UseDirectDiskAccess");
            // The list shows the view model's ScanPaths, and the Remove button's Enabled state
            // follows RemoveButtonEnabled.
            lbScanFolders.AddDataBindings("DataSource", customScanViewModel, "ScanPaths") ;
            bRemovePath.AddDataBindings("Enabled", customScanViewModel, "RemoveButtonEnabled");
            beScanPath.AddDataBindings("Text", customScanViewModel, "ScanPath");
        }

        private void FolderPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            customScanViewModel.BrowseScanPath();
        }
        private void AddFolder_Click(object sender, EventArgs e)
        {
            customScanViewModel.ProceesAddScanPath();
        }

        private void RemoveFolder_Click(object sender, EventArgs e)
        {
            // The list allows extended multi-selection, so several paths can arrive at once;
            // ToList copies them into a new list before the view model is called.
            customScanViewModel.RemoveScanPaths(lbScanFolders.SelectedItems.Cast<string>().ToList());
        }

        private void SaveSettings_Click(object sender, EventArgs e)
        {
            customScanViewModel.SaveSettings();
        }

        private void LoadSettings_Click(object sender, EventArgs e)
        {
            customScanViewModel.LoadSettings();
        }

        /// <summary>
        /// Builds a temporary filter from the view model's current settings and shows it in a
        /// nested OK/Cancel dialog. Only the OK result writes the edited filter back, and the
        /// screen and its dialog are disposed either way.
        /// </summary>
        private void ConfigureExtFilter_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // UseIncludedExtensions picks the filter mode: true means Include and false means
            // Exclude. Both extension lists are passed either way.
            var tempfilter = new BranoMex.Interop.Scan.ScanFileExtensionFilter
            {
                ActiveFilter =
                    customScanViewModel.UseIncludedExtensions
                        ? BranoMex.Interop.Scan.ScanFileExtenstionFilterType.Specified
                        : BranoMex.Interop.Scan.ScanFileExtenstionFilterType.Except,
                SpecifiedExtensions = customScanViewModel.IncludedExtensions,
                ExceptExtensions = customScanViewModel.ExcludedExtensions
            };
            
            using (var scanFileExtensionScreen = new ScanFileExtensionScreen(_context, tempfilter))
            {
                using (var dlg = new OkCancelUserControlDialog(scanFileExtensionScreen,
                    _context,
                    Localization.ScanFileExtScreen.Title))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        //make sure we do not call this code if filter was not applied (clicked cancel after enter extensions)
                        customScanViewModel.SetupScanFileFilter(scanFileExtensionScreen.GetScanFileExtensionFilter());
                    }
                }
            }
        }

        private void AddingPath_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's own OnKeyDown runs first, then the key is handled for the path editor.
            OnKeyDown(e);

            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Enter adds whatever is currently typed in the editor, which can differ from
                    // the bound ScanPath if the binding has not pushed the text yet.
                    customScanViewModel.AddScanPath(beScanPath.Text);
                    break;

                case Keys.Escape:
                    // Escape removes the validation error before the text is cleared, so the error
                    // icon does not stay on an empty editor.
                    dxValidationProvider.RemoveControlError(beScanPath);
                    customScanViewModel.ClearScanPath();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Intended for the caller after the dialog closes; it returns whatever the view model
        /// holds at that moment, whatever result the dialog closed with.
        /// </summary>
        public CustomScanParameters GetCustomScanParameters()
        {
            return customScanViewModel.GetCustomScanParameters();
        }

        #endregion

        #region Dialog buttons

        private void BOkClick(object sender, EventArgs e)
        {
            // The designer assigns DialogResult.OK to bOk; this handler itself only closes the
            // form.
            Close();
        }

        private void BCancelClick(object sender, EventArgs e)
        {
            // The designer assigns DialogResult.Cancel to bCancel and makes it the form's
            // CancelButton; this handler only closes the form.
            Close();
        }

        #endregion
    }
}

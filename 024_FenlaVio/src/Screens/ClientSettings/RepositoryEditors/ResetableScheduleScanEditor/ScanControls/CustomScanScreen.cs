/*
 * Edits one CustomScanParameters object handed in by the caller. Scan folders sit in a list box
 * and the scan flags in check boxes, while the extension filter settings live only on that object.
 * On load, a path validation rule is attached to the folder text box and the controls are filled
 * from the object; Save later copies the control state back onto the same object. A folder is
 * added by typing a path or picking one in a folder browser, and it must pass validation and not
 * already be in the list. Settings can also be written to and read from XML files, and all three
 * dialogs start in one shared, remembered folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using BranoMex.Common.Utility;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Interop.Scan;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    partial class CustomScanScreen : XtraUserControl, ISaveUserControl
    {
        /// <summary>
        /// A value passes only when it is a non-blank string that
        /// FileSystemUtility.IsValidAbsolutePath accepts.
        /// </summary>
        public class PathValidationRule : ValidationRule
        {
            public override bool Validate(Control control, object value)
            {
                // A value that is not a string becomes null here and fails the same way a blank
                // entry does.
                var path = value as string;

                // Starts out invalid, so null, empty and whitespace-only input all fail and show
                // the same error text.
                var result = false;
                if (!string.IsNullOrWhiteSpace(path))
                {
                    // string.IsNullOrEmtpy path is not valid, we want to show whether is empty or not valid
                    result = FileSystemUtility.IsValidAbsolutePath(path);
                }
                return result;
            }
        }

        #region members
        /// <summary>
        /// Supplies the localized strings and exception logging, and is passed on to the extension
        /// filter dialog.
        /// </summary>
        private readonly GuiContext _context;
        /// <summary>
        /// The caller holds the same object. Save, the filter dialog and loading from file all
        /// write into it, so the caller sees their changes through this reference.
        /// </summary>
        private readonly CustomScanParameters _customScanParameters;
        /// <summary>
        /// Starting folder for the save, load and folder-browser dialogs. Each confirmed choice
        /// replaces it, so the next dialog opens where the last one ended, beginning at the
        /// desktop.
        /// </summary>
        private string _previousFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        #endregion

        #region Constructor

        public CustomScanScreen(GuiContext context, CustomScanParameters customScanParameters)
        {
            _customScanParameters = customScanParameters;
            _context = context;
            
            InitializeComponent();
            
            // The list is still empty here, so the remove button starts disabled until OnLoad
            // fills the list.
            EnableDisableRemoveButton();
        }

        /// <summary>
        /// Attaches the validation rule and fills the controls. Both steps are skipped in design
        /// mode because they read _context and the parameters.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //Workaround to prevent opening DesignTime designer
            if (DesignMode)
                return;

            // The error text is looked up once, at load. The Critical type is what makes the text
            // box count as invalid in the add handler.
            var pathValidationRule = new PathValidationRule { 
                ErrorText = _context.Tools.GetString(Localization.CustomScanScreen.SelectFolderScanError), 
                ErrorType = ErrorType.Critical };
            // The add handler reads this rule's result through GetInvalidControls, and pressing
            // Escape in the box clears the error it sets.
            dxValidationProvider.SetValidationRule(tbAddingPath, pathValidationRule);

            LoadCustomScanParameters(_customScanParameters);
        }

        #endregion

        #region SaveUserControl

        /// <summary>
        /// Replaces the folder list and sets every check box from the given parameters. The
        /// extension lists have no control and stay on the parameters object. Called from OnLoad
        /// and again after a file is loaded.
        /// </summary>
        private void LoadCustomScanParameters(CustomScanParameters savedCustomScanSettings)
        {
            // Clearing first means a reload replaces the previous folders instead of adding to
            // them; a null path list leaves the list empty.
            lbScanFolders.Items.Clear();
            if (savedCustomScanSettings.ScanPaths != null)
                lbScanFolders.Items.AddRange(savedCustomScanSettings.ScanPaths.ToArray());

            cheActiveRootkits.Checked = savedCustomScanSettings.ScanActiveRootkits;
            cheActiveMalware.Checked = savedCustomScanSettings.ScanActiveMalware;
            cheMalwareTraces.Checked = savedCustomScanSettings.ScanMalwareTraces;
            chePups.Checked = savedCustomScanSettings.DetectPups;
            cheArchives.Checked = savedCustomScanSettings.ScanCompressedArchives;
            cheNtfsStreams.Checked = savedCustomScanSettings.ScanNtfsDateStreams;
            cheExtFilter.Checked = savedCustomScanSettings.UseFileExtensionFilter;
            cheDirectDiskAccess.Checked = savedCustomScanSettings.UseDirectDiskAccess;

            // Runs after the list is filled, so the remove button is enabled exactly when folders
            // were loaded.
            EnableDisableRemoveButton();
            LoadLanguage();
        }

        /// <summary>
        /// Replaces the designer texts with strings from _context. It runs on every
        /// LoadCustomScanParameters call, so the texts are reapplied after each file load.
        /// </summary>
        private void LoadLanguage()
        {
            bAddPath.Text = _context.Tools.GetString(Localization.CustomScanScreen.AddFolder);
            bRemovePath.Text = _context.Tools.GetString(Localization.CustomScanScreen.RemoveFolder);
            gcScanObjects.Text = _context.Tools.GetString(Localization.CustomScanScreen.ScanObjects);
            cheActiveRootkits.Text = _context.Tools.GetString(Localization.CustomScanScreen.ActiveRootkits);
            cheActiveMalware.Text = _context.Tools.GetString(Localization.CustomScanScreen.ActiveMalware);
            cheMalwareTraces.Text = _context.Tools.GetString(Localization.CustomScanScreen.MalwareTraces);
            bSaveSettings.Text = _context.Tools.GetString(Localization.CustomScanScreen.SaveSettings);
            bLoadSettings.Text = _context.Tools.GetString(Localization.CustomScanScreen.LoadSettings);
            gcScanSettings.Text = _context.Tools.GetString(Localization.CustomScanScreen.ScanSettings);
            chePups.Text = _context.Tools.GetString(Localization.CustomScanScreen.DetectPups);
            cheArchives.Text = _context.Tools.GetString(Localization.CustomScanScreen.ScanCompressedArchives);
            this.cheNtfsStreams.Text = _context.Tools.GetString(Localization.CustomScanScreen.ScanNtfsStreams);
            cheExtFilter.Text = _context.Tools.GetString(Localization.CustomScanScreen.UseExtFilter);
            _lblConfigureExtFilter.Text = _context.Tools.GetString(Localization.CustomScanScreen.ConfigureFileFilter);
            cheDirectDiskAccess.Text = _context.Tools.GetString(Localization.CustomScanScreen.UseDirectDiskAccess);
            lcScanSettings.Text = _context.Tools.GetString(Localization.CustomScanScreen.ScanSettings);
            lcScanObjects.Text = _context.Tools.GetString(Localization.CustomScanScreen.ScanObjects);
            cheExtFilter.Properties.Caption = _context.Tools.GetString(Localization.CustomScanScreen.UseExtFilter);
            chePups.Properties.Caption = _context.Tools.GetString(Localization.CustomScanScreen.DetectPups);
            cheArchives.Properties.Caption = _context.Tools.GetString(Localization.CustomScanScreen.ScanCompressedArchives);
            cheNtfsStreams.Properties.Caption = _context.Tools.GetString(Localization.CustomScanScreen.ScanNtfsStreams);
            cheMalwareTraces.Properties.Caption = _context.Tools.GetString(Localization.CustomScanScreen.MalwareTraces);
            cheActiveMalware.Properties.Caption = _context.Tools.GetString(Localization.CustomScanScreen.ActiveMalware);
            cheActiveRootkits.Properties.Caption = _context.Tools.GetString(Localization.CustomScanScreen.ActiveRootkits);
        }

        /// <summary>
        /// Builds a new CustomScanParameters from the control state. The three extension fields
        /// come from _customScanParameters because no control holds them. For example, after the
        /// filter dialog is closed with OK, its new lists appear in this snapshot.
        /// </summary>
        private ScanParameters GetScanSettings()
        {
            var customScanParameters = new CustomScanParameters
            {
                ScanPaths = lbScanFolders.Items.OfType<string>().ToList(),

                ScanActiveRootkits = cheActiveRootkits.Checked,
                ScanActiveMalware = cheActiveMalware.Checked,
                ScanMalwareTraces = cheMalwareTraces.Checked,

                DetectPups = chePups.Checked,
                ScanCompressedArchives = cheArchives.Checked,
                ScanNtfsDateStreams = cheNtfsStreams.Checked,
                UseDirectDiskAccess = cheDirectDiskAccess.Checked,
                UseFileExtensionFilter = cheExtFilter.Checked,

                UseIncludedExtensions = _customScanParameters.UseIncludedExtensions,
                IncludedExtensions = _customScanParameters.IncludedExtensions,
                ExcludedExtensions = _customScanParameters.ExcludedExtensions
            };

            return customScanParameters;
        }

        /// <summary>
        /// With an empty text box, the folder browser opens first; cancelling it adds nothing and
        /// leaves the box empty. A typed or chosen path then goes through validation and the
        /// duplicate check.
        /// </summary>
        private void _sBtnAddFolder_Click(object sender, System.EventArgs e)
        {
            // If user doesn't write the path to the textbox show folder browser
            if (string.IsNullOrWhiteSpace(tbAddingPath.Text))
            {
                var userFolderPath = GetUserFolder();
                if (!string.IsNullOrWhiteSpace(userFolderPath))
                {
                    tbAddingPath.Text = userFolderPath;
                }
                else
                {
                    return;
                }
            }

            // Validate path
            tbAddingPath.DoValidate();

            // DoValidate records its result in the provider. An invalid path stays in the box with
            // its error shown and is not added.
            if(dxValidationProvider.GetInvalidControls().Contains(tbAddingPath))
            {
                // Validation failed, invalid path
                return;
            }

            // Uses exact, case-sensitive string equality, so "C:\Data" and "C:\data" both get
            // added.
            bool exists = false;
            for (int i = 0; i < lbScanFolders.Items.Count; i++)
            {
                if (lbScanFolders.Items[i].Equals(tbAddingPath.Text))
                {
                    exists = true;
                }
            }

            if (!tbAddingPath.Text.Equals("") && !exists)
            {
                // The text box keeps the added path; it is not cleared.
                lbScanFolders.Items.Add(tbAddingPath.Text);
            }

            EnableDisableRemoveButton();
        }

        private void _sBtnRemoveFolder_Click(object sender, System.EventArgs e)
        {
            // Removing the last folder disables the button through the refresh below.
            lbScanFolders.Items.Remove(lbScanFolders.SelectedItem);
            EnableDisableRemoveButton();
        }

        private void EnableDisableRemoveButton()
        {
            // Depends only on the item count, not on whether an item is selected.
            bRemovePath.Enabled = lbScanFolders.Items.Count != 0;
        }

        // Open Scan File Extension Filter dialog
        private void _lblConfigure_Click(object sender, EventArgs e)
        {
            // The dialog edits this filter object. Its values reach _customScanParameters only on
            // OK, so Cancel leaves the parameters unchanged.
            ScanFileExtensionFilter filter = new ScanFileExtensionFilter();

            // True maps to Specified and false to Except; the OK branch maps the choice back the
            // same way.
            filter.ActiveFilter = _customScanParameters.UseIncludedExtensions ? ScanFileExtenstionFilterType.Specified : ScanFileExtenstionFilterType.Except;
            filter.SpecifiedExtensions = _customScanParameters.IncludedExtensions;
            filter.ExceptExtensions = _customScanParameters.ExcludedExtensions;

            // The screen and the dialog are both disposed when the block ends.
            using (var scanFileExtScreen = new ScanFileExtensionScreen(_context, filter))
            using (var dialog = new OkCancelUserControlDialog(scanFileExtScreen, _context, Localization.ScanFileExtScreen.Title))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _customScanParameters.ExcludedExtensions = filter.ExceptExtensions;
                    _customScanParameters.IncludedExtensions = filter.SpecifiedExtensions;
                    _customScanParameters.UseIncludedExtensions = filter.ActiveFilter == ScanFileExtenstionFilterType.Specified;
                }
            }
        }

        /// <summary>
        /// Writes the current control state to the chosen file as XML; the shared parameters object
        /// is not changed. Write errors are logged rather than shown to the user.
        /// </summary>
        private void bSaveSettings_Click(object sender, System.EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = _context.Tools.GetString(Localization.CustomScanScreen.SaveSettingTitle);
                saveFileDialog.Filter = _context.Tools.GetString(Localization.CustomScanScreen.SettingFilter);
                saveFileDialog.InitialDirectory = _previousFolder;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var fileName = saveFileDialog.FileName;
                    // Remembered as soon as a file is chosen, even if the write fails.
                    _previousFolder = Path.GetDirectoryName(fileName);

                    try
                    {
                        // Includes the extension settings taken from _customScanParameters, so the
                        // file holds the full parameter set.
                        var scanSettings = GetScanSettings();
                        using (var writer = new StreamWriter(fileName))
                        {
                            writer.Write(scanSettings.ToXmlString());
                        }
                    }
                    catch (Exception exception)
                    {
                        _context.TryLogException(exception);
                    }
                }
            }
        }

        /// <summary>
        /// Reads an XML file, fills the controls and copies the extension settings into the shared
        /// object; the other fields reach that object only on Save.
        /// </summary>
        private void bLoadSettings_Click(object sender, System.EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = _context.Tools.GetString(Localization.CustomScanScreen.LoadSettingsTitle);
                openFileDialog.Filter = _context.Tools.GetString(Localization.CustomScanScreen.SettingFilter);
                openFileDialog.InitialDirectory = _previousFolder;
                openFileDialog.Multiselect = false;
                openFileDialog.ValidateNames = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var fileName = openFileDialog.FileName;
                    _previousFolder = Path.GetDirectoryName(fileName);

                    if (File.Exists(fileName))
                    {
                        try
                        {
                            lbScanFolders.Items.Clear();
                            var readText = File.ReadAllText(fileName);
                            // FromXml returns the base ScanParameters type, and the next line
                            // treats the result as CustomScanParameters.
                            var scanSettings = ScanParameters.FromXml(readText);

                            var loadedSettings = scanSettings as CustomScanParameters;
                            LoadCustomScanParameters(loadedSettings);
                            // The folders and check boxes already show the loaded values. The
                            // extension settings have no control, so they are copied onto the
                            // shared object here directly.
                            _customScanParameters.UseIncludedExtensions = loadedSettings.UseIncludedExtensions;
                            _customScanParameters.IncludedExtensions = loadedSettings.IncludedExtensions;
                            _customScanParameters.ExcludedExtensions = loadedSettings.ExcludedExtensions;
                        }
                        catch (Exception exception)
                        {
                            // Any failure while reading, parsing or applying the file is logged,
                            // and no message is shown.
                            _context.TryLogException(exception);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the chosen folder, or null on cancel; the add handler treats a null or blank
        /// result as nothing to add.
        /// </summary>
        private string GetUserFolder()
        {
            string path = null;

            using (var dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = _previousFolder;
                dlg.ShowNewFolderButton = true;
                dlg.Description = _context.Tools.GetString(Localization.CustomScanScreen.UserDirectoryDialogTitle);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The remembered folder changes only when the user confirms with OK.
                    _previousFolder = path = dlg.SelectedPath;
                }
            }

            return path;
        }

        /// <summary>
        /// Passes the key on to the control's own KeyDown handling. Escape clears both the error
        /// mark and the typed text.
        /// </summary>
        private void tbAddingPath_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                dxValidationProvider.RemoveControlError(sender as TextEdit);
                tbAddingPath.Text = string.Empty;
            }
        }

        /// <summary>
        /// Copies every field of a fresh snapshot onto the shared object, so the caller's reference
        /// sees the edits. The extension fields are written back with the values they already held.
        /// Always returns true.
        /// </summary>
        public bool Save()
        {
            // The cast holds because GetScanSettings always builds a CustomScanParameters.
            var scanParameters = (CustomScanParameters)GetScanSettings();
            _customScanParameters.DetectPups = scanParameters.DetectPups;
            _customScanParameters.ExcludedExtensions = scanParameters.ExcludedExtensions;
            _customScanParameters.IncludedExtensions = scanParameters.IncludedExtensions;
            _customScanParameters.ScanActiveRootkits = scanParameters.ScanActiveRootkits;
            _customScanParameters.ScanActiveMalware = scanParameters.ScanActiveMalware;
            _customScanParameters.ScanCompressedArchives = scanParameters.ScanCompressedArchives;
            _customScanParameters.ScanMalwareTraces = scanParameters.ScanMalwareTraces;
            _customScanParameters.ScanNtfsDateStreams = scanParameters.ScanNtfsDateStreams;
            _customScanParameters.ScanPaths = scanParameters.ScanPaths;
            _customScanParameters.UseDirectDiskAccess = scanParameters.UseDirectDiskAccess;
            _customScanParameters.UseFileExtensionFilter = scanParameters.UseFileExtensionFilter;
            _customScanParameters.UseIncludedExtensions = scanParameters.UseIncludedExtensions;

            return true;
        }

        #endregion

        #region Protected

        /// <summary>
        /// Disposes the container that owns the tool tip controller and the validation provider,
        /// then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

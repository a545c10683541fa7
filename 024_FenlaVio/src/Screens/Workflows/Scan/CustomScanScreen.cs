/*
 * Edits the settings of a custom scan: a list of absolute folder paths plus eight check boxes for
 * scan options. On load it attaches a critical validation rule to the path text box and fills the
 * controls from the stored custom scan parameters. LoadCustomScanParameters moves a
 * CustomScanParameters object into the controls, and GetScanSettings reads them back while adding
 * the stored file extension filter. Save persists that result through ApplicationScanSettings, and
 * the save and load buttons write it to, or read it from, an XML file the user picks. The
 * _previousFolder field is shared by the three file and folder dialogs, so each one opens where
 * the last one ended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Controls;
using FenlaVio.Dialogs;
using FenlaVio.Dialogs.Classes;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using BranoMex.Common.Utility;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Interop.Scan;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using IO = System.IO;

namespace FenlaVio.Screens.Workflows.Scan
{
    internal class CustomScanScreen : SaveScreen
    {
        #region Nested Classes
        /// <summary>
        /// Passes only for a string that is not null or blank and that
        /// FileSystemUtility.IsValidAbsolutePath accepts; every other value fails.
        /// </summary>
        public class PathValidationRule : ValidationRule
        {
            public override bool Validate(Control control, object value)
            {
                // A value that is not a string becomes null here and then fails the blank check.
                var path = value as string;
                var result = false;

                if (!string.IsNullOrWhiteSpace(path))
                {
                    result = FileSystemUtility.IsValidAbsolutePath(path);
                }
                return result;
            }
        }
        #endregion
        #region Public Methods

        public CustomScanScreen(Context.GuiContext context) : base(context)
        {
            InitializeComponent();
            // The list is still empty at this point, so the remove button starts disabled.
            EnableDisableRemoveButton();
        }

        #endregion

        #region Events Handling

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer the screen skips the validation rule and the settings lookup, which
            // need the runtime GuiContext.
            if (DesignMode)
                return;
            //Force user to insert valid path to folder for scan
            var pathValidationRule = new PathValidationRule()
            {
                ErrorText = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.SelectFolderScanError),
                ErrorType = ErrorType.Critical
            };
            // The add handler checks this rule explicitly through DoValidate and then asks the
            // provider for the invalid controls.
            dxValidationProvider.SetValidationRule(tbAddingPath, pathValidationRule);

            var savedCustomScanSettings = ApplicationScanSettings.GetCustomScanParameters(GuiContext);
            LoadCustomScanParameters(savedCustomScanSettings);
        }

        /// <summary>
        /// Appends paths to the list rather than replacing them, so the load handler clears the
        /// list before calling this. A null ScanPaths leaves the list as it is, and a null argument
        /// throws on the first property access.
        /// </summary>
        private void LoadCustomScanParameters(CustomScanParameters savedCustomScanSettings)
        {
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
            // The number of items may have changed, so the remove button state is recomputed.
            EnableDisableRemoveButton();
        }

        /// <summary>
        /// Replaces the English captions set in InitializeComponent with localized strings.
        /// </summary>
        protected override void LoadLanguage()
        {
            bAddPath.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.AddFolder);
            bRemovePath.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.RemoveFolder);
            gcScanObjects.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.ScanObjects);
            cheActiveRootkits.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.ActiveRootkits);
            cheActiveMalware.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.ActiveMalware);
            cheMalwareTraces.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.MalwareTraces);
            bSaveSettings.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.SaveSettings);
            bLoadSettings.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.LoadSettings);
            gcScanSettings.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.ScanSettings);
            chePups.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.DetectPups);
            cheArchives.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.ScanCompressedArchives);
            cheNtfsStreams.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.ScanNtfsStreams);
            cheExtFilter.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.UseExtFilter);
            _lblConfigureExtFilter.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.ConfigureFileFilter);
            cheDirectDiskAccess.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.UseDirectDiskAccess);
            lcScanSettings.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.ScanSettings);
            lcScanObjects.Text = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.ScanObjects);

        }
        /// <summary>
        /// Builds a CustomScanParameters object and returns it as ScanParameters, so callers cast
        /// it back. The extension lists are not edited on this screen; they are read from the
        /// stored application filter each time, so changes made in the configure dialog show up at
        /// the next call.
        /// </summary>
        private ScanParameters GetScanSettings()
        {
            var result = new CustomScanParameters()
            {
                ScanPaths = lbScanFolders.Items.OfType<string>().ToList(),
                ScanActiveRootkits = cheActiveRootkits.Checked,
                ScanActiveMalware = cheActiveMalware.Checked,
                ScanMalwareTraces = cheMalwareTraces.Checked,
                DetectPups = chePups.Checked,
                ScanCompressedArchives = cheArchives.Checked,
                ScanNtfsDateStreams = cheNtfsStreams.Checked,
                UseFileExtensionFilter = cheExtFilter.Checked,
                UseDirectDiskAccess = cheDirectDiskAccess.Checked
            };

            var settings = ApplicationScanSettings.GetScanFileExtensionFilter(GuiContext);

            result.IncludedExtensions = settings.SpecifiedExtensions;
            result.ExcludedExtensions = settings.ExceptExtensions;
            // True only when the active filter is Specified; any other filter type gives false.
            result.UseIncludedExtensions = settings.ActiveFilter == ScanFileExtenstionFilterType.Specified;

            return result;
        }

        public override Control FirstControl
        {
            // Reports the extension filter check box to the base class as the screen's first
            // control.
            get { return cheExtFilter; }
        }


        /// <summary>
        /// When the text box is blank, the folder browser supplies the path, and cancelling it ends
        /// the handler. The path is then validated and added only if it is not already listed. The
        /// duplicate check uses exact string equality, so "C:\Data" and "c:\data" are both added.
        /// </summary>
        private void _sBtnAddFolder_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbAddingPath.Text))
            {
                var newPath = GetUserFolder();

                if (!string.IsNullOrWhiteSpace(newPath))
                {
                    tbAddingPath.Text = newPath;
                }
                else
                {
                    return;
                }
            }

            // The text box has CausesValidation set to false, so the rule is run explicitly here
            // before the invalid controls are checked.
            tbAddingPath.DoValidate();

            //Do not force corresponding errors in tbAddingPath to be shown, because we already catched invalid path with the dxValidationProvider
            if (dxValidationProvider.GetInvalidControls().Contains(tbAddingPath))
            {
                return;
            }

            bool alreadyAdded = false;
            // The loop keeps running after a match; the flag only ever changes from false to true.
            for (int i = 0; i < lbScanFolders.Items.Count; i++)
            {
                if (lbScanFolders.Items[i].Equals(tbAddingPath.Text))
                {
                    alreadyAdded = true;
                }
            }

            if (!tbAddingPath.Text.Equals("") && alreadyAdded == false)
            {
                lbScanFolders.Items.Add(tbAddingPath.Text);
            }

            EnableDisableRemoveButton();
        }

        private void _sBtnRemoveFolder_Click(object sender, EventArgs e)
        {
            // Removes the selected entry. The remove button is enabled by item count, not by
            // selection.
            lbScanFolders.Items.Remove(lbScanFolders.SelectedItem);
            EnableDisableRemoveButton();
        }

        private void EnableDisableRemoveButton()
        {
            // Enabled whenever the list holds at least one path, whether or not one is selected.
            bRemovePath.Enabled = lbScanFolders.Items.Count != 0;
        }

        #endregion events handlers

        private void _lblConfigure_Click(object sender, EventArgs e)
        {
            // Opens the extension filter editor in a modal OK/Cancel dialog owned by the main
            // form. GetScanSettings reads the filter that this editor stores.
            var scanExceptionsDialog = new OkCancelDialog((context) => new ScanFileExtensionScreen(context), GuiContext, ScanFileExtScreen.Title);
            scanExceptionsDialog.SetHeightWidth(450, 550);
            scanExceptionsDialog.ShowDialog(GuiContext.Form);
        }

        #region Load - Save

        //Save settings as xml file
        private void bSaveSettings_Click(object sender, EventArgs e)
        {
            // The dialog starts in _previousFolder, and the folder of the chosen file becomes the
            // new start folder even if the write then fails. Exceptions from building or writing
            // the XML are only logged.
            using (var sfd = new SaveFileDialog())
            {
                sfd.Title = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.SaveSettingTitle);
                sfd.Filter = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.SettingFilter);
                sfd.InitialDirectory = _previousFolder;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    var fileName = sfd.FileName;
                    _previousFolder = IO.Path.GetDirectoryName(fileName);
                    try
                    {
                        var scanSettings = GetScanSettings();

                        // StreamWriter with only a path overwrites an existing file.
                        using (var writer = new IO.StreamWriter(fileName))
                        {
                            writer.Write(scanSettings.ToXmlString());
                        }
                    }
                    catch (Exception ex)
                    {
                        GuiContext.TryLogException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Reads an XML settings file back into the controls. The list is cleared before the file
        /// is parsed, so when parsing throws, the list stays empty while the check boxes keep their
        /// earlier values; the exception is only logged.
        /// </summary>
        private void bLoadSettings_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Title = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.LoadSettingsTitle);
                ofd.Filter = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.SettingFilter);
                ofd.InitialDirectory = _previousFolder;
                ofd.Multiselect = false;
                ofd.ValidateNames = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    var fileName = ofd.FileName;
                    _previousFolder = (IO.Path.GetDirectoryName(fileName));
                    if (IO.File.Exists(fileName))
                    {
                        try
                        {
                            lbScanFolders.Items.Clear();
                            var xNode = IO.File.ReadAllText(fileName);
                            var options = ScanParameters.FromXml(xNode);
                            // If the parsed object is not a CustomScanParameters, this cast yields
                            // null and LoadCustomScanParameters throws into the catch below.
                            LoadCustomScanParameters(options as CustomScanParameters);
                        }
                        catch (Exception ex)
                        {
                            GuiContext.TryLogException(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts at the desktop and is updated by every confirmed save, load or folder dialog, so
        /// all three dialogs open in the folder used last.
        /// </summary>
        private string _previousFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>
        /// Returns the chosen folder, or null when the user cancels; the add handler treats null
        /// like a blank path.
        /// </summary>
        private string GetUserFolder()
        {
            string strReturn = null;

            using (var fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = _previousFolder;
                fbd.ShowNewFolderButton = true;
                fbd.Description = GuiContext.Tools.GetString(FenlaVio.Localization.CustomScanScreen.UserDirectoryDialogTitle);

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // Stores the selection both as the result and as the next start folder.
                    _previousFolder = strReturn = fbd.SelectedPath;
                }
            }
            return strReturn;
        }

        #endregion

        #region Keyboard events

        private void tbAddingPath_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key on to the screen's own key handling before the text box acts on
            // Escape.
            OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                // Escape clears both the text and any validation error icon, so the next add opens
                // the folder browser.
                dxValidationProvider.RemoveControlError(sender as TextEdit);
                tbAddingPath.Text = string.Empty;
            }
        }

        #endregion
        #region Public Methods
        public override void Save()
        {
            // The base save runs first, then the current controls are stored as the custom scan
            // parameters.
            base.Save();
            ApplicationScanSettings.SaveCustomScanParameters(GuiContext, GetScanSettings() as CustomScanParameters);
        }
        #endregion
        #region Miscellaneous
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The path text box has CausesValidation set to false, and the validation provider runs in
        /// Auto mode without validating hidden controls. The tooltip controller and the validation
        /// provider are registered with components so that Dispose releases them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pMain = new System.Windows.Forms.Panel();
            this.tbAddingPath = new DevExpress.XtraEditors.TextEdit();
            this.bSaveSettings = new FenlaVio.Controls.CustomButton();
            this.gcScanSettings = new DevExpress.XtraEditors.GroupControl();
            this.lcScanSettings = new DevExpress.XtraEditors.LabelControl();
            this._lblConfigureExtFilter = new System.Windows.Forms.Label();
            this.cheDirectDiskAccess = new DevExpress.XtraEditors.CheckEdit();
            this.cheExtFilter = new DevExpress.XtraEditors.CheckEdit();
            this.chePups = new DevExpress.XtraEditors.CheckEdit();
            this.cheArchives = new DevExpress.XtraEditors.CheckEdit();
            this.cheNtfsStreams = new DevExpress.XtraEditors.CheckEdit();
            this.bLoadSettings = new FenlaVio.Controls.CustomButton();
            this.gcScanObjects = new DevExpress.XtraEditors.GroupControl();
            this.lcScanObjects = new DevExpress.XtraEditors.LabelControl();
            this.cheMalwareTraces = new DevExpress.XtraEditors.CheckEdit();
            this.cheActiveMalware = new DevExpress.XtraEditors.CheckEdit();
            this.cheActiveRootkits = new DevExpress.XtraEditors.CheckEdit();
            this.bAddPath = new FenlaVio.Controls.CustomButton();
            this.bRemovePath = new FenlaVio.Controls.CustomButton();
            this.lbScanFolders = new DevExpress.XtraEditors.ListBoxControl();
            this._ttController = new DevExpress.Utils.ToolTipController(this.components);
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this._pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddingPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScanSettings)).BeginInit();
            this.gcScanSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheDirectDiskAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheExtFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chePups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheArchives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheNtfsStreams.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScanObjects)).BeginInit();
            this.gcScanObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheMalwareTraces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveMalware.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveRootkits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbScanFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _pMain
            // 
            this._pMain.Controls.Add(this.tbAddingPath);
            this._pMain.Controls.Add(this.bSaveSettings);
            this._pMain.Controls.Add(this.gcScanSettings);
            this._pMain.Controls.Add(this.bLoadSettings);
            this._pMain.Controls.Add(this.gcScanObjects);
            this._pMain.Controls.Add(this.bAddPath);
            this._pMain.Controls.Add(this.bRemovePath);
            this._pMain.Controls.Add(this.lbScanFolders);
            this._pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pMain.Location = new System.Drawing.Point(0, 0);
            this._pMain.Name = "_pMain";
            this._pMain.Size = new System.Drawing.Size(742, 372);
            this._pMain.TabIndex = 0;
            // 
            // tbAddingPath
            // 
            this.tbAddingPath.CausesValidation = false;
            this.tbAddingPath.Location = new System.Drawing.Point(16, 29);
            this.tbAddingPath.MinimumSize = new System.Drawing.Size(0, 34);
            this.tbAddingPath.Name = "tbAddingPath";
            this.tbAddingPath.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tbAddingPath.Properties.Appearance.Options.UseFont = true;
            this.tbAddingPath.Size = new System.Drawing.Size(353, 24);
            this.tbAddingPath.TabIndex = 48;
            this.tbAddingPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAddingPath_KeyDown);
            // 
            // bSaveSettings
            // 
            this.bSaveSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bSaveSettings.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bSaveSettings.Appearance.Options.UseFont = true;
            this.bSaveSettings.Appearance.Options.UseForeColor = true;
            this.bSaveSettings.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bSaveSettings.AppearanceDisabled.Options.UseForeColor = true;
            this.bSaveSettings.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bSaveSettings.AppearanceHovered.Options.UseForeColor = true;
            this.bSaveSettings.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bSaveSettings.AppearancePressed.Options.UseForeColor = true;
            this.bSaveSettings.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bSaveSettings.Location = new System.Drawing.Point(16, 314);
            this.bSaveSettings.MinimumSize = new System.Drawing.Size(0, 34);
            this.bSaveSettings.Name = "bSaveSettings";
            this.bSaveSettings.Size = new System.Drawing.Size(130, 34);
            this.bSaveSettings.TabIndex = 47;
            this.bSaveSettings.Text = "Save settings";
            this.bSaveSettings.Click += new System.EventHandler(this.bSaveSettings_Click);
            // 
            // gcScanSettings
            // 
            this.gcScanSettings.Appearance.BackColor = System.Drawing.Color.White;
            this.gcScanSettings.Appearance.BackColor2 = System.Drawing.Color.White;
            this.gcScanSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gcScanSettings.Appearance.Options.UseBackColor = true;
            this.gcScanSettings.Appearance.Options.UseFont = true;
            this.gcScanSettings.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.gcScanSettings.AppearanceCaption.Options.UseFont = true;
            this.gcScanSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcScanSettings.Controls.Add(this.lcScanSettings);
            this.gcScanSettings.Controls.Add(this._lblConfigureExtFilter);
            this.gcScanSettings.Controls.Add(this.cheDirectDiskAccess);
            this.gcScanSettings.Controls.Add(this.cheExtFilter);
            this.gcScanSettings.Controls.Add(this.chePups);
            this.gcScanSettings.Controls.Add(this.cheArchives);
            this.gcScanSettings.Controls.Add(this.cheNtfsStreams);
            this.gcScanSettings.Location = new System.Drawing.Point(318, 164);
            this.gcScanSettings.LookAndFeel.SkinName = "TorteTec";
            this.gcScanSettings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcScanSettings.Name = "gcScanSettings";
            this.gcScanSettings.Size = new System.Drawing.Size(405, 184);
            this.gcScanSettings.TabIndex = 47;
            this.gcScanSettings.Text = "Scan Settings";
            // 
            // lcScanSettings
            // 
            this.lcScanSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcScanSettings.Location = new System.Drawing.Point(22, 11);
            this.lcScanSettings.Name = "lcScanSettings";
            this.lcScanSettings.Size = new System.Drawing.Size(102, 23);
            this.lcScanSettings.TabIndex = 4;
            this.lcScanSettings.Text = "Scan Settings";
            // 
            // _lblConfigureExtFilter
            // 
            this._lblConfigureExtFilter.AutoSize = true;
            this._lblConfigureExtFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lblConfigureExtFilter.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Underline);
            this._lblConfigureExtFilter.Location = new System.Drawing.Point(320, 69);
            this._lblConfigureExtFilter.Name = "_lblConfigureExtFilter";
            this._lblConfigureExtFilter.Size = new System.Drawing.Size(82, 19);
            this._lblConfigureExtFilter.TabIndex = 10;
            this._lblConfigureExtFilter.Text = "[ configure ]";
            this._lblConfigureExtFilter.Click += new System.EventHandler(this._lblConfigure_Click);
            // 
            // cheDirectDiskAccess
            // 
            this.cheDirectDiskAccess.Location = new System.Drawing.Point(22, 148);
            this.cheDirectDiskAccess.Name = "cheDirectDiskAccess";
            this.cheDirectDiskAccess.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheDirectDiskAccess.Properties.Appearance.Options.UseFont = true;
            this.cheDirectDiskAccess.Properties.AutoWidth = true;
            this.cheDirectDiskAccess.Properties.Caption = "Use direct disk access";
            this.cheDirectDiskAccess.Size = new System.Drawing.Size(153, 23);
            this.cheDirectDiskAccess.TabIndex = 9;
            // 
            // cheExtFilter
            // 
            this.cheExtFilter.Location = new System.Drawing.Point(22, 121);
            this.cheExtFilter.Name = "cheExtFilter";
            this.cheExtFilter.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheExtFilter.Properties.Appearance.Options.UseFont = true;
            this.cheExtFilter.Properties.AutoWidth = true;
            this.cheExtFilter.Properties.Caption = "Use file extension filter";
            this.cheExtFilter.Size = new System.Drawing.Size(159, 23);
            this.cheExtFilter.TabIndex = 8;
            // 
            // chePups
            // 
            this.chePups.Location = new System.Drawing.Point(22, 40);
            this.chePups.Name = "chePups";
            this.chePups.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.chePups.Properties.Appearance.Options.UseFont = true;
            this.chePups.Properties.AutoWidth = true;
            this.chePups.Properties.Caption = "Detect Potentially Unwanted Programs (PUPs)";
            this.chePups.Size = new System.Drawing.Size(304, 23);
            this.chePups.TabIndex = 7;
            // 
            // cheArchives
            // 
            this.cheArchives.Location = new System.Drawing.Point(22, 67);
            this.cheArchives.Name = "cheArchives";
            this.cheArchives.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheArchives.Properties.Appearance.Options.UseFont = true;
            this.cheArchives.Properties.AutoWidth = true;
            this.cheArchives.Properties.Caption = "Scan in compressed archives (zip, rar, cab)";
            this.cheArchives.Size = new System.Drawing.Size(276, 23);
            this.cheArchives.TabIndex = 6;
            // 
            // cheNtfsStreams
            // 
            this.cheNtfsStreams.Location = new System.Drawing.Point(22, 94);
            this.cheNtfsStreams.Name = "cheNtfsStreams";
            this.cheNtfsStreams.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheNtfsStreams.Properties.Appearance.Options.UseFont = true;
            this.cheNtfsStreams.Properties.AutoWidth = true;
            this.cheNtfsStreams.Properties.Caption = "Scan in NTFS Alternate Data Streams";
            this.cheNtfsStreams.Size = new System.Drawing.Size(246, 23);
            this.cheNtfsStreams.TabIndex = 5;
            // 
            // bLoadSettings
            // 
            this.bLoadSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bLoadSettings.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bLoadSettings.Appearance.Options.UseFont = true;
            this.bLoadSettings.Appearance.Options.UseForeColor = true;
            this.bLoadSettings.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bLoadSettings.AppearanceDisabled.Options.UseForeColor = true;
            this.bLoadSettings.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bLoadSettings.AppearanceHovered.Options.UseForeColor = true;
            this.bLoadSettings.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bLoadSettings.AppearancePressed.Options.UseForeColor = true;
            this.bLoadSettings.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bLoadSettings.Location = new System.Drawing.Point(182, 314);
            this.bLoadSettings.MinimumSize = new System.Drawing.Size(0, 34);
            this.bLoadSettings.Name = "bLoadSettings";
            this.bLoadSettings.Size = new System.Drawing.Size(130, 34);
            this.bLoadSettings.TabIndex = 46;
            this.bLoadSettings.Text = "Load settings";
            this.bLoadSettings.Click += new System.EventHandler(this.bLoadSettings_Click);
            // 
            // gcScanObjects
            // 
            this.gcScanObjects.Appearance.BackColor = System.Drawing.Color.White;
            this.gcScanObjects.Appearance.BackColor2 = System.Drawing.Color.White;
            this.gcScanObjects.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gcScanObjects.Appearance.Options.UseBackColor = true;
            this.gcScanObjects.Appearance.Options.UseFont = true;
            this.gcScanObjects.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.gcScanObjects.AppearanceCaption.Options.UseFont = true;
            this.gcScanObjects.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcScanObjects.Controls.Add(this.lcScanObjects);
            this.gcScanObjects.Controls.Add(this.cheMalwareTraces);
            this.gcScanObjects.Controls.Add(this.cheActiveMalware);
            this.gcScanObjects.Controls.Add(this.cheActiveRootkits);
            this.gcScanObjects.Location = new System.Drawing.Point(16, 164);
            this.gcScanObjects.LookAndFeel.SkinName = "TorteTec";
            this.gcScanObjects.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcScanObjects.Name = "gcScanObjects";
            this.gcScanObjects.Size = new System.Drawing.Size(296, 132);
            this.gcScanObjects.TabIndex = 46;
            this.gcScanObjects.Text = "Scan Objects";
            // 
            // lcScanObjects
            // 
            this.lcScanObjects.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcScanObjects.Location = new System.Drawing.Point(15, 11);
            this.lcScanObjects.Name = "lcScanObjects";
            this.lcScanObjects.Size = new System.Drawing.Size(98, 23);
            this.lcScanObjects.TabIndex = 3;
            this.lcScanObjects.Text = "Scan Objects";
            // 
            // cheMalwareTraces
            // 
            this.cheMalwareTraces.Location = new System.Drawing.Point(15, 94);
            this.cheMalwareTraces.Name = "cheMalwareTraces";
            this.cheMalwareTraces.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheMalwareTraces.Properties.Appearance.Options.UseFont = true;
            this.cheMalwareTraces.Properties.AutoWidth = true;
            this.cheMalwareTraces.Properties.Caption = "Scan for Malware Traces";
            this.cheMalwareTraces.Size = new System.Drawing.Size(169, 23);
            this.cheMalwareTraces.TabIndex = 2;
            // 
            // cheActiveMalware
            // 
            this.cheActiveMalware.Location = new System.Drawing.Point(15, 67);
            this.cheActiveMalware.Name = "cheActiveMalware";
            this.cheActiveMalware.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheActiveMalware.Properties.Appearance.Options.UseFont = true;
            this.cheActiveMalware.Properties.AutoWidth = true;
            this.cheActiveMalware.Properties.Caption = "Scan memory for active Malware";
            this.cheActiveMalware.Size = new System.Drawing.Size(221, 23);
            this.cheActiveMalware.TabIndex = 1;
            // 
            // cheActiveRootkits
            // 
            this.cheActiveRootkits.Location = new System.Drawing.Point(15, 40);
            this.cheActiveRootkits.Name = "cheActiveRootkits";
            this.cheActiveRootkits.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheActiveRootkits.Properties.Appearance.Options.UseFont = true;
            this.cheActiveRootkits.Properties.AutoWidth = true;
            this.cheActiveRootkits.Properties.Caption = "Scan for active Rootkits";
            this.cheActiveRootkits.Size = new System.Drawing.Size(164, 23);
            this.cheActiveRootkits.TabIndex = 0;
            // 
            // bAddPath
            // 
            this.bAddPath.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bAddPath.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bAddPath.Appearance.Options.UseFont = true;
            this.bAddPath.Appearance.Options.UseForeColor = true;
            this.bAddPath.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bAddPath.AppearanceDisabled.Options.UseForeColor = true;
            this.bAddPath.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bAddPath.AppearanceHovered.Options.UseForeColor = true;
            this.bAddPath.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bAddPath.AppearancePressed.Options.UseForeColor = true;
            this.bAddPath.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bAddPath.Location = new System.Drawing.Point(375, 29);
            this.bAddPath.MaximumSize = new System.Drawing.Size(130, 34);
            this.bAddPath.MinimumSize = new System.Drawing.Size(130, 34);
            this.bAddPath.Name = "bAddPath";
            this.bAddPath.Size = new System.Drawing.Size(130, 34);
            this.bAddPath.TabIndex = 45;
            this.bAddPath.Text = "Add folder";
            this.bAddPath.Click += new System.EventHandler(this._sBtnAddFolder_Click);
            // 
            // bRemovePath
            // 
            this.bRemovePath.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bRemovePath.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bRemovePath.Appearance.Options.UseFont = true;
            this.bRemovePath.Appearance.Options.UseForeColor = true;
            this.bRemovePath.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bRemovePath.AppearanceDisabled.Options.UseForeColor = true;
            this.bRemovePath.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bRemovePath.AppearanceHovered.Options.UseForeColor = true;
            this.bRemovePath.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bRemovePath.AppearancePressed.Options.UseForeColor = true;
            this.bRemovePath.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bRemovePath.Location = new System.Drawing.Point(375, 70);
            this.bRemovePath.MaximumSize = new System.Drawing.Size(130, 34);
            this.bRemovePath.MinimumSize = new System.Drawing.Size(130, 34);
            this.bRemovePath.Name = "bRemovePath";
            this.bRemovePath.Size = new System.Drawing.Size(130, 34);
            this.bRemovePath.TabIndex = 44;
            this.bRemovePath.Text = "Remove folder";
            this.bRemovePath.Click += new System.EventHandler(this._sBtnRemoveFolder_Click);
            // 
            // lbScanFolders
            // 
            this.lbScanFolders.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lbScanFolders.Appearance.Options.UseFont = true;
            this.lbScanFolders.Location = new System.Drawing.Point(16, 70);
            this.lbScanFolders.Name = "lbScanFolders";
            this.lbScanFolders.Size = new System.Drawing.Size(353, 85);
            this.lbScanFolders.TabIndex = 43;
            // 
            // _ttController
            // 
            this._ttController.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this._ttController.InitialDelay = 200;
            this._ttController.ShowBeak = true;
            this._ttController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.BottomLeft;
            this._ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            this.dxValidationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // CustomScanScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.25F, System.Drawing.FontStyle.Bold);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(198)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this._pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CustomScanScreen";
            this.Size = new System.Drawing.Size(742, 372);
            this._pMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbAddingPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScanSettings)).EndInit();
            this.gcScanSettings.ResumeLayout(false);
            this.gcScanSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheDirectDiskAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheExtFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chePups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheArchives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheNtfsStreams.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScanObjects)).EndInit();
            this.gcScanObjects.ResumeLayout(false);
            this.gcScanObjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheMalwareTraces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveMalware.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveRootkits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbScanFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel _pMain;
        private DevExpress.Utils.ToolTipController _ttController;
        private DevExpress.XtraEditors.ListBoxControl lbScanFolders;
        private Controls.CustomButton bAddPath;
        private Controls.CustomButton bRemovePath;
        private Controls.CustomButton bSaveSettings;
        private DevExpress.XtraEditors.GroupControl gcScanSettings;
        private DevExpress.XtraEditors.CheckEdit cheDirectDiskAccess;
        private DevExpress.XtraEditors.CheckEdit cheExtFilter;
        private DevExpress.XtraEditors.CheckEdit chePups;
        private DevExpress.XtraEditors.CheckEdit cheArchives;
        private DevExpress.XtraEditors.CheckEdit cheNtfsStreams;
        private Controls.CustomButton bLoadSettings;
        private DevExpress.XtraEditors.GroupControl gcScanObjects;
        private DevExpress.XtraEditors.CheckEdit cheMalwareTraces;
        private DevExpress.XtraEditors.CheckEdit cheActiveMalware;
        private DevExpress.XtraEditors.CheckEdit cheActiveRootkits;
        private System.Windows.Forms.Label _lblConfigureExtFilter;
        private DevExpress.XtraEditors.TextEdit tbAddingPath;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraEditors.LabelControl lcScanObjects;
        private DevExpress.XtraEditors.LabelControl lcScanSettings;
        /// <summary>
        /// Holds the components created with this container, which Dispose releases when disposing
        /// is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}

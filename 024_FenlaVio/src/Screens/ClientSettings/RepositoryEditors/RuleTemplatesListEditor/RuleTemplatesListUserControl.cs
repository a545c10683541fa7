/*
 * Edits an ordered list of rule entries in a grid, each with a type (MD5, SHA1, CertCompany or
 * Path), a text value, a Trusted or Blocked action and a one-based Index. The grid is bound
 * through a binding source to the list given to the constructor and is sorted ascending by Index,
 * so rows are reordered by rewriting Index values. Add buttons create rows whose type comes from
 * the button's Tag, and Path rows first ask for a file and edit their text through a popup of
 * variables. Removing or moving rows rewrites Index values and refreshes the grid, and the move
 * buttons are then enabled or disabled from the focused row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Entities.Communication.ComputerSettings;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using RuleEntry = BranoMex.Entities.Communication.ComputerSettings.RuleEntry;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.RuleTemplatesListEditor
{
    internal class RuleTemplatesListUserControl : XtraUserControl
    {
        #region Private Members

        private readonly IGuiContext _context;
        /// <summary>
        /// Popup content for Path cells; its SelectedVariable is read back when the popup closes.
        /// </summary>
        private readonly VariableContainerControl _ruleVariableContainer;

        private LayoutControl lcMain;
        private LayoutControlGroup lcgMain;
        private LabelControl lEnvironmentCaption;
        private LabelControl lOrCaption;
        private LabelControl lWildCardsCaption;
        private LabelControl lStartCaption;
        private LayoutControlItem lciStartCaption;
        private LayoutControlItem lciWildCard;
        private LayoutControlItem lciOr;
        private LayoutControlItem lciEnvironment;
        private CustomButton btnAddMD5;
        private CustomButton btnAddSHA1;
        private CustomButton btnAddPath;
        private CustomButton btnAddCompany;
        private DevExpress.XtraGrid.GridControl gcRuleTemplates;
        private GridView gvRuleTemplates;
        private LayoutControlItem lciMonitoringList;
        private LayoutControlItem lciAddProgram;
        private LayoutControlItem lciAddMonitoringFolder;
        private LayoutControlItem lciAddCompany;
        private LayoutControlItem lciAddFilePath;
        private BindingSource ruleEntryBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colText;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colAction;
        private DevExpress.XtraGrid.Columns.GridColumn colRemove;
        private RepositoryItemLookUpEdit rilueType;
        private RepositoryItemButtonEdit ribeButtons;
        private DevExpress.XtraGrid.Columns.GridColumn colIndex;
        private RepositoryItemLookUpEdit rilueAction;
        private RepositoryItemTextEdit riteText;
        private CustomButton btnMoveDown;
        private CustomButton btnMoveUp;
        private LayoutControlItem lciMoveUp;
        private EmptySpaceItem esi;
        private LayoutControlItem lciMoveDown;
        private RepositoryItemPopupContainerEdit ripcePath;
        /// <summary>
        /// Last chosen file path, used only to pick the file dialog's starting folder; it starts as
        /// the desktop folder path.
        /// </summary>
        private string _previousFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        public RuleTemplatesListUserControl(IGuiContext context, List<RuleEntry> ruleEntries)
        {
            // Controls must exist before the steps below, and _context must be set before
            // LoadLanguage reads localized strings.
            InitializeComponent();

            _context = context;

            LoadLanguage();

            // The caller's list becomes the binding source's data, so adds and removes made
            // through the grid land in that same list.
            SetRuleTemplateList(ruleEntries);

            _ruleVariableContainer = new VariableContainerControl(context);
            ripcePath.PopupControl = _ruleVariableContainer;

            LoadData();
        }

        private void LoadData()
        {
            // Each dictionary maps a stored enum value to its display text; the lookup editors use
            // Key as the value and Value as the shown text, so the grid keeps the enum and shows
            // the string.
            var riLookUp = new Dictionary<RuleTemplateType, string>
            {
                { RuleTemplateType.MD5, nameof(RuleTemplateType.MD5) },
                { RuleTemplateType.SHA1, nameof(RuleTemplateType.SHA1) },
                { RuleTemplateType.CertCompany, nameof(RuleTemplateType.CertCompany) },
                { RuleTemplateType.Path, nameof(RuleTemplateType.Path) }
            };

            var actionLookUp = new Dictionary<RuleActions, string>
            {
                { RuleActions.Trusted, "Trusted" },
                { RuleActions.Blocked, "Blocked" },
            };

            var dropDownFont = new Font(GuiSettings.GridTextFont.FontFamily, 10.5f);
            rilueType.SetUpRepositoryLookUpEditFont(dropDownFont);
            rilueAction.SetUpRepositoryLookUpEditFont(dropDownFont);
            rilueType.SetUpDataSourceAndDropDownRows(riLookUp);
            rilueAction.SetUpDataSourceAndDropDownRows(actionLookUp);
        }

        private void LoadLanguage()
        {
            btnMoveUp.Text = _context.Tools.GetString(FenlaVio.Localization.RuleEntry.Up);
            btnMoveDown.Text = _context.Tools.GetString(FenlaVio.Localization.RuleEntry.Down);

            lWildCardsCaption.ToolTip = _context.Tools.GetString(WhiteListUserControl.WildcardTooltip);
            lEnvironmentCaption.ToolTip = _context.Tools.GetString(WhiteListUserControl.VariableTooltip);
        }

        #endregion

        #region Public Methods

        public List<RuleEntry> GetRuleTemplateList()
        {
            // Copies the bound items into a new list in binding-source order, which need not match
            // the Index order shown in the grid.
            return ruleEntryBindingSource.List.Cast<RuleEntry>().ToList();
        }

        /// <summary>
        /// Returns the chosen file path, or null when the dialog is closed without OK;
        /// _previousFileName changes only on OK.
        /// </summary>
        private string GetFilePath()
        {
            string filename = null;

            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = _context.Tools.GetString(WhitelistScreen.UserFileDialogDefaultExt);

                if (!string.IsNullOrEmpty(_previousFileName))
                {
                    // Starts in the folder that contains the last chosen path.
                    dialog.InitialDirectory = Path.GetDirectoryName(_previousFileName);
                }

                dialog.Multiselect = false;
                dialog.Title = _context.Tools.GetString(WhitelistScreen.UserFileDialogTitle);
                dialog.ValidateNames = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    _previousFileName = filename = dialog.FileName;
                }
            }

            return filename;
        }

        /// <summary>
        /// Runs when the path popup closes: the selected variable is appended to the cell's current
        /// text, so picking a variable while the text is "C:\Tools\" gives "C:\Tools\" followed by
        /// that variable.
        /// </summary>
        private void RuleTemplatePath_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            if (!string.IsNullOrEmpty(_ruleVariableContainer.SelectedVariable))
            {
                e.Value += _ruleVariableContainer.SelectedVariable;
            }
        }

        #endregion

        #region Private Methods

        public void SetRuleTemplateList(List<RuleEntry> ruleEntries)
        {
            ruleEntryBindingSource.DataSource = ruleEntries;
        }

        /// <summary>
        /// Locks the grid while the action edits Index values, then unlocks it in finally even if
        /// the action throws; RefreshData re-sorts rows by Index so the swap becomes visible.
        /// </summary>
        private void MoveRuleTemplate(Action actionMove)
        {
            try
            {
                gvRuleTemplates.BeginDataUpdate();

                actionMove.Invoke();
            }
            finally
            {
                gvRuleTemplates.EndDataUpdate();
                gvRuleTemplates.RefreshData();
            }
        }

        #endregion

        #region Private Event Handlers

        /// <summary>
        /// Chooses the editor for each Text cell: Path rows get the popup editor with variables,
        /// all other types a plain text editor. Negative row handles have no RuleEntry behind them
        /// and are skipped.
        /// </summary>
        private void RuleTemplates_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.RowHandle < 0) return;

            var ruleEntry = (RuleEntry)gvRuleTemplates.GetRow(e.RowHandle);

            if (e.Column == colText)
            {
                e.RepositoryItem = ruleEntry.Type == RuleTemplateType.Path ? ripcePath : (RepositoryItem)riteText;
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // The Tag holds a RuleTemplateType value set in InitializeComponent; its name
            // round-trips through ToString and Enum.TryParse.
            var strButtonTag = ((CustomButton)sender).Tag.ToString();
            if(!Enum.TryParse(strButtonTag, out RuleTemplateType type))
            {
                _context.ShowError("Unknown rule template type value.");
                return;
            }

            var row = new RuleEntry()
            { 
                Guid = Guid.NewGuid().ToString(),
                Type = type,
                Action = RuleActions.Blocked,
                Index = gvRuleTemplates.RowCount + 1
            };

            if (type == RuleTemplateType.Path)
            {
                // May be null if the file dialog is cancelled; the row is still added.
                row.Text = GetFilePath();
            }

            var rowHandle = ruleEntryBindingSource.Add(row);
            gvRuleTemplates.RefreshData();

            // Converts the list position returned by Add into a grid row handle, then opens the
            // Text editor on the new row.
            gvRuleTemplates.FocusedRowHandle = gvRuleTemplates.GetRowHandle(rowHandle);
            gvRuleTemplates.FocusedColumn = colText;
            gvRuleTemplates.ShowEditor();
        }

        /// <summary>
        /// With 0 or 1 rows both buttons are off. Otherwise, for 3 rows: handle 0 enables only
        /// Down, handle 2 enables only Up, and handle 1 enables both.
        /// </summary>
        private void UpdateMoveButtons(int focusedRowHandle)
        {
            if (ruleEntryBindingSource.Count <= 1)
            {
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
            }
            else
            {
                btnMoveUp.Enabled = (focusedRowHandle > 0);
                btnMoveDown.Enabled = (focusedRowHandle < gvRuleTemplates.RowCount - 1);
            }
        }

        /// <summary>
        /// Handles the glyph button in the remove column by deleting the focused row.
        /// </summary>
        private void Buttons_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                gvRuleTemplates.BeginDataUpdate();

                var focusedRow = gvRuleTemplates.GetFocusedRow();

                ruleEntryBindingSource.Remove(focusedRow);

                // Renumbers the remaining rows in their current order so Index stays one-based and
                // contiguous.
                var nextIndex = 1;
                // ToList takes a snapshot before Index values change. Example: indices 1,2,3,4
                // with 2 removed leave 1,3,4, which become 1,2,3.
                foreach (var rule in ruleEntryBindingSource.List.Cast<RuleEntry>().OrderBy(r => r.Index).ToList())
                {
                    rule.Index = nextIndex++;
                }
            }
            finally
            {
                gvRuleTemplates.EndDataUpdate();
                // Runs after EndDataUpdate so RowCount and the focused handle reflect the removal.
                UpdateMoveButtons(gvRuleTemplates.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Swaps Index with the row above; example: focused Index 3 and upper Index 2 become 2 and
        /// 3. This relies on grid position matching contiguous Index values, and the button is
        /// disabled on the first row.
        /// </summary>
        private void MoveUp_Click(object sender, EventArgs e)
        {
            MoveRuleTemplate(() =>
            {
                var focusedRowIndex = gvRuleTemplates.FocusedRowHandle;

                var focusedRule = (RuleEntry)gvRuleTemplates.GetFocusedRow();

                var upperRule = (RuleEntry)gvRuleTemplates.GetRow(focusedRowIndex - 1);

                focusedRule.Index--;
                upperRule.Index++;
            });
        }

        /// <summary>
        /// Mirror of MoveUp_Click with the row below; the button is disabled on the last row.
        /// </summary>
        private void MoveDown_Click(object sender, EventArgs e)
        {
            MoveRuleTemplate(() =>
            {
                var focusedRowIndex = gvRuleTemplates.FocusedRowHandle;

                var focusedRule = (RuleEntry)gvRuleTemplates.GetFocusedRow();

                var lowerRule = (RuleEntry)gvRuleTemplates.GetRow(focusedRowIndex + 1);

                focusedRule.Index++;
                lowerRule.Index--;
            });
        }

        private void RuleTemplates_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateMoveButtons(e.FocusedRowHandle);
        }

        #endregion

        #region Component stuff

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and grid setup. The Index column sorts ascending, and user sorting and column
        /// moving are disabled, so Index alone sets the row order. The four add buttons carry their
        /// RuleTemplateType in Tag and share AddButton_Click, and both move buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.btnMoveDown = new FenlaVio.Controls.CustomButton();
            this.btnMoveUp = new FenlaVio.Controls.CustomButton();
            this.btnAddPath = new FenlaVio.Controls.CustomButton();
            this.btnAddCompany = new FenlaVio.Controls.CustomButton();
            this.btnAddMD5 = new FenlaVio.Controls.CustomButton();
            this.btnAddSHA1 = new FenlaVio.Controls.CustomButton();
            this.gcRuleTemplates = new DevExpress.XtraGrid.GridControl();
            this.ruleEntryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvRuleTemplates = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ripcePath = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rilueType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rilueAction = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colRemove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribeButtons = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riteText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lEnvironmentCaption = new DevExpress.XtraEditors.LabelControl();
            this.lOrCaption = new DevExpress.XtraEditors.LabelControl();
            this.lWildCardsCaption = new DevExpress.XtraEditors.LabelControl();
            this.lStartCaption = new DevExpress.XtraEditors.LabelControl();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciStartCaption = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWildCard = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOr = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEnvironment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMonitoringList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMoveUp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMoveDown = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddProgram = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddMonitoringFolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddCompany = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddFilePath = new DevExpress.XtraLayout.LayoutControlItem();
            this.esi = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRuleTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleEntryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRuleTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripcePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rilueType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rilueAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWildCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnvironment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMonitoringList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddProgram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddMonitoringFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddFilePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esi)).BeginInit();
            this.SuspendLayout();
            // 
            // lcMain
            // 
            this.lcMain.Controls.Add(this.btnMoveDown);
            this.lcMain.Controls.Add(this.btnMoveUp);
            this.lcMain.Controls.Add(this.btnAddPath);
            this.lcMain.Controls.Add(this.btnAddCompany);
            this.lcMain.Controls.Add(this.btnAddMD5);
            this.lcMain.Controls.Add(this.btnAddSHA1);
            this.lcMain.Controls.Add(this.gcRuleTemplates);
            this.lcMain.Controls.Add(this.lEnvironmentCaption);
            this.lcMain.Controls.Add(this.lOrCaption);
            this.lcMain.Controls.Add(this.lWildCardsCaption);
            this.lcMain.Controls.Add(this.lStartCaption);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Name = "lcMain";
            this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(336, 226, 525, 350);
            this.lcMain.Root = this.lcgMain;
            this.lcMain.Size = new System.Drawing.Size(714, 431);
            this.lcMain.TabIndex = 2;
            this.lcMain.Text = "layoutControl1";
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnMoveDown.Appearance.Options.UseFont = true;
            this.btnMoveDown.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnMoveDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnMoveDown.Location = new System.Drawing.Point(541, 364);
            this.btnMoveDown.MaximumSize = new System.Drawing.Size(140, 0);
            this.btnMoveDown.MinimumSize = new System.Drawing.Size(140, 34);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(140, 34);
            this.btnMoveDown.StyleController = this.lcMain;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.TabIndex = 110;
            this.btnMoveDown.Tag = "";
            this.btnMoveDown.Text = "Down";
            this.btnMoveDown.Click += new System.EventHandler(this.MoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnMoveUp.Appearance.Options.UseFont = true;
            this.btnMoveUp.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnMoveUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnMoveUp.Location = new System.Drawing.Point(541, 310);
            this.btnMoveUp.MaximumSize = new System.Drawing.Size(140, 0);
            this.btnMoveUp.MinimumSize = new System.Drawing.Size(140, 34);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(140, 34);
            this.btnMoveUp.StyleController = this.lcMain;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.TabIndex = 109;
            this.btnMoveUp.Tag = "";
            this.btnMoveUp.Text = "Up";
            this.btnMoveUp.Click += new System.EventHandler(this.MoveUp_Click);
            // 
            // btnAddPath
            // 
            this.btnAddPath.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnAddPath.Appearance.Options.UseFont = true;
            this.btnAddPath.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnAddPath.Location = new System.Drawing.Point(541, 231);
            this.btnAddPath.MaximumSize = new System.Drawing.Size(140, 0);
            this.btnAddPath.MinimumSize = new System.Drawing.Size(140, 34);
            this.btnAddPath.Name = "btnAddPath";
            this.btnAddPath.Size = new System.Drawing.Size(140, 34);
            this.btnAddPath.StyleController = this.lcMain;
            this.btnAddPath.TabIndex = 108;
            this.btnAddPath.Tag = BranoMex.Entities.Communication.ComputerSettings.RuleTemplateType.Path;
            this.btnAddPath.Text = "Add file path";
            this.btnAddPath.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // btnAddCompany
            // 
            this.btnAddCompany.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnAddCompany.Appearance.Options.UseFont = true;
            this.btnAddCompany.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnAddCompany.Location = new System.Drawing.Point(541, 177);
            this.btnAddCompany.MaximumSize = new System.Drawing.Size(140, 0);
            this.btnAddCompany.MinimumSize = new System.Drawing.Size(140, 34);
            this.btnAddCompany.Name = "btnAddCompany";
            this.btnAddCompany.Size = new System.Drawing.Size(140, 34);
            this.btnAddCompany.StyleController = this.lcMain;
            this.btnAddCompany.TabIndex = 107;
            this.btnAddCompany.Tag = BranoMex.Entities.Communication.ComputerSettings.RuleTemplateType.CertCompany;
            this.btnAddCompany.Text = "Add company";
            this.btnAddCompany.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // btnAddMD5
            // 
            this.btnAddMD5.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnAddMD5.Appearance.Options.UseFont = true;
            this.btnAddMD5.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnAddMD5.Location = new System.Drawing.Point(541, 69);
            this.btnAddMD5.MaximumSize = new System.Drawing.Size(140, 0);
            this.btnAddMD5.MinimumSize = new System.Drawing.Size(140, 34);
            this.btnAddMD5.Name = "btnAddMD5";
            this.btnAddMD5.Size = new System.Drawing.Size(140, 34);
            this.btnAddMD5.StyleController = this.lcMain;
            this.btnAddMD5.TabIndex = 106;
            this.btnAddMD5.Tag = BranoMex.Entities.Communication.ComputerSettings.RuleTemplateType.MD5;
            this.btnAddMD5.Text = "Add MD5";
            this.btnAddMD5.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // btnAddSHA1
            // 
            this.btnAddSHA1.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnAddSHA1.Appearance.Options.UseFont = true;
            this.btnAddSHA1.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnAddSHA1.Location = new System.Drawing.Point(541, 123);
            this.btnAddSHA1.MaximumSize = new System.Drawing.Size(140, 0);
            this.btnAddSHA1.MinimumSize = new System.Drawing.Size(140, 34);
            this.btnAddSHA1.Name = "btnAddSHA1";
            this.btnAddSHA1.Size = new System.Drawing.Size(140, 34);
            this.btnAddSHA1.StyleController = this.lcMain;
            this.btnAddSHA1.TabIndex = 105;
            this.btnAddSHA1.Tag = BranoMex.Entities.Communication.ComputerSettings.RuleTemplateType.SHA1;
            this.btnAddSHA1.Text = "Add SHA1";
            this.btnAddSHA1.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // gcRuleTemplates
            // 
            this.gcRuleTemplates.DataSource = this.ruleEntryBindingSource;
            this.gcRuleTemplates.Location = new System.Drawing.Point(33, 69);
            this.gcRuleTemplates.LookAndFeel.SkinName = "TorteTec";
            this.gcRuleTemplates.MainView = this.gvRuleTemplates;
            this.gcRuleTemplates.Name = "gcRuleTemplates";
            this.gcRuleTemplates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ribeButtons,
            this.rilueType,
            this.rilueAction,
            this.riteText,
            this.ripcePath});
            this.gcRuleTemplates.Size = new System.Drawing.Size(488, 329);
            this.gcRuleTemplates.TabIndex = 3;
            this.gcRuleTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRuleTemplates});
            // 
            // ruleEntryBindingSource
            // 
            this.ruleEntryBindingSource.DataSource = typeof(BranoMex.Entities.Communication.ComputerSettings.RuleEntry);
            // 
            // gvRuleTemplates
            // 
            this.gvRuleTemplates.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gvRuleTemplates.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvRuleTemplates.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gvRuleTemplates.Appearance.FilterPanel.Options.UseFont = true;
            this.gvRuleTemplates.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gvRuleTemplates.Appearance.FocusedRow.Options.UseFont = true;
            this.gvRuleTemplates.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gvRuleTemplates.Appearance.FooterPanel.Options.UseFont = true;
            this.gvRuleTemplates.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gvRuleTemplates.Appearance.GroupPanel.Options.UseFont = true;
            this.gvRuleTemplates.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gvRuleTemplates.Appearance.GroupRow.Options.UseFont = true;
            this.gvRuleTemplates.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gvRuleTemplates.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvRuleTemplates.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gvRuleTemplates.Appearance.Preview.Options.UseFont = true;
            this.gvRuleTemplates.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gvRuleTemplates.Appearance.Row.Options.UseFont = true;
            this.gvRuleTemplates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colText,
            this.colType,
            this.colAction,
            this.colRemove,
            this.colIndex});
            this.gvRuleTemplates.FixedLineWidth = 1;
            this.gvRuleTemplates.GridControl = this.gcRuleTemplates;
            this.gvRuleTemplates.IndicatorWidth = 35;
            this.gvRuleTemplates.Name = "gvRuleTemplates";
            this.gvRuleTemplates.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvRuleTemplates.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvRuleTemplates.OptionsCustomization.AllowColumnMoving = false;
            this.gvRuleTemplates.OptionsCustomization.AllowSort = false;
            this.gvRuleTemplates.OptionsMenu.EnableColumnMenu = false;
            this.gvRuleTemplates.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvRuleTemplates.OptionsPrint.EnableAppearanceEvenRow = true;
            this.gvRuleTemplates.OptionsPrint.PrintDetails = true;
            this.gvRuleTemplates.OptionsPrint.PrintFilterInfo = true;
            this.gvRuleTemplates.OptionsPrint.PrintPreview = true;
            this.gvRuleTemplates.OptionsPrint.PrintSelectedRowsOnly = true;
            this.gvRuleTemplates.OptionsView.ShowGroupPanel = false;
            this.gvRuleTemplates.OptionsView.ShowIndicator = false;
            this.gvRuleTemplates.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvRuleTemplates.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.RuleTemplates_CustomRowCellEdit);
            this.gvRuleTemplates.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.RuleTemplates_FocusedRowChanged);
            // 
            // colText
            // 
            this.colText.ColumnEdit = this.ripcePath;
            this.colText.FieldName = "Text";
            this.colText.Name = "colText";
            this.colText.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colText.Visible = true;
            this.colText.VisibleIndex = 2;
            this.colText.Width = 226;
            // 
            // ripcePath
            // 
            this.ripcePath.AutoHeight = false;
            this.ripcePath.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ripcePath.Name = "ripcePath";
            this.ripcePath.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ripcePath.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.RuleTemplatePath_QueryResultValue);
            // 
            // colType
            // 
            this.colType.ColumnEdit = this.rilueType;
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.FixedWidth = true;
            this.colType.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 1;
            this.colType.Width = 125;
            // 
            // rilueType
            // 
            this.rilueType.AutoHeight = false;
            this.rilueType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rilueType.DisplayMember = "Value";
            this.rilueType.KeyMember = "Key";
            this.rilueType.Name = "rilueType";
            this.rilueType.NullText = "";
            this.rilueType.PopupSizeable = false;
            this.rilueType.ShowFooter = false;
            this.rilueType.ShowHeader = false;
            this.rilueType.ValueMember = "Key";
            // 
            // colAction
            // 
            this.colAction.ColumnEdit = this.rilueAction;
            this.colAction.FieldName = "Action";
            this.colAction.Name = "colAction";
            this.colAction.OptionsColumn.FixedWidth = true;
            this.colAction.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colAction.Visible = true;
            this.colAction.VisibleIndex = 3;
            this.colAction.Width = 80;
            // 
            // rilueAction
            // 
            this.rilueAction.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.rilueAction.AppearanceDropDown.Options.UseFont = true;
            this.rilueAction.AutoHeight = false;
            this.rilueAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rilueAction.DisplayMember = "Value";
            this.rilueAction.KeyMember = "Key";
            this.rilueAction.Name = "rilueAction";
            this.rilueAction.NullText = "";
            this.rilueAction.PopupSizeable = false;
            this.rilueAction.ShowFooter = false;
            this.rilueAction.ShowHeader = false;
            this.rilueAction.ValueMember = "Key";
            // 
            // colRemove
            // 
            this.colRemove.ColumnEdit = this.ribeButtons;
            this.colRemove.Name = "colRemove";
            this.colRemove.OptionsColumn.AllowSize = false;
            this.colRemove.OptionsColumn.FixedWidth = true;
            this.colRemove.OptionsFilter.AllowAutoFilter = false;
            this.colRemove.OptionsFilter.AllowFilter = false;
            this.colRemove.Visible = true;
            this.colRemove.VisibleIndex = 4;
            this.colRemove.Width = 25;
            // 
            // ribeButtons
            // 
            this.ribeButtons.AutoHeight = false;
            this.ribeButtons.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.ribeButtons.Name = "ribeButtons";
            this.ribeButtons.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ribeButtons.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Buttons_ButtonClick);
            // 
            // colIndex
            // 
            this.colIndex.FieldName = "Index";
            this.colIndex.Name = "colIndex";
            this.colIndex.OptionsColumn.AllowEdit = false;
            this.colIndex.OptionsColumn.ShowCaption = false;
            this.colIndex.Visible = true;
            this.colIndex.VisibleIndex = 0;
            this.colIndex.Width = 34;
            // 
            // riteText
            // 
            this.riteText.AutoHeight = false;
            this.riteText.Name = "riteText";
            // 
            // lEnvironmentCaption
            // 
            this.lEnvironmentCaption.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lEnvironmentCaption.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.lEnvironmentCaption.Appearance.Options.UseFont = true;
            this.lEnvironmentCaption.Appearance.Options.UseForeColor = true;
            this.lEnvironmentCaption.Location = new System.Drawing.Point(197, 30);
            this.lEnvironmentCaption.Name = "lEnvironmentCaption";
            this.lEnvironmentCaption.Size = new System.Drawing.Size(127, 19);
            this.lEnvironmentCaption.StyleController = this.lcMain;
            this.lEnvironmentCaption.TabIndex = 101;
            this.lEnvironmentCaption.Text = "evironment variables";
            // 
            // lOrCaption
            // 
            this.lOrCaption.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lOrCaption.Appearance.Options.UseFont = true;
            this.lOrCaption.Location = new System.Drawing.Point(180, 30);
            this.lOrCaption.Name = "lOrCaption";
            this.lOrCaption.Size = new System.Drawing.Size(13, 19);
            this.lOrCaption.StyleController = this.lcMain;
            this.lOrCaption.TabIndex = 100;
            this.lOrCaption.Text = "or";
            // 
            // lWildCardsCaption
            // 
            this.lWildCardsCaption.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lWildCardsCaption.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.lWildCardsCaption.Appearance.Options.UseFont = true;
            this.lWildCardsCaption.Appearance.Options.UseForeColor = true;
            this.lWildCardsCaption.Location = new System.Drawing.Point(120, 30);
            this.lWildCardsCaption.Name = "lWildCardsCaption";
            this.lWildCardsCaption.Size = new System.Drawing.Size(56, 19);
            this.lWildCardsCaption.StyleController = this.lcMain;
            this.lWildCardsCaption.TabIndex = 99;
            this.lWildCardsCaption.Text = "wildcards";
            // 
            // lStartCaption
            // 
            this.lStartCaption.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lStartCaption.Appearance.Options.UseFont = true;
            this.lStartCaption.Location = new System.Drawing.Point(33, 30);
            this.lStartCaption.Name = "lStartCaption";
            this.lStartCaption.Size = new System.Drawing.Size(83, 19);
            this.lStartCaption.StyleController = this.lcMain;
            this.lStartCaption.TabIndex = 98;
            this.lStartCaption.Text = "You may use ";
            // 
            // lcgMain
            // 
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciStartCaption,
            this.lciWildCard,
            this.lciOr,
            this.lciEnvironment,
            this.lciMonitoringList,
            this.lciMoveUp,
            this.lciMoveDown,
            this.lciAddProgram,
            this.lciAddMonitoringFolder,
            this.lciAddCompany,
            this.lciAddFilePath,
            this.esi});
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "Root";
            this.lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgMain.Size = new System.Drawing.Size(714, 431);
            this.lcgMain.TextVisible = false;
            // 
            // lciStartCaption
            // 
            this.lciStartCaption.Control = this.lStartCaption;
            this.lciStartCaption.Location = new System.Drawing.Point(0, 0);
            this.lciStartCaption.Name = "lciStartCaption";
            this.lciStartCaption.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 10, 10);
            this.lciStartCaption.Size = new System.Drawing.Size(93, 39);
            this.lciStartCaption.TextSize = new System.Drawing.Size(0, 0);
            this.lciStartCaption.TextVisible = false;
            // 
            // lciWildCard
            // 
            this.lciWildCard.Control = this.lWildCardsCaption;
            this.lciWildCard.Location = new System.Drawing.Point(93, 0);
            this.lciWildCard.Name = "lciWildCard";
            this.lciWildCard.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 0, 10, 10);
            this.lciWildCard.Size = new System.Drawing.Size(60, 39);
            this.lciWildCard.TextSize = new System.Drawing.Size(0, 0);
            this.lciWildCard.TextVisible = false;
            // 
            // lciOr
            // 
            this.lciOr.Control = this.lOrCaption;
            this.lciOr.Location = new System.Drawing.Point(153, 0);
            this.lciOr.Name = "lciOr";
            this.lciOr.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 0, 10, 10);
            this.lciOr.Size = new System.Drawing.Size(17, 39);
            this.lciOr.TextSize = new System.Drawing.Size(0, 0);
            this.lciOr.TextVisible = false;
            // 
            // lciEnvironment
            // 
            this.lciEnvironment.Control = this.lEnvironmentCaption;
            this.lciEnvironment.Location = new System.Drawing.Point(170, 0);
            this.lciEnvironment.Name = "lciEnvironment";
            this.lciEnvironment.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 0, 10, 10);
            this.lciEnvironment.Size = new System.Drawing.Size(498, 39);
            this.lciEnvironment.TextSize = new System.Drawing.Size(0, 0);
            this.lciEnvironment.TextVisible = false;
            // 
            // lciMonitoringList
            // 
            this.lciMonitoringList.Control = this.gcRuleTemplates;
            this.lciMonitoringList.Location = new System.Drawing.Point(0, 39);
            this.lciMonitoringList.Name = "lciMonitoringList";
            this.lciMonitoringList.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciMonitoringList.Size = new System.Drawing.Size(508, 349);
            this.lciMonitoringList.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMonitoringList.TextSize = new System.Drawing.Size(0, 0);
            this.lciMonitoringList.TextVisible = false;
            // 
            // lciMoveUp
            // 
            this.lciMoveUp.Control = this.btnMoveUp;
            this.lciMoveUp.Location = new System.Drawing.Point(508, 280);
            this.lciMoveUp.Name = "lciMoveUp";
            this.lciMoveUp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciMoveUp.Size = new System.Drawing.Size(160, 54);
            this.lciMoveUp.TextSize = new System.Drawing.Size(0, 0);
            this.lciMoveUp.TextVisible = false;
            // 
            // lciMoveDown
            // 
            this.lciMoveDown.Control = this.btnMoveDown;
            this.lciMoveDown.Location = new System.Drawing.Point(508, 334);
            this.lciMoveDown.Name = "lciMoveDown";
            this.lciMoveDown.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciMoveDown.Size = new System.Drawing.Size(160, 54);
            this.lciMoveDown.TextSize = new System.Drawing.Size(0, 0);
            this.lciMoveDown.TextVisible = false;
            // 
            // lciAddProgram
            // 
            this.lciAddProgram.Control = this.btnAddMD5;
            this.lciAddProgram.Location = new System.Drawing.Point(508, 39);
            this.lciAddProgram.Name = "lciAddProgram";
            this.lciAddProgram.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAddProgram.Size = new System.Drawing.Size(160, 54);
            this.lciAddProgram.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddProgram.TextVisible = false;
            // 
            // lciAddMonitoringFolder
            // 
            this.lciAddMonitoringFolder.Control = this.btnAddSHA1;
            this.lciAddMonitoringFolder.Location = new System.Drawing.Point(508, 93);
            this.lciAddMonitoringFolder.Name = "lciAddMonitoringFolder";
            this.lciAddMonitoringFolder.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAddMonitoringFolder.Size = new System.Drawing.Size(160, 54);
            this.lciAddMonitoringFolder.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddMonitoringFolder.TextVisible = false;
            // 
            // lciAddCompany
            // 
            this.lciAddCompany.Control = this.btnAddCompany;
            this.lciAddCompany.Location = new System.Drawing.Point(508, 147);
            this.lciAddCompany.Name = "lciAddCompany";
            this.lciAddCompany.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAddCompany.Size = new System.Drawing.Size(160, 54);
            this.lciAddCompany.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddCompany.TextVisible = false;
            // 
            // lciAddFilePath
            // 
            this.lciAddFilePath.Control = this.btnAddPath;
            this.lciAddFilePath.Location = new System.Drawing.Point(508, 201);
            this.lciAddFilePath.Name = "lciAddFilePath";
            this.lciAddFilePath.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAddFilePath.Size = new System.Drawing.Size(160, 54);
            this.lciAddFilePath.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddFilePath.TextVisible = false;
            // 
            // esi
            // 
            this.esi.AllowHotTrack = false;
            this.esi.Location = new System.Drawing.Point(508, 255);
            this.esi.Name = "esi";
            this.esi.Size = new System.Drawing.Size(160, 25);
            this.esi.TextSize = new System.Drawing.Size(0, 0);
            // 
            // RuleTemplatesListUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.lcMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(300, 150);
            this.Name = "RuleTemplatesListUserControl";
            this.Size = new System.Drawing.Size(714, 431);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRuleTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleEntryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRuleTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripcePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rilueType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rilueAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWildCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnvironment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMonitoringList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddProgram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddMonitoringFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddFilePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esi)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

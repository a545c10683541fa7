/*
 * Builds one editable row of a filter: a field lookup, an operator lookup and a value editor, all
 * bound to a FilterConditionViewModel. The editor changes with the field's group type: a text box
 * for strings; for dates, one or two date pickers or an "occurred" lookup; for enums, an enum
 * lookup. The constructor fills the fixed lookups, lays out the row, binds the editors and then
 * listens to the view model. When the column, operator or enum value changes, SetVisibility first
 * collapses the unused columns. UpdateDependViewComponent then rebuilds the bindings for the
 * editors that remain visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Common;
using FenlaVio.Context;
using FenlaVio.Extensions;
using FenlaVio.Grid.FilterControlClasses.Model;
using FenlaVio.Grid.FilterControlClasses.Service;
using FenlaVio.Grid.FilterControlClasses.ViewModel;
using FenlaVio.Properties;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace FenlaVio.Grid.FilterControlClasses.View
{
    public class FilterConditionControl : XtraUserControl
    {
        private readonly IGuiContext _context;
        /// <summary>
        /// Supplies the localized key/value dictionaries behind every lookup in the row: column
        /// names, occurred types, operators per group type and enum values per enum type.
        /// </summary>
        private readonly IConditionLanguageService _conditionLanguageService;

        private TableLayoutPanel tlMain;
        private DateEdit dtpValue2;
        private PictureEdit picClose;
        private DateEdit dtpValue1;
        private TextEdit txtValue2;
        private TextEdit txtValue1;
        private LookUpEdit cboOccured;
        private LookUpEdit cboOperand;
        private LookUpEdit cboField;
        private PictureEdit picAddNewOption;
        private LookUpEdit cboValue;

        /// <summary>
        /// Stays null when the parameterless constructor is used, and the methods below all
        /// dereference it.
        /// </summary>
        public FilterConditionViewModel ViewModel { get; }

        private IContainer components = null;

        /// <summary>
        /// Only builds the child editors; services and view model stay unset, so a working row
        /// needs the other constructor.
        /// </summary>
        public FilterConditionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ViewModel is assigned before SetGui because every setup step reads it. The handler is
        /// attached last, so view-model changes made during SetGui, such as default dates, do not
        /// reach it.
        /// </summary>
        public FilterConditionControl(FilterConditionViewModel filterConditionViewModel)
            : this()
        {
            ViewModel = filterConditionViewModel;
            _context = ServiceContainer.Default.GetService<IGuiContext>();
            _conditionLanguageService = ServiceContainer.Default.GetService<IFilterTileManager>().GetLanguageService();
            SetGui();
            filterConditionViewModel.PropertyChanged += FilterConditionViewModel_PropertyChanged;
        }

        private void FilterConditionViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(FilterConditionViewModel.ColumnName):
                    // Copies the newly selected column into the underlying condition model,
                    // assigning only when the value actually differs.
                    if (ViewModel.ColumnName != ViewModel.FilterCondition.ColumnName)
                    {
                        ViewModel.FilterCondition.ColumnName = ViewModel.ColumnName;
                    }

                    // A column from another group type needs a new operator list and possibly a
                    // new operator; within the same group only the value editors need refreshing.
                    if (ViewModel.GroupType != FilterConditionViewModel.GetConditionGroupType(ViewModel.ColumnName))
                    {
                        UpdateViewGroup();
                    }
                    else
                    {
                        UpdateViewCondition();
                    }

                    break;
                // A new operator can show or hide value editors, so layout and bindings are both
                // rebuilt.
                case nameof(FilterConditionViewModel.ConditionType):
                    UpdateViewCondition();
                    break;
                case nameof(FilterConditionViewModel.EnumValue):
                    UpdateViewCondition();
                    break;
            }
        }

        /// <summary>
        /// Switches the row to the group type of the current column. An operator the new group does
        /// not offer is replaced by the first available one; First throws if the group offers none.
        /// </summary>
        private void UpdateViewGroup()
        {
            ViewModel.GroupType = FilterConditionViewModel.GetConditionGroupType(ViewModel.ColumnName);
            var availableConditions = FilterConditionViewModel.GetAvailableConditions(ViewModel.GroupType);
            if (!availableConditions.Contains(ViewModel.ConditionType))
            {
                ViewModel.ConditionType = availableConditions.First();
            }

            UpdateViewCondition();
        }

        private void UpdateViewCondition()
        {
         
            // Layout is set before rebinding, so bindings are added only to editors that are
            // already shown.
            SetVisibility();
            UpdateDependViewComponent();
        }

        /// <summary>
        /// The fixed lookup lists are filled before cboField is bound, so the bound ColumnName can
        /// match a row. The one-time bindings and click handlers come next, then the
        /// group-dependent bindings.
        /// </summary>
        private void SetGui()
        {
            FillIndependentViewComponent();
            
            SetVisibility();
            UpdateIndependentView();
            UpdateDependViewComponent();
        }

        private void UpdateIndependentView()
        {
            // A two-way binding: picking a field writes ColumnName at once, which raises
            // PropertyChanged and leads into the handler above.
            AddDataBindings(cboField, nameof(FilterConditionViewModel.ColumnName));
            
            picClose.AddDataBindings(nameof(picClose.Visible), ViewModel, nameof(FilterConditionViewModel.CanBeDeletedCondition), true, DataSourceUpdateMode.OnPropertyChanged);
            picAddNewOption.AddDataBindings(nameof(picAddNewOption.Visible), ViewModel, nameof(FilterConditionViewModel.CanBeAddedNewCondition), true, DataSourceUpdateMode.OnPropertyChanged);

            // SetGui is the only caller, so each click handler is attached once; a second call
            // would attach duplicates.
            picAddNewOption.Click += (sender, argv) => ViewModel.AddNewCondition();
            picClose.Click += (sender, argv) => ViewModel.DeleteCondition(ViewModel);
        }

       

        /// <summary>
        /// These two lists do not depend on group type, so they are filled once; only their
        /// bindings change later.
        /// </summary>
        private void FillIndependentViewComponent()
        {
            //Add list localized column name
            cboField.SetUpDataSourceAndDropDownRows(_conditionLanguageService.LocalizedColumnNameDictionary);
          
            //Add list localized condition occurred types
            cboOccured.SetUpDataSourceAndDropDownRows(_conditionLanguageService.LocalizedConditionOccuredTypeDictionary);
        }

        #region sets up rows source for lookUpEdit, binding data to control depends on view model
        
        /// <summary>
        /// Binds EditValue with formatting enabled and writes back to the view model on every
        /// property change, not on validation.
        /// </summary>
        private void AddDataBindings(IBindableComponent lookUpEdit, string propertyName)
        {
            lookUpEdit.AddDataBindings("EditValue", ViewModel, propertyName, true, DataSourceUpdateMode.OnPropertyChanged);
        }
        
        /// <summary>
        /// Clears every dependent binding first so that hidden editors stop pushing stale values
        /// into the view model. Then it reloads the operator list for the group and binds only the
        /// editors that SetVisibility shows.
        /// </summary>
        private void UpdateDependViewComponent()
        {
            cboOperand.DataBindings.Clear();
            txtValue1.DataBindings.Clear();
            txtValue2.DataBindings.Clear();
            dtpValue1.DataBindings.Clear();
            dtpValue2.DataBindings.Clear();
            cboOccured.DataBindings.Clear();
            cboValue.DataBindings.Clear();
            
            //Add list localized value by condition type
            cboOperand.SetUpDataSourceAndDropDownRows(_conditionLanguageService.LocalizedGroupConditionsDictionary[ViewModel.GroupType]);
            // The operator list must match the group before ConditionType is bound, or the bound
            // key would find no row.
            AddDataBindings(cboOperand, nameof(FilterConditionViewModel.ConditionType));

            switch (ViewModel.GroupType)
            {
                case ConditionGroupType.String:
                    // Blank checks take no value, so the text box stays unbound.
                    if (ViewModel.ConditionType != ConditionType.IsBlank && ViewModel.ConditionType != ConditionType.IsNotBlank)
                    {
                        AddDataBindings(txtValue1, nameof(FilterConditionViewModel.Value1));
                    }
                    break;

                case ConditionGroupType.Date:
                    if (ViewModel.ConditionType == ConditionType.Occurred)
                    {
                        AddDataBindings(cboOccured, nameof(FilterConditionViewModel.OccuredType));
                    }
                    else if (ViewModel.ConditionType == ConditionType.IsBetween)
                    {
                        // If either bound is unset, both get a two-minute range around now; for
                        // example, 10:00 gives 09:59 to 10:01.
                        if (DateTime.MinValue == ViewModel.Date1 || DateTime.MinValue == ViewModel.Date2)
                        {
                            var now = DateTime.Now;
                            ViewModel.Date1 = now.AddMinutes(-1);
                            ViewModel.Date2 = now.AddMinutes(1);
                        }

                        AddDataBindings(dtpValue1, nameof(FilterConditionViewModel.Date1));
                        AddDataBindings(dtpValue2, nameof(FilterConditionViewModel.Date2));
                    }
                    else if (ViewModel.ConditionType != ConditionType.IsNotBlank && ViewModel.ConditionType != ConditionType.IsBlank && ViewModel.ConditionType != ConditionType.Never)
                    {
                        // A single-date operator gets one minute before now when unset; Never,
                        // IsBlank and IsNotBlank show no date editor.
                        if (DateTime.MinValue == ViewModel.Date1)
                        {
                            var now = DateTime.Now;
                            ViewModel.Date1 = now.AddMinutes(-1);
                        }

                        AddDataBindings(dtpValue1, nameof(FilterConditionViewModel.Date1));
                    }

                    break;
                case ConditionGroupType.Enum:
                    if (ViewModel.ConditionType != ConditionType.IsNotBlank && ViewModel.ConditionType != ConditionType.IsBlank)
                    {
                        var enumType = FilterConditionViewModel.GetEnumType(ViewModel.ColumnName);
                        if (ViewModel.EnumValue == null)
                        {
                            // A missing value becomes the enum's default, the member whose numeric
                            // value is zero.
                            ViewModel.EnumValue = Activator.CreateInstance(enumType);
                        }
                        else
                        {
                            if (enumType != ViewModel.EnumValue.GetType())
                            {
                                // An int, for example 2, is turned into the enum member of the
                                // column's type with that numeric value.
                                if (ViewModel.EnumValue is int)
                                {
                                    ViewModel.EnumValue = Enum.ToObject(enumType, ViewModel.EnumValue);
                                }
                                else
                                {
                                    // Any other mismatched type is reset to the default. The break
                                    // leaves the switch, so cboValue is neither filled nor bound
                                    // in this pass.
                                    ViewModel.EnumValue = Activator.CreateInstance(enumType);
                                    break;
                                }
                            }
                        }

                        // The enum lookup list is keyed by the enum type, so its keys match the
                        // EnumValue just normalized.
                        cboValue.SetUpDataSourceAndDropDownRows(_conditionLanguageService.LocalizedEnumDictionary[enumType]);
                        AddDataBindings(cboValue, nameof(FilterConditionViewModel.EnumValue));
                    }

                    break;
            }
        }
     
        #endregion

        #region sets up visibility for control

        /// <summary>
        /// Field and operator are always shown. The loop covers only columns 1 to 8, leaving the
        /// add and close icons alone. Shown columns get percent widths, while hidden ones shrink to
        /// an absolute width of zero.
        /// </summary>
        private void SetVisibility()
        {
            // Layout is suspended so the many width and dock changes cause a single recalculation
            // at ResumeLayout.
            tlMain.SuspendLayout();
            var visibleControlIndex = new List<int> { tlMain.GetColumn(cboField), tlMain.GetColumn(cboOperand) };

            switch (ViewModel.GroupType)
            {
                case ConditionGroupType.String:
                    if (ViewModel.ConditionType != ConditionType.IsBlank && ViewModel.ConditionType != ConditionType.IsNotBlank)
                    {
                        visibleControlIndex.Add(tlMain.GetColumn(txtValue1));
                    }
                    break;
                case ConditionGroupType.Date:
                    if (ViewModel.ConditionType == ConditionType.Occurred)
                        visibleControlIndex.Add(tlMain.GetColumn(cboOccured));
                    else if (ViewModel.ConditionType == ConditionType.IsBetween)
                    {
                        visibleControlIndex.Add(tlMain.GetColumn(dtpValue1));
                        visibleControlIndex.Add(tlMain.GetColumn(dtpValue2));
                    }
                    else if (ViewModel.ConditionType != ConditionType.IsNotBlank && ViewModel.ConditionType != ConditionType.IsBlank && ViewModel.ConditionType != ConditionType.Never)
                        visibleControlIndex.Add(tlMain.GetColumn(dtpValue1));
                    break;
                case ConditionGroupType.Enum:
                    if (ViewModel.ConditionType != ConditionType.IsNotBlank && ViewModel.ConditionType != ConditionType.IsBlank)
                    {
                        visibleControlIndex.Add(tlMain.GetColumn(cboValue));
                    }
                    break;
            }


            const bool isVisible = true;
            for (int i = 1; i < tlMain.ColumnCount - 1; i++)
            {
                var columnStyle = tlMain.ColumnStyles[i];
                // Every column in this range holds one editor (see InitializeComponent), so c is
                // expected to be non-null here.
                var c = tlMain.GetControlFromPosition(i, 0);
                if (visibleControlIndex.Contains(i))
                {
                    c.Visible = isVisible;
                    c.Dock = DockStyle.Fill;
                    columnStyle.SizeType = SizeType.Percent;
                }
                else
                {
                    c.Width = 0;
                    columnStyle.Width = 0;
                    c.Visible = !isVisible;
                    c.Dock = DockStyle.None;
                    columnStyle.SizeType = SizeType.Absolute;
                }

                // Popup editors whose text box is hidden get the border blue as text color; the
                // others get the normal edit color.
                if (c is PopupBaseEdit popup)
                {
                    popup.ForeColor = popup.Properties.TextEditStyle == TextEditStyles.HideTextEditor
                        ? GuiSettings.BlueBorderColor
                        : GuiSettings.TextEditForeColor;

                }
            }

            // At least two columns are always listed, so there is no division by zero. Integer
            // division splits the width: four visible editors get 25 each, three get 33 each.
            int percent = 100 / visibleControlIndex.Count;
            foreach (int index in visibleControlIndex)
            {
               
                tlMain.ColumnStyles[index].Width = percent;
            }
            tlMain.ResumeLayout();
        }
        
        #endregion

        /// <summary>
        /// InitializeComponent never creates the components container, so only the base disposal
        /// does any work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a single-row, ten-column table: 0 add icon, 1 field, 2 operator, 3 enum value, 4
        /// occurred, 5 and 6 text, 7 and 8 dates, 9 close icon. SetVisibility relies on these
        /// positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlMain = new TableLayoutPanel();
            this.dtpValue2 = new DateEdit();
            this.picClose = new PictureEdit();
            this.cboValue = new LookUpEdit();
            this.dtpValue1 = new DateEdit();
            this.txtValue2 = new TextEdit();
            this.txtValue1 = new TextEdit();
            this.cboOccured = new LookUpEdit();
            this.cboOperand = new LookUpEdit();
            this.cboField = new LookUpEdit();
            this.picAddNewOption = new PictureEdit();
            this.tlMain.SuspendLayout();
            ((ISupportInitialize)(this.dtpValue2.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dtpValue2.Properties)).BeginInit();
            ((ISupportInitialize)(this.picClose.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.dtpValue1.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dtpValue1.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtValue2.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtValue1.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboOccured.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboOperand.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboField.Properties)).BeginInit();
            ((ISupportInitialize)(this.picAddNewOption.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlMain
            // 
            this.tlMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlMain.BackColor = Color.Transparent;
            this.tlMain.ColumnCount = 10;
            this.tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.49894F));
            this.tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.49894F));
            this.tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50305F));
            this.tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.49894F));
            this.tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.49894F));
            this.tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.49894F));
            this.tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.49895F));
            this.tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.50328F));
            this.tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 31F));
            this.tlMain.Controls.Add(this.dtpValue2, 8, 0);
            this.tlMain.Controls.Add(this.picClose, 9, 0);
            this.tlMain.Controls.Add(this.cboValue, 3, 0);
            this.tlMain.Controls.Add(this.dtpValue1, 7, 0);
            this.tlMain.Controls.Add(this.txtValue2, 6, 0);
            this.tlMain.Controls.Add(this.txtValue1, 5, 0);
            this.tlMain.Controls.Add(this.cboOccured, 4, 0);
            this.tlMain.Controls.Add(this.cboOperand, 2, 0);
            this.tlMain.Controls.Add(this.cboField, 1, 0);
            this.tlMain.Controls.Add(this.picAddNewOption, 0, 0);
            this.tlMain.Dock = DockStyle.Fill;
            this.tlMain.Font = new Font("Segoe UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.tlMain.Location = new Point(0, 0);
            this.tlMain.Margin = new Padding(0);
            this.tlMain.Name = "tlMain";
            this.tlMain.RowCount = 1;
            this.tlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlMain.Size = new Size(725, 25);
            this.tlMain.TabIndex = 119;
            // 
            // dtpValue2
            // 
            this.dtpValue2.Dock = DockStyle.Fill;
            this.dtpValue2.EditValue = null;
            this.dtpValue2.Location = new Point(608, 3);
            this.dtpValue2.Name = "dtpValue2";
            this.dtpValue2.Properties.AllowNullInput = DefaultBoolean.False;
            this.dtpValue2.Properties.Appearance.Font = new Font("Segoe UI", 8F);
            this.dtpValue2.Properties.Appearance.Options.UseFont = true;
            this.dtpValue2.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dtpValue2.Properties.CalendarTimeEditing = DefaultBoolean.True;
            this.dtpValue2.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.dtpValue2.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "g";
            this.dtpValue2.Properties.CalendarTimeProperties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dtpValue2.Properties.CalendarTimeProperties.EditFormat.FormatString = "g";
            this.dtpValue2.Properties.CalendarTimeProperties.EditFormat.FormatType = FormatType.DateTime;
            this.dtpValue2.Properties.CalendarView = CalendarView.Classic;
            this.dtpValue2.Properties.DisplayFormat.FormatString = "g";
            this.dtpValue2.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dtpValue2.Properties.EditFormat.FormatString = "g";
            this.dtpValue2.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.dtpValue2.Properties.Mask.EditMask = "g";
            this.dtpValue2.Properties.VistaDisplayMode = DefaultBoolean.True;
            this.dtpValue2.Size = new Size(77, 20);
            this.dtpValue2.TabIndex = 10;
            // 
            // picClose
            // 
            this.picClose.Dock = DockStyle.Fill;
            this.picClose.EditValue = Resources.icon_close;
            this.picClose.Location = new Point(691, 3);
            this.picClose.Name = "picClose";
            this.picClose.Properties.Appearance.BackColor = Color.Transparent;
            this.picClose.Properties.Appearance.Options.UseBackColor = true;
            this.picClose.Properties.BorderStyle = BorderStyles.NoBorder;
            this.picClose.Properties.ShowMenu = false;
            this.picClose.Properties.ZoomAccelerationFactor = 1D;
            this.picClose.Size = new Size(31, 19);
            this.picClose.TabIndex = 114;
            this.picClose.ToolTip = "Remove";
            // 
            // cboValue
            // 
            this.cboValue.Dock = DockStyle.Fill;
            this.cboValue.Location = new Point(197, 3);
            this.cboValue.Name = "cboValue";
            this.cboValue.Properties.Appearance.BackColor = SystemColors.Window;
            this.cboValue.Properties.Appearance.Font = new Font("Segoe UI", 8F);
            this.cboValue.Properties.Appearance.Options.UseBackColor = true;
            this.cboValue.Properties.Appearance.Options.UseFont = true;
            this.cboValue.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cboValue.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Key", "Key", 20, FormatType.None, "", false, HorzAlignment.Default),
            new LookUpColumnInfo("Value", "Value")});
            this.cboValue.Properties.DisplayMember = "Value";
            this.cboValue.Properties.NullText = "";
            this.cboValue.Properties.ShowFooter = false;
            this.cboValue.Properties.ShowHeader = false;
            this.cboValue.Properties.ValueMember = "Key";
            this.cboValue.Size = new Size(77, 20);
            this.cboValue.TabIndex = 115;
            // 
            // dtpValue1
            // 
            this.dtpValue1.Dock = DockStyle.Fill;
            this.dtpValue1.EditValue = null;
            this.dtpValue1.Location = new Point(526, 3);
            this.dtpValue1.Name = "dtpValue1";
            this.dtpValue1.Properties.AllowNullInput = DefaultBoolean.False;
            this.dtpValue1.Properties.Appearance.Font = new Font("Segoe UI", 8F);
            this.dtpValue1.Properties.Appearance.Options.UseFont = true;
            this.dtpValue1.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dtpValue1.Properties.CalendarTimeEditing = DefaultBoolean.True;
            this.dtpValue1.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.dtpValue1.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "g";
            this.dtpValue1.Properties.CalendarTimeProperties.DisplayFormat.FormatType = FormatType.Custom;
            this.dtpValue1.Properties.CalendarTimeProperties.EditFormat.FormatString = "g";
            this.dtpValue1.Properties.CalendarTimeProperties.EditFormat.FormatType = FormatType.Custom;
            this.dtpValue1.Properties.CalendarTimeProperties.Mask.EditMask = "g";
            this.dtpValue1.Properties.CalendarView = CalendarView.Classic;
            this.dtpValue1.Properties.DisplayFormat.FormatString = "g";
            this.dtpValue1.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dtpValue1.Properties.EditFormat.FormatString = "g";
            this.dtpValue1.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.dtpValue1.Properties.Mask.EditMask = "g";
            this.dtpValue1.Properties.VistaDisplayMode = DefaultBoolean.True;
            this.dtpValue1.Size = new Size(76, 20);
            this.dtpValue1.TabIndex = 11;
            // 
            // txtValue2
            // 
            this.txtValue2.Dock = DockStyle.Fill;
            this.txtValue2.Location = new Point(444, 3);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Properties.Appearance.Font = new Font("Segoe UI", 8F);
            this.txtValue2.Properties.Appearance.Options.UseFont = true;
            this.txtValue2.Size = new Size(76, 20);
            this.txtValue2.TabIndex = 9;
            this.txtValue2.Tag = "false";
            // 
            // txtValue1
            // 
            this.txtValue1.Dock = DockStyle.Fill;
            this.txtValue1.Location = new Point(362, 3);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Properties.Appearance.Font = new Font("Segoe UI", 8F);
            this.txtValue1.Properties.Appearance.Options.UseFont = true;
            this.txtValue1.Size = new Size(76, 20);
            this.txtValue1.TabIndex = 113;
            this.txtValue1.Tag = "false";
            // 
            // cboOccured
            // 
            this.cboOccured.Dock = DockStyle.Fill;
            this.cboOccured.Location = new Point(280, 3);
            this.cboOccured.Name = "cboOccured";
            this.cboOccured.Properties.Appearance.BackColor = SystemColors.Window;
            this.cboOccured.Properties.Appearance.Font = new Font("Segoe UI", 8F);
            this.cboOccured.Properties.Appearance.Options.UseBackColor = true;
            this.cboOccured.Properties.Appearance.Options.UseFont = true;
            this.cboOccured.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cboOccured.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Key", "Key", 20, FormatType.None, "", false, HorzAlignment.Default),
            new LookUpColumnInfo("Value", "Value")});
            this.cboOccured.Properties.DisplayMember = "Value";
            this.cboOccured.Properties.NullText = "";
            this.cboOccured.Properties.ShowFooter = false;
            this.cboOccured.Properties.ShowHeader = false;
            this.cboOccured.Properties.ValueMember = "Key";
            this.cboOccured.Size = new Size(76, 20);
            this.cboOccured.TabIndex = 8;
            // 
            // cboOperand
            // 
            this.cboOperand.Dock = DockStyle.Fill;
            this.cboOperand.Location = new Point(115, 3);
            this.cboOperand.Name = "cboOperand";
            this.cboOperand.Properties.Appearance.BackColor = SystemColors.Window;
            this.cboOperand.Properties.Appearance.Font = new Font("Segoe UI", 8F);
            this.cboOperand.Properties.Appearance.Options.UseBackColor = true;
            this.cboOperand.Properties.Appearance.Options.UseFont = true;
            this.cboOperand.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cboOperand.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Key", "Key", 20, FormatType.None, "", false, HorzAlignment.Default),
            new LookUpColumnInfo("Value", "Value")});
            this.cboOperand.Properties.DisplayMember = "Value";
            this.cboOperand.Properties.NullText = "";
            this.cboOperand.Properties.ShowFooter = false;
            this.cboOperand.Properties.ShowHeader = false;
            this.cboOperand.Properties.ValueMember = "Key";
            this.cboOperand.Size = new Size(76, 20);
            this.cboOperand.TabIndex = 7;
            // 
            // cboField
            // 
            this.cboField.Dock = DockStyle.Fill;
            this.cboField.Location = new Point(33, 3);
            this.cboField.Name = "cboField";
            this.cboField.Properties.AllowDropDownWhenReadOnly = DefaultBoolean.False;
            this.cboField.Properties.AllowNullInput = DefaultBoolean.False;
            this.cboField.Properties.Appearance.BackColor = SystemColors.Window;
            this.cboField.Properties.Appearance.Font = new Font("Segoe UI", 8F);
            this.cboField.Properties.Appearance.Options.UseBackColor = true;
            this.cboField.Properties.Appearance.Options.UseFont = true;
            this.cboField.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cboField.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Key", "Key", 20, FormatType.None, "", false, HorzAlignment.Default),
            new LookUpColumnInfo("Value", "Value")});
            this.cboField.Properties.DisplayMember = "Value";
            this.cboField.Properties.NullText = "";
            this.cboField.Properties.NullValuePromptShowForEmptyValue = true;
            this.cboField.Properties.ShowFooter = false;
            this.cboField.Properties.ShowHeader = false;
            this.cboField.Properties.ValueMember = "Key";
            this.cboField.Size = new Size(76, 20);
            this.cboField.TabIndex = 6;
            // 
            // picAddNewOption
            // 
            this.picAddNewOption.Dock = DockStyle.Fill;
            this.picAddNewOption.EditValue = Resources.add16;
            this.picAddNewOption.Location = new Point(3, 3);
            this.picAddNewOption.Name = "picAddNewOption";
            this.picAddNewOption.Properties.Appearance.BackColor = Color.Transparent;
            this.picAddNewOption.Properties.Appearance.Options.UseBackColor = true;
            this.picAddNewOption.Properties.BorderStyle = BorderStyles.NoBorder;
            this.picAddNewOption.Properties.ShowMenu = false;
            this.picAddNewOption.Properties.ZoomAccelerationFactor = 1D;
            this.picAddNewOption.Size = new Size(24, 19);
            this.picAddNewOption.TabIndex = 119;
            this.picAddNewOption.ToolTip = "Add";
            // 
            // FilterConditionControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlMain);
            this.Margin = new Padding(0);
            this.Name = "FilterConditionControl";
            this.Size = new Size(725, 25);
            this.tlMain.ResumeLayout(false);
            ((ISupportInitialize)(this.dtpValue2.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dtpValue2.Properties)).EndInit();
            ((ISupportInitialize)(this.picClose.Properties)).EndInit();
            ((ISupportInitialize)(this.cboValue.Properties)).EndInit();
            ((ISupportInitialize)(this.dtpValue1.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dtpValue1.Properties)).EndInit();
            ((ISupportInitialize)(this.txtValue2.Properties)).EndInit();
            ((ISupportInitialize)(this.txtValue1.Properties)).EndInit();
            ((ISupportInitialize)(this.cboOccured.Properties)).EndInit();
            ((ISupportInitialize)(this.cboOperand.Properties)).EndInit();
            ((ISupportInitialize)(this.cboField.Properties)).EndInit();
            ((ISupportInitialize)(this.picAddNewOption.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

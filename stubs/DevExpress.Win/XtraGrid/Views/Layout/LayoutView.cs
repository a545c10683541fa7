// Stand-ins for DevExpress.XtraGrid.Views.Layout (DevExpress is served by no registry): a view showing
// each row as a card laid out like its TemplateCard, whose LayoutViewFields show the values of the
// LayoutViewColumns bound to them (at their Location and Size, with the column's editor and appearance).
// Cards stand in a column, a row or wrapped columns (ViewMode); CustomDrawCardBackground is raised for
// each card, and CalcHitInfo tells which card and field a point falls on.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutCardArrangeRule { ShowWholeCards, AllowPartialCards, AllowPartialRightColumn }
    public enum LayoutViewMode { SingleRecord, Column, MultiColumn }
    public enum ScrollBarOrientation { Default, Vertical }

    public class LayoutView : ColumnView
    {
        LayoutViewControl control;
        LayoutViewCard templateCard;
        Size cardMinSize = new Size(200, 20);
        int cardHorzInterval = 2, cardVertInterval = 2;
        BorderStyles borderStyle = BorderStyles.Default;

        public LayoutView()
        {
            Appearance = new LayoutViewAppearances(() => Invalidate());
            OptionsBehavior = new LayoutViewOptionsBehavior(this);
            OptionsView = new LayoutViewOptionsView(this);
        }

        public LayoutView(GridControl grid) : this() { GridControl = grid; }

        protected override string ViewName => "LayoutView";

        public LayoutViewAppearances Appearance { get; }
        public LayoutViewOptionsBehavior OptionsBehavior { get; }
        public LayoutViewOptionsCustomization OptionsCustomization { get; } = new LayoutViewOptionsCustomization();
        public LayoutViewOptionsMultiRecordMode OptionsMultiRecordMode { get; } = new LayoutViewOptionsMultiRecordMode();
        public LayoutViewOptionsSingleRecordMode OptionsSingleRecordMode { get; } = new LayoutViewOptionsSingleRecordMode();
        public LayoutViewOptionsView OptionsView { get; }

        /// <summary>The card every row's card is laid out like.</summary>
        public LayoutViewCard TemplateCard { get => templateCard; set { templateCard = value; LayoutChanged(); } }

        public Size CardMinSize { get => cardMinSize; set { cardMinSize = value; LayoutChanged(); } }
        public int CardHorzInterval { get => cardHorzInterval; set { cardHorzInterval = value; LayoutChanged(); } }
        public int CardVertInterval { get => cardVertInterval; set { cardVertInterval = value; LayoutChanged(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; LayoutChanged(); } }
        /// <summary>
        /// Kept but never read in this stub. DevExpress uses the paint style name to choose how the
        /// view is drawn.
        /// </summary>
        public string PaintStyleName { get; set; }

        public event LayoutViewCustomDrawCardBackgroundEventHandler CustomDrawCardBackground;

        internal void RaiseCustomDrawCardBackground(LayoutViewCustomDrawCardBackgroundEventArgs e) => CustomDrawCardBackground?.Invoke(this, e);

        internal LayoutViewControl LayoutViewControl
        {
            get
            {
                if (control == null)
                {
                    control = new LayoutViewControl(this);
                    HasViewControl = true;
                }
                return control;
            }
        }

        internal override Control ViewControl => LayoutViewControl;

        internal override GridColumn CreateColumn(string fieldName) => new LayoutViewColumn { FieldName = fieldName };

        internal override void UpdateLayout() => control?.UpdateFromView();

        internal override void OnRowsChanged(bool structure) => control?.UpdateFromView();

        internal override void OnFocusedRowMoved(int previous, int current) => control?.ScrollToCard(current);

        /// <summary>Which card and field <paramref name="point"/> (GridControl coordinates) falls on.</summary>
        public LayoutViewHitInfo CalcHitInfo(Point point) => LayoutViewControl.CalcHitInfo(point);

        public override BaseViewInfo GetViewInfo() => new LayoutViewInfo(this);

        /// <summary>The fields of a card with their columns: the template's, or one per shown column when there is no template.</summary>
        internal List<LayoutViewField> CardFields()
        {
            var fields = new List<LayoutViewField>();
            if (templateCard != null) Collect(templateCard, Point.Empty, fields);
            if (fields.Count > 0) return fields;
            var y = 0;
            foreach (var column in VisibleOrder)
            {
                var field = (column as LayoutViewColumn)?.LayoutViewField ?? new LayoutViewField { Text = column.Caption };
                if (field.Column == null) field.Column = column;
                field.CardOffset = new Point(0, y);
                if (field.Size.IsEmpty) field.Size = new Size(cardMinSize.Width, 22);
                fields.Add(field);
                y += field.Size.Height;
            }
            return fields;
        }

        void Collect(LayoutGroup group, Point offset, List<LayoutViewField> fields)
        {
            foreach (var item in group.Items)
            {
                if (item.Visibility == XtraLayout.Utils.LayoutVisibility.Never || item.Visibility == XtraLayout.Utils.LayoutVisibility.OnlyInCustomization) continue;
                var at = new Point(offset.X + item.Location.X, offset.Y + item.Location.Y);
                if (item is LayoutViewField field)
                {
                    if (field.Column != null && Columns.IndexOf(field.Column) >= 0)
                    {
                        field.CardOffset = at;
                        fields.Add(field);
                    }
                }
                else if (item is LayoutGroup inner) Collect(inner, at, fields);
            }
        }

        /// <summary>Size of one card: what its fields take, at least CardMinSize.</summary>
        internal Size CardSize()
        {
            var fields = CardFields();
            var width = fields.Count == 0 ? 0 : fields.Max(f => f.CardOffset.X + f.Size.Width);
            var height = fields.Count == 0 ? 0 : fields.Max(f => f.CardOffset.Y + f.Size.Height);
            height += OptionsView.ShowCardCaption ? CaptionHeight : 0;
            return new Size(Math.Max(cardMinSize.Width, width + 2), Math.Max(cardMinSize.Height, height + 2));
        }

        internal int CaptionHeight => Appearance.CardCaption.GetFont(GridControl?.Font ?? Control.DefaultFont).Height + 6;
    }

    public class LayoutViewField : LayoutItem
    {
        /// <summary>The column whose value the field shows.</summary>
        internal GridColumn Column { get; set; }

        /// <summary>Where the field stands in a card (its Location plus its groups').</summary>
        internal Point CardOffset { get; set; }

        public int EditorPreferredWidth { get; set; }
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;
    }

    public class LayoutViewCard : LayoutGroup
    {
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public XtraTab.PageAppearance AppearanceTabPage { get; } = new XtraTab.PageAppearance((s, e) => { });
        public GroupElementLocation HeaderButtonsLocation { get; set; }
    }

    public class LayoutViewAppearances
    {
        internal LayoutViewAppearances(Action changed)
        {
            AppearanceObject Make()
            {
                var a = new AppearanceObject();
                a.Changed += (s, e) => changed();
                return a;
            }
            Card = Make(); CardCaption = Make(); FieldCaption = Make(); FieldEditingValue = Make(); FieldValue = Make();
            FilterCloseButton = Make(); FilterPanel = Make(); FocusedCardCaption = Make(); HeaderPanel = Make();
            HideSelectionCardCaption = Make(); SelectedCardCaption = Make(); SelectionFrame = Make(); SeparatorLine = Make();
            ViewBackground = Make(); ViewCaption = Make();
        }

        public AppearanceObject Card { get; }
        public AppearanceObject CardCaption { get; }
        public AppearanceObject FieldCaption { get; }
        public AppearanceObject FieldEditingValue { get; }
        public AppearanceObject FieldValue { get; }
        public AppearanceObject FilterCloseButton { get; }
        public AppearanceObject FilterPanel { get; }
        public AppearanceObject FocusedCardCaption { get; }
        public AppearanceObject HeaderPanel { get; }
        public AppearanceObject HideSelectionCardCaption { get; }
        public AppearanceObject SelectedCardCaption { get; }
        public AppearanceObject SelectionFrame { get; }
        public AppearanceObject SeparatorLine { get; }
        public AppearanceObject ViewBackground { get; }
        public AppearanceObject ViewCaption { get; }
    }

    public class LayoutViewOptionsBehavior
    {
        readonly LayoutView view;
        ScrollVisibility scrollVisibility = ScrollVisibility.Auto;

        internal LayoutViewOptionsBehavior(LayoutView view) { this.view = view; }

        public ScrollVisibility ScrollVisibility { get => scrollVisibility; set { scrollVisibility = value; view.LayoutChanged(); } }
    }

    /// <summary>
    /// These flags are only stored, because this stub has no runtime customization form. In
    /// DevExpress they show or hide parts of that form.
    /// </summary>
    public class LayoutViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowGroupCardCaptions { get; set; } = true;
        public bool ShowGroupCardIndents { get; set; } = true;
        public bool ShowGroupCards { get; set; } = true;
        public bool ShowGroupFields { get; set; } = true;
        public bool ShowGroupHiddenItems { get; set; } = true;
        public bool ShowGroupLayout { get; set; } = true;
        public bool ShowGroupLayoutTreeView { get; set; } = true;
        public bool ShowGroupView { get; set; } = true;
        public bool ShowResetShrinkButtons { get; set; } = true;
        public bool ShowSaveLoadLayoutButtons { get; set; } = true;
    }

    public class LayoutViewOptionsMultiRecordMode
    {
        public ScrollBarOrientation MultiColumnScrollBarOrientation { get; set; }
    }

    public class LayoutViewOptionsSingleRecordMode
    {
        public bool StretchCardToViewWidth { get; set; }
    }

    public class LayoutViewOptionsView
    {
        readonly LayoutView view;
        LayoutViewMode viewMode = LayoutViewMode.SingleRecord;
        bool showCardCaption = true;
        ContentAlignment contentAlignment = ContentAlignment.TopLeft;

        internal LayoutViewOptionsView(LayoutView view) { this.view = view; }

        /// <summary>
        /// AllowHotTrackFields, ShowCardExpandButton and ShowFieldHints are only stored. Unlike
        /// DevExpress, this stub draws no hot-tracking, card expand button or field hint.
        /// </summary>
        public bool AllowHotTrackFields { get; set; } = true;
        /// <summary>
        /// Stored only. The stub places every card whatever the rule, whereas DevExpress uses it to
        /// decide whether partly visible cards are shown.
        /// </summary>
        public LayoutCardArrangeRule CardArrangeRule { get; set; }
        public ContentAlignment ContentAlignment { get => contentAlignment; set { contentAlignment = value; view.LayoutChanged(); } }
        public bool ShowCardBorderIfCaptionHidden { get; set; } = true;
        public bool ShowCardCaption { get => showCardCaption; set { showCardCaption = value; view.LayoutChanged(); } }
        public bool ShowCardExpandButton { get; set; } = true;
        public bool ShowCardLines { get; set; } = true;
        public bool ShowFieldHints { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowHeaderPanel { get; set; } = true;
        public LayoutViewMode ViewMode { get => viewMode; set { viewMode = value; view.LayoutChanged(); } }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public class LayoutViewCustomDrawCardBackgroundEventArgs : CustomDrawEventArgs
    {
        internal LayoutViewCustomDrawCardBackgroundEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, Action defaultDraw)
            : base(cache, bounds, appearance, defaultDraw)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public delegate void LayoutViewCustomDrawCardBackgroundEventHandler(object sender, LayoutViewCustomDrawCardBackgroundEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    public class LayoutViewHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        internal bool InCard { get; set; }

        /// <summary>True when the point is on a field of a card.</summary>
        public bool InField { get; internal set; }
    }

    public class LayoutViewInfo : BaseViewInfo
    {
        readonly LayoutView view;

        internal LayoutViewInfo(LayoutView view)
        {
            this.view = view;
            Calc(null, Rectangle.Empty);
        }

        public override void Calc(Graphics g, Rectangle bounds) => Bounds = view.LayoutViewControl.ViewBoundsInGrid;

        /// <summary>The height needed to show every card in a view of <paramref name="viewRect"/>'s width.</summary>
        public int CalcRealViewHeight(Rectangle viewRect, bool full) => view.LayoutViewControl.ContentSize(viewRect.Width).Height;
    }
}

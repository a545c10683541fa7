// Stand-in for DevExpress.XtraReports.UI.XRControl and what hangs on it (DevExpress is served by no
// registry): position and size in report units (hundredths of an inch), the style values a control
// takes from its parent when it sets none (font, colours, borders, padding, alignment), its child
// controls, data bindings (XRBinding), formatting rules (FormattingRule with a "[Field] == value"
// condition), summaries and calculated fields. ReportRenderer lays them out and writes them to PDF.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum VerticalAnchorStyles { None, Top, Bottom, Both }

    public enum FieldType { None, Int32 }

    /// <summary>Which of a control's own style values win over its style; the control's own values
    /// are used whenever set, so these only record the designer's choice.</summary>
    public class StylePriority
    {
        public bool UseBackColor { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    public class XRControl : Component
    {
        static readonly Font DefaultFont = new Font("Times New Roman", 9.75F);
        Color? backColor, borderColor, foreColor;
        float? borderWidth;
        BorderSide? borders;
        Font font;
        PaddingInfo? padding;
        TextAlignment? textAlignment;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
        }

        internal XRControl ParentControl { get; set; }

        public string Name { get; set; }
        public float Dpi { get; set; } = 100F;
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; } = new SizeF(100F, 25F);
        public float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        public virtual float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public virtual string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool Multiline { get; set; }
        public bool LockedInUserDesigner { get; set; }

        public Color BackColor { get => backColor ?? ParentControl?.BackColor ?? Color.Transparent; set => backColor = value; }
        public Color BorderColor { get => borderColor ?? ParentControl?.BorderColor ?? Color.Black; set => borderColor = value; }
        public float BorderWidth { get => borderWidth ?? ParentControl?.BorderWidth ?? 1F; set => borderWidth = value; }
        public BorderSide Borders { get => borders ?? ParentControl?.Borders ?? BorderSide.None; set => borders = value; }
        public Color ForeColor { get => foreColor ?? ParentControl?.ForeColor ?? Color.Black; set => foreColor = value; }
        public Font Font { get => font ?? ParentControl?.Font ?? DefaultFont; set => font = value; }
        public PaddingInfo Padding { get => padding ?? ParentControl?.Padding ?? new PaddingInfo(0, 0, 0, 0, 100F); set => padding = value; }
        public TextAlignment TextAlignment { get => textAlignment ?? ParentControl?.TextAlignment ?? TextAlignment.TopLeft; set => textAlignment = value; }

        public StylePriority StylePriority { get; } = new StylePriority();
        public XRControlCollection Controls { get; }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public FormattingRuleCollection FormattingRules { get; } = new FormattingRuleCollection();

        internal RectangleF Bounds => new RectangleF(LocationFloat.X, LocationFloat.Y, SizeF.Width, SizeF.Height);

        /// <summary>The report (or detail report) whose current row this control's bindings read.</summary>
        internal XtraReportBase DataOwner
        {
            get
            {
                for (var control = ParentControl; control != null; control = control.ParentControl)
                    if (control is XtraReportBase report) return report;
                return this as XtraReportBase;
            }
        }

        internal XtraReport RootReport
        {
            get
            {
                XRControl control = this;
                while (control.ParentControl != null) control = control.ParentControl;
                return control as XtraReport;
            }
        }

        /// <summary>Lays the control out at <paramref name="offset"/> (the top left of its band or parent)
        /// with the data of the current rows, adding what it draws to the page.</summary>
        internal virtual void Layout(ReportRenderer renderer, PointF offset)
        {
            foreach (var child in Controls)
                if (child.Visible) child.Layout(renderer, new PointF(offset.X + child.LocationFloat.X, offset.Y + child.LocationFloat.Y));
        }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        readonly XRControl owner;

        internal XRControlCollection(XRControl owner) { this.owner = owner; }

        public void AddRange(XRControl[] controls)
        {
            foreach (var control in controls) Add(control);
        }

        protected override void InsertItem(int index, XRControl item)
        {
            item.ParentControl = owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>Binds a control property (the designer binds "Text") to a data member of the current row.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
        }

        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public void AddRange(XRBinding[] bindings)
        {
            foreach (var binding in bindings) Add(binding);
        }

        public XRBinding this[string propertyName]
        {
            get
            {
                foreach (var binding in this)
                    if (binding.PropertyName == propertyName) return binding;
                return null;
            }
        }
    }

    /// <summary>A summary over a control's bound values; the report texts set their totals themselves,
    /// so only the format is kept.</summary>
    public class XRSummary
    {
        public string FormatString { get; set; }
    }

    public class XRFormattingRuleFormatting
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BackColor { get; set; } = Color.Empty;
    }

    /// <summary>Changes a control's look for the rows that meet <see cref="Condition"/>, an expression
    /// of the form "[Field] op value" (op: ==, =, !=, &lt;&gt;, &lt;, &lt;=, &gt;, &gt;=).</summary>
    public class FormattingRule
    {
        static readonly Regex Comparison = new Regex(@"^\s*\[([^\]]+)\]\s*(==|=|!=|<>|<=|>=|<|>)\s*(.+?)\s*$", RegexOptions.Compiled);

        public string Name { get; set; }
        public string Condition { get; set; }
        public object DataSource { get; set; }
        public XRFormattingRuleFormatting Formatting { get; } = new XRFormattingRuleFormatting();

        internal bool Applies(XtraReport report, object row)
        {
            var match = Comparison.Match(Condition ?? "");
            if (!match.Success) return false;
            var value = ReportRenderer.FieldValue(report, row, match.Groups[1].Value);
            if (value == null || value is DBNull) return false;
            var literal = match.Groups[3].Value;
            object expected = literal.Length >= 2 && literal[0] == '\'' && literal[literal.Length - 1] == '\''
                ? literal.Substring(1, literal.Length - 2)
                : double.TryParse(literal, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number
                : bool.TryParse(literal, out var flag) ? (object)flag : literal;
            int? order = null;
            if (expected is double d && value is IConvertible && !(value is string))
                try { order = Convert.ToDouble(value, CultureInfo.InvariantCulture).CompareTo(d); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException) { }
            if (order == null && !(value is bool)) order = string.Compare(Convert.ToString(value, CultureInfo.InvariantCulture), Convert.ToString(expected, CultureInfo.InvariantCulture), StringComparison.Ordinal);
            switch (match.Groups[2].Value)
            {
                case "==":
                case "=": return order == 0 || DataSourceHelper.ValuesEqual(value, expected);
                case "!=":
                case "<>": return !(order == 0 || DataSourceHelper.ValuesEqual(value, expected));
                case "<": return order < 0;
                case "<=": return order <= 0;
                case ">": return order > 0;
                default: return order >= 0;
            }
        }
    }

    public class FormattingRuleCollection : Collection<FormattingRule> { }

    public class FormattingRuleSheet : Collection<FormattingRule>
    {
        public void AddRange(FormattingRule[] rules)
        {
            foreach (var rule in rules) Add(rule);
        }
    }

    public class CalculatedFieldScripts
    {
        /// <summary>The name of the report-script method that gives the field's value.</summary>
        public string OnGetValue { get; set; }
    }

    /// <summary>A field computed per row by a report script. The scripts' source is no part of the
    /// report here, so the field has no value (null) and conditions on it do not hold.</summary>
    public class CalculatedField : Component
    {
        public string Name { get; set; }
        public object DataSource { get; set; }
        public FieldType FieldType { get; set; }
        public CalculatedFieldScripts Scripts { get; } = new CalculatedFieldScripts();

        internal object GetValue(object row) => null;
    }

    public class CalculatedFieldCollection : Collection<CalculatedField>
    {
        public void AddRange(CalculatedField[] fields)
        {
            foreach (var field in fields) Add(field);
        }
    }
}

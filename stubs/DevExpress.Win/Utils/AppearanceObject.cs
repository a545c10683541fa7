// Stand-in for DevExpress.Utils.AppearanceObject/AppearanceOptions/TextOptions (DevExpress is served by
// no registry): colours, font and text layout that the owning control applies to itself. Setting a
// value switches its Options.Use* flag on, as the designer code expects.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Extensions;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        Color backColor, backColor2, foreColor, borderColor;
        Font font;
        FontStyle fontStyleDelta;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        /// <summary>Raised on every change so that the owner can repaint or re-apply itself.</summary>
        internal event EventHandler Changed;
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        public Color BackColor { get => backColor; set { backColor = value; Options.SetUse(ref Options.useBackColor, true); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; Options.SetUse(ref Options.useBackColor, true); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.SetUse(ref Options.useForeColor, true); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.SetUse(ref Options.useBorderColor, true); } }
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Options.SetUse(ref Options.useFont, true); } }
        public FontStyle FontStyleDelta { get => fontStyleDelta; set { fontStyleDelta = value; OnChanged(); } }

        internal bool HasBackColor => Options.UseBackColor && !backColor.IsEmpty;
        internal bool HasForeColor => Options.UseForeColor && !foreColor.IsEmpty;
        internal bool HasFont => Options.UseFont && font != null;

        /// <summary>The font with FontStyleDelta added, based on <paramref name="baseFont"/> when this appearance sets none.</summary>
        internal Font GetFont(Font baseFont = null)
        {
            var f = HasFont ? font : baseFont ?? Font;
            return fontStyleDelta == FontStyle.Regular || (f.Style & fontStyleDelta) == fontStyleDelta ? f : new Font(f, f.Style | fontStyleDelta);
        }

        public StringFormat GetStringFormat()
        {
            var format = new StringFormat();
            format.Alignment = ToStringAlignment(TextOptions.HAlignment, StringAlignment.Near);
            format.LineAlignment = ToStringAlignment((HorzAlignment)(int)TextOptions.VAlignment, StringAlignment.Center);
            if (TextOptions.WordWrap != WordWrap.Wrap) format.FormatFlags |= StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }

        static StringAlignment ToStringAlignment(HorzAlignment a, StringAlignment def) =>
            a == HorzAlignment.Near ? StringAlignment.Near : a == HorzAlignment.Center ? StringAlignment.Center : a == HorzAlignment.Far ? StringAlignment.Far : def;

        internal ContentAlignment GetContentAlignment(HorzAlignment defH = HorzAlignment.Near, VertAlignment defV = VertAlignment.Center)
        {
            var h = TextOptions.HAlignment == HorzAlignment.Default ? defH : TextOptions.HAlignment;
            var v = TextOptions.VAlignment == VertAlignment.Default ? defV : TextOptions.VAlignment;
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Center ? 1 : v == VertAlignment.Bottom ? 2 : 0;
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        public Size CalcTextSizeInt(GraphicsCache cache, string text, int width) =>
            Size.Ceiling(cache.Graphics.MeasureString(text ?? string.Empty, GetFont(), width, GetStringFormat()));

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var brush = new SolidBrush(HasForeColor ? foreColor : SystemColors.ControlText))
                cache.Graphics.DrawString(text ?? string.Empty, GetFont(), brush, bounds, GetStringFormat());
        }

        /// <summary>
        /// Applies the colours and font this appearance sets to a control; what it does not set goes back
        /// to <paramref name="defaultBackColor"/> (when given) or to the ambient value of the parent.
        /// </summary>
        internal void ApplyTo(Control control, Color defaultBackColor = default(Color))
        {
            var back = HasBackColor ? backColor : defaultBackColor;
            if (!back.IsEmpty) control.SetBackColor(back); else control.ResetBackColor();
            if (HasForeColor) control.ForeColor = foreColor; else control.ResetForeColor();
            if (HasFont || fontStyleDelta != FontStyle.Regular) control.Font = GetFont(control.Parent?.Font ?? Control.DefaultFont);
            else control.ResetFont();
        }

        /// <summary>A new appearance taking each value from the first of <paramref name="chain"/> that sets it.</summary>
        internal static AppearanceObject Combine(params AppearanceObject[] chain)
        {
            var result = new AppearanceObject();
            foreach (var a in chain)
            {
                if (a == null) continue;
                if (!result.HasBackColor && a.HasBackColor) { result.backColor = a.backColor; result.backColor2 = a.backColor2; result.Options.useBackColor = true; }
                if (!result.HasForeColor && a.HasForeColor) { result.foreColor = a.foreColor; result.Options.useForeColor = true; }
                if (!result.Options.useBorderColor && a.Options.useBorderColor) { result.borderColor = a.borderColor; result.Options.useBorderColor = true; }
                if (!result.HasFont && a.HasFont) { result.font = a.font; result.Options.useFont = true; }
                if (!result.Options.useTextOptions && a.Options.useTextOptions) { result.TextOptions.Assign(a.TextOptions); result.Options.useTextOptions = true; }
                if (result.fontStyleDelta == FontStyle.Regular) result.fontStyleDelta = a.fontStyleDelta;
            }
            return result;
        }

        internal bool IsEmpty => !Options.useBackColor && !Options.useForeColor && !Options.useFont && !Options.useBorderColor && !Options.useTextOptions && fontStyleDelta == FontStyle.Regular;

        internal void Assign(AppearanceObject source)
        {
            backColor = source.backColor; backColor2 = source.backColor2; foreColor = source.foreColor;
            borderColor = source.borderColor; font = source.font; fontStyleDelta = source.fontStyleDelta;
            Options.Assign(source.Options);
            TextOptions.Assign(source.TextOptions);
            OnChanged();
        }
    }

    /// <summary>Stand-in for DevExpress.Utils.SerializableAppearanceObject: an appearance passed to editor buttons.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class AppearanceOptions
    {
        readonly AppearanceObject owner;
        internal bool useBackColor, useForeColor, useBorderColor, useFont, useImage, useTextOptions;

        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

        internal void SetUse(ref bool field, bool value) { field = value; owner.OnChanged(); }

        public bool UseBackColor { get => useBackColor; set => SetUse(ref useBackColor, value); }
        public bool UseForeColor { get => useForeColor; set => SetUse(ref useForeColor, value); }
        public bool UseBorderColor { get => useBorderColor; set => SetUse(ref useBorderColor, value); }
        public bool UseFont { get => useFont; set => SetUse(ref useFont, value); }
        public bool UseImage { get => useImage; set => SetUse(ref useImage, value); }
        public bool UseTextOptions { get => useTextOptions; set => SetUse(ref useTextOptions, value); }

        internal void Assign(AppearanceOptions o)
        {
            useBackColor = o.useBackColor; useForeColor = o.useForeColor; useBorderColor = o.useBorderColor;
            useFont = o.useFont; useImage = o.useImage; useTextOptions = o.useTextOptions;
        }
    }

    public class TextOptions
    {
        readonly AppearanceObject owner;
        HorzAlignment hAlignment;
        VertAlignment vAlignment;
        WordWrap wordWrap;

        internal TextOptions(AppearanceObject owner) { this.owner = owner; }

        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; owner.Options.SetUse(ref owner.Options.useTextOptions, true); } }
        public VertAlignment VAlignment { get => vAlignment; set { vAlignment = value; owner.Options.SetUse(ref owner.Options.useTextOptions, true); } }
        public WordWrap WordWrap { get => wordWrap; set { wordWrap = value; owner.Options.SetUse(ref owner.Options.useTextOptions, true); } }

        internal void Assign(TextOptions o) { hAlignment = o.hAlignment; vAlignment = o.vAlignment; wordWrap = o.wordWrap; }
    }
}

// Stand-in for DevExpress.Utils.FormatInfo (DevExpress is served by no registry): a display format
// applied with string.Format semantics.
using System;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public static FormatInfo CurrentInfo => new FormatInfo();
        public static FormatInfo InvariantInfo => new FormatInfo { Format = System.Globalization.CultureInfo.InvariantCulture };

        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }
        public string FormatString { get; set; } = string.Empty;

        public string GetDisplayText(object value)
        {
            if (value == null) return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value, Format);
            var format = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            return string.Format(Format, format, value);
        }
    }
}

// Stand-in for DevExpress.XtraEditors.Mask.MaskProperties (DevExpress is served by no registry): the input
// mask of a text editor. RegEx masks accept only text that matches (or can still be completed to match)
// the expression; Numeric masks accept a number; the mask also serves as display format on request.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, Numeric, RegEx }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }

        const string Completions = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ.:-/ ";

        /// <summary>Whether <paramref name="text"/> may stand in the editor while it is being typed.</summary>
        internal bool Accepts(string text)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(EditMask)) return true;
            switch (MaskType)
            {
                case MaskType.RegEx:
                    var regex = new Regex("^(?:" + EditMask + ")$");
                    if (regex.IsMatch(text)) return true;
                    // A prefix of a valid text is accepted when one or two more characters can complete it.
                    foreach (var c in Completions)
                    {
                        if (regex.IsMatch(text + c)) return true;
                        foreach (var d in Completions) if (regex.IsMatch(text + c + d)) return true;
                    }
                    return false;
                case MaskType.Numeric:
                    var format = NumberFormatInfo.CurrentInfo;
                    var decimals = NumericDecimals;
                    var pattern = "^" + (NumericAllowsSign ? "-?" : string.Empty) + "[0-9" + Regex.Escape(format.NumberGroupSeparator) + "]*" +
                        (decimals > 0 ? "(" + Regex.Escape(format.NumberDecimalSeparator) + "[0-9]{0," + decimals + "})?" : string.Empty) + "$";
                    return Regex.IsMatch(text, pattern);
                default:
                    return true;
            }
        }

        bool NumericAllowsSign => !EditMask.Contains(";") || !EditMask.EndsWith(";", StringComparison.Ordinal);

        /// <summary>Digits after the decimal separator that a numeric mask such as "n2", "f", "N00" or "#0.00" allows.</summary>
        internal int NumericDecimals
        {
            get
            {
                var mask = EditMask ?? string.Empty;
                var match = Regex.Match(mask, @"^[nNfFcCpP](\d*)$");
                if (match.Success) return match.Groups[1].Value.Length == 0 ? 2 : int.Parse(match.Groups[1].Value);
                if (Regex.IsMatch(mask, @"^[dD]\d*$")) return 0;
                var dot = mask.IndexOf('.');
                return dot < 0 ? 0 : mask.Length - dot - 1;
            }
        }

        /// <summary>The .NET format string for a DateTime mask ("t", "g", "G", "dd.MM.yyyy" …).</summary>
        internal string DateTimeFormat(string fallback) => string.IsNullOrEmpty(EditMask) || MaskType == MaskType.RegEx || MaskType == MaskType.Numeric ? fallback : EditMask;
    }
}

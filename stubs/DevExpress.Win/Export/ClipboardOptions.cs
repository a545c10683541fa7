// Stand-in for DevExpress.Export.ClipboardOptions (DevExpress is served by no registry): the base of the
// copy-to-clipboard options (025's TreeListOptionsClipboard).
using DevExpress.Utils.Controls;

namespace DevExpress.Export
{
    public class ClipboardOptions : BaseOptions
    {
        public ClipboardOptions(bool allowFormattedMode = true)
        {
            AllowFormattedMode = allowFormattedMode;
        }

        /// <summary>Whether copied text keeps the display formatting of the cells.</summary>
        internal bool AllowFormattedMode { get; }
    }
}

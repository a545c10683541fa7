// Stand-in for DevExpress.XtraPrinting.TextAlignment (DevExpress is served by no registry): where report
// controls (026's XRLabel/XRTableCell) place their text. The values are those of
// System.Drawing.ContentAlignment for the same places.
namespace DevExpress.XtraPrinting
{
    public enum TextAlignment
    {
        TopLeft = 1,
        MiddleLeft = 16,
        MiddleCenter = 32,
        BottomLeft = 256,
    }
}

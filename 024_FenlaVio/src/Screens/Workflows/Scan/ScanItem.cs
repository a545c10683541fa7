/*
 * Plain data holder that pairs a scan preset with an image, a title and comment text.
 */
using System.Drawing;
using BranoMex.Interop.Scan;


namespace FenlaVio.Screens.Workflows.Scan
{
    public class ScanItem
    {
        public ScanPreset ScanType { get; set; }

        public Image Image { get; set; }

        public string ScanTitle { get; set; }

        public string Comments { get; set; }
    }
}

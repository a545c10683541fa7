/*
 * Accepts a value only when it is a non-blank string that the shared file-system utility judges to
 * be a valid absolute path.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    public class PathValidationRule : ValidationRule
    {
        public override bool Validate(Control control, object value)
        {
            string path = value as string;

            bool isValid = false;

            // Null, non-string and whitespace-only values never reach the utility call and stay
            // invalid.
            if (!string.IsNullOrWhiteSpace(path))
            {
                isValid = BranoMex.Common.Utility.FileSystemUtility.IsValidAbsolutePath(path);
            }

            return isValid;
        }
    }
}

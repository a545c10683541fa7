/*
 * Editor validation rule that accepts a value only when it is a non-blank string that
 * FileSystemUtility.IsValidAbsolutePath accepts. A null value, a value that is not a string, or a
 * whitespace-only value fails.
 */
using System.Windows.Forms;
using BranoMex.Common.Utility;
using DevExpress.XtraEditors.DXErrorProvider;

namespace FenlaVio.Screens.Workflows.Scan
{
    public class PathValidationRule : ValidationRule
    {
        public override bool Validate(Control control, object value)
        {
            var pathString = value as string;
            var isValid = false;
            if (!string.IsNullOrWhiteSpace(pathString))
            {
                isValid = FileSystemUtility.IsValidAbsolutePath(pathString);
            }

            return isValid;
        }
    }
}

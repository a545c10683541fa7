/*
 * Extends the shared application tools with a skin source for the GUI: the base receives the
 * shutdown handle and application name, and the constructor creates the IniSkin that SkinProvider
 * exposes.
 */
using BranoMex.Contracts;
using BranoMex.Log;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Localization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;

namespace FenlaVio.Context
{
    public class GuiTools : ApplicationTools, ISkinProvider
    {
        public ISkin SkinProvider { get; }
        public GuiTools(WaitHandle shutdownHandle, string applicationName)
            : base(shutdownHandle, applicationName) {
            SkinProvider = new IniSkin();
        }
    }
}

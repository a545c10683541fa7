using System;
using System.Windows.Forms;

namespace FenlaVio.Services
{
    /// <summary>
    /// Opens the page of the user guide for a screen or control; false when it has none.
    /// </summary>
    public interface IHelpService
    {
        bool ShowHelp(Control control);
        bool ShowHelp(Type type);
    }
}

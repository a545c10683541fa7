using FenlaVio.Screens;
using FenlaVio.Screens.Common;

namespace FenlaVio.Grid.Classes
{
    /// <summary>
    /// ProgressChangedEventArgs here resolves from the imported FenlaVio.Screens namespaces, not
    /// System.ComponentModel.
    /// </summary>
    public delegate void JobProgressEventHandler(Screen screen, ProgressChangedEventArgs e);
}

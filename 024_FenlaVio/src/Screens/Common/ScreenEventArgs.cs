/*
 * Carries to ScreenSwitched handlers the screen now shown and the activator that built it. Both
 * are fixed when the object is constructed.
 */
namespace FenlaVio.Screens.Common
{
    using System;

    public class ScreenEventArgs : EventArgs {
        #region Properties



        public Screen Screen { get; }
        public Func<Screen> ScreenActivator { get; }

        #endregion



        public ScreenEventArgs(Screen screen, Func<Screen> screenActivator) {
            Screen = screen;
            ScreenActivator = screenActivator;
        }
    }
}

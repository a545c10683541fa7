/*
 * Navigates between screens shown in one container control. The back stack holds screen activators
 * rather than screen instances, because ScreenDispatcher disposes every screen it replaces.
 * ScreenDispatcher is a single shared map from each container to its current screen and that
 * screen's activator. Its SetScreen builds the new screen, releases the old one, activates and
 * docks the new one, and records it in the map. Switch, Back and Close hand their work to
 * GuiContext.Tools.QueueThread and ChangeGuiControls, while SwitchSynchronized runs the switch
 * directly inside GuiContext.Try.
 */
namespace FenlaVio.Screens.Common
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using BranoMex.Common;

    using Context;

    public sealed class ScreenController {
        #region Properties

        public IGuiContext GuiContext { get; }
        private readonly Screen _initialScreen;
        /// <summary>
        /// The top of the stack is the activator of the most recently left screen.
        /// </summary>
        private readonly Stack<Func<Screen>> _history;

        public Control Container { get; }
        private Screen _currentScreen;

        public IScreen CurrentScreen
            => _currentScreen;

        #endregion

        #region Events

        public event Action OnClose;
        public event EventHandler<ScreenEventArgs> ScreenSwitched;

        #endregion

        public ScreenController(IGuiContext guiContext, Control container) {
            Contract.NotNull(new { container, guiContext });

            Container = container;
            // This is the screen already shown in the container, if there is one; Close returns to
            // it only while it is alive and not the one shown.
            _initialScreen = ScreenDispatcher.GetInstance().GetScreen(container);
            _currentScreen = _initialScreen;
            GuiContext = guiContext;
            _history = new Stack<Func<Screen>>();
        }

        #region Screen navigation routines

        /// <summary>
        /// Forward pushes the activator of the previously shown screen once the switch succeeds so Back can rebuild it; Backward
        /// skips the push so a popped entry is not put back.
        /// </summary>
        private void InnerSynchronizedSwitch(Func<Screen> getScreen, SwitchDirection direction) {
            Contract.NotNull(new { getScreen });

            GuiContext.Try(
               () => {
                   // Decided before SetScreen replaces the current screen.
                   var pushPrevious = direction == SwitchDirection.Forward && CurrentScreen != null;
                   // Read before SetScreen, because Release removes this container's bucket and
                   // its activator with it.
                   var previousActivator = ScreenDispatcher.GetInstance().GetScreenActivator(Container);
                   var newScreen = ScreenDispatcher.GetInstance().SetScreen(Container, getScreen, GuiContext.FormContext);
                   if (pushPrevious) {
                       _history.Push(previousActivator);
                   }
                   _currentScreen = newScreen;
                   // Subscribers learn of each forward and backward switch here. BackToScreen does
                   // not raise this event.
                   ScreenSwitched?.Invoke(this, new ScreenEventArgs(_currentScreen, getScreen));
               }
            );
        }

        public void Switch(Func<Screen> getScreen) {
            Contract.NotNull(new { getScreen });
            // Returns before the switch runs. The work is queued and then applied through
            // ChangeGuiControls.
            GuiContext.Tools.QueueThread(_ => { GuiContext.ChangeGuiControls(state => SwitchSynchronized(getScreen)); });
        }

        public void Back() {
            // With an empty history, Back closes the controller instead.
            if (_history.Count > 0) {
                SwitchToScreen(_history.Pop());
            } else {
                Close();
            }
        }

        private void SwitchToScreen(Func<Screen> getScreen) {
            GuiContext.Tools.QueueThread(
                _ => { GuiContext.ChangeGuiControls(screenGetter => InnerSynchronizedSwitch((Func<Screen>) screenGetter, SwitchDirection.Backward), getScreen); }
            );
        }

        private enum SwitchDirection {
            Forward,
            Backward
        }

        public void SwitchSynchronized(Func<Screen> getScreen) {
            InnerSynchronizedSwitch(getScreen, SwitchDirection.Forward);
        }

        public bool HaveHistory()
        {
            return _history.Count > 0;
        }

        /// <summary>
        /// With history [A,B,C] (C on top), C and B are popped, and Back then pops A and switches
        /// to it.
        /// </summary>
        public void BackToFirstScreen() {
            if ( _history.Count == 0 )
                return;

            while ( _history.Count > 1 )
            {
                _history.Pop();  
            }

            Back();
        }

        public void BackToScreen( Screen screen, Func<Screen> screenActivator )
        {
            if (_history.Count == 0 || CurrentScreen == screen )
                return;

            Func<Screen> getScreen;
            // With [A,B,C] and target B, C and then B are popped. The loop also stops once a
            // single entry remains, so a target that is not in the stack still ends on B with A
            // left. The switch bypasses GuiContext.Try and ScreenSwitched.
            do
            {
                getScreen = _history.Pop();
            } while (_history.Count > 1 && getScreen != screenActivator );
            
            _currentScreen = ScreenDispatcher.GetInstance().SetScreen(Container, getScreen, GuiContext.FormContext);
        }

        public void Close() {
            // SetScreen disposes the screen it replaces, so a replaced (disposed) initial screen,
            // or the one still shown, is not put back; the container is emptied instead.
            Switch(() => _initialScreen != null && !_initialScreen.IsDisposed && _initialScreen != _currentScreen ? _initialScreen : null);
            // Raised right after Switch returns, which is before the queued switch runs.
            OnClose?.Invoke();
        }

        public void ClearHistory()
        {
            _history.Clear();
        }

        #endregion
    }

    internal sealed class ScreenDispatcher {
        #region Constructors

        private ScreenDispatcher() {
        }

        /// <summary>
        /// Created on the first call and shared by every ScreenController.
        /// </summary>
        public static ScreenDispatcher GetInstance() {
            return instance ?? (instance = new ScreenDispatcher());
        }
        private static ScreenDispatcher instance;

        #endregion

        #region Properties

        /// <summary>
        /// Holds at most one bucket per container; Release removes it before SetScreen adds the
        /// next one.
        /// </summary>
        private readonly Dictionary<Control, MapBucket> _map = new Dictionary<Control, MapBucket>();

        #endregion

        public Screen SetScreen(Control owner, Func<Screen> screenActivator, FormContext formContext, bool selectFirstControl = true) {
            Screen screen = null;
            owner.SuspendLayout();
            try {
                // The activator runs first, so if it throws, the old screen is still in place and
                // the exception reaches the caller.
                screen = screenActivator.Invoke();
                Release(owner, formContext);
                owner.Controls.Clear();
                if (screen != null) {
                    // Activated before it is added, so its language and data are loaded before it
                    // appears.
                    screen.Activate();
                    owner.Controls.Add(screen.AsControl);
                    screen.Dock = DockStyle.Fill;
                    screen.BringToFront();
                    // Release has already removed the old bucket, so Add does not meet a duplicate
                    // key.
                    _map.Add(owner, new MapBucket { Screen = screen, ScreenActivator = screenActivator });
                    if (selectFirstControl)
                        screen.FirstControl?.Select();
                }
            } catch (Exception exc) {
                // Logging goes through the new screen only; when the activator failed, screen is
                // null and the exception is passed on to the caller.
                if (screen == null)
                    throw;
                screen.ScreenController.GuiContext.Tools.LogDebug(exc);
            } finally {
                // Layout stays suspended while the controls are swapped and is performed once
                // here.
                owner.ResumeLayout(false);
                owner.PerformLayout();
            }
            return screen;
        }

        public void Release(Control container, FormContext formContext) {
            var screenInContainer = GetScreen(container);
            if (screenInContainer == null)
                return;

            // Disposal goes through formContext.Invoke rather than being called directly.
            formContext.Invoke(_ => screenInContainer.Dispose());
            _map.Remove(container);
        }

        private MapBucket GetBucket(Control container) {
            _map.TryGetValue(container, out MapBucket bucket);
            return bucket;
        }

        public Screen GetScreen(Control container) {
            return GetBucket(container)?.Screen;
        }

        public Func<Screen> GetScreenActivator(Control container) {
            return GetBucket(container)?.ScreenActivator;
        }

        public void UpdateScreensLanguage() {
            // Reloads the language of the current screen in every container that has one.
            foreach (MapBucket bucket in _map.Values)
                bucket.Screen.ReloadLanguage();
        }

        #region Nested type: MapBucket

        private sealed class MapBucket {
            #region Properties

            public Screen Screen { get; set; }
            public Func<Screen> ScreenActivator { get; set; }

            #endregion
        }

        #endregion
    }
}

/*
 * Takes over mouse-wheel scrolling for an XtraScrollableControl. The wheel handler is attached to
 * every nested child control, so each wheel event moves the panel's vertical scroll bar by a
 * fraction of a page. Controls added after EnableScrollOnMouseWheel is called get no handler until
 * it is called again.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Collections;
using System.Windows.Forms;

namespace Gui.Controls.DataTypes
{
    public class ScrollHelper
    {
        protected readonly XtraScrollableControl ScrollableControl;
        private readonly int _divisor;

        public ScrollHelper(XtraScrollableControl scrollableControl, int divisor = 3)
        {
            _divisor = divisor;

            ScrollableControl = scrollableControl;
            // This keeps focusing a child control from moving the panel on its own.
            ScrollableControl.AlwaysScrollActiveControlIntoView = false;
        }

        public virtual void EnableScrollOnMouseWheel()
        {
            ScrollableControl.Select();
            // Because removing a handler that is not attached does nothing, removing before adding
            // keeps repeated calls from attaching the handler twice.
            UnsubscribeFromMouseWheel(ScrollableControl.Controls);
            SubscribeToMouseWheel(ScrollableControl.Controls);
        }

        public void DisableScrollOnMouseWheel()
        {
            UnsubscribeFromMouseWheel(ScrollableControl.Controls);
        }

        private void UnsubscribeFromMouseWheel(IEnumerable controls)
        {
            foreach (Control control in controls)
            {
                control.MouseWheel -= OnMouseWheel;
                UnsubscribeFromMouseWheel(control.Controls);
            }
        }

        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the event handled keeps the child under the cursor from also acting on the
            // wheel.
            DXMouseEventArgs.GetMouseArgs(e).Handled = true;

            var currentValue = ScrollableControl.VerticalScroll.Value;
            // For example, LargeChange 90 with divisor 3 gives a step of 30. The divisor must be
            // non-zero, because it divides LargeChange on every wheel event.
            var delta = ScrollableControl.VerticalScroll.LargeChange / _divisor;

            // Down stops where the last page shows, as dragging the scroll bar does.
            if (e.Delta < 0)
                ScrollableControl.VerticalScroll.Value = System.Math.Max(currentValue, System.Math.Min(currentValue + delta,
                    ScrollableControl.VerticalScroll.Maximum - ScrollableControl.VerticalScroll.LargeChange + 1));
            else
            {
                // Scrolling up clamps at 0. With a step of 30, a value of 20 goes to 0 instead of
                // -10.
                if (currentValue < delta)
                    ScrollableControl.VerticalScroll.Value = 0;
                else
                    ScrollableControl.VerticalScroll.Value = ScrollableControl.VerticalScroll.Value - delta;
            }
        }

        private void SubscribeToMouseWheel(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                control.MouseWheel += OnMouseWheel;
                SubscribeToMouseWheel(control.Controls);
            }
        }
    }
}

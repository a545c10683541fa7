/*
 * A control that activates once, can be deactivated, and raises Finished.
 */
using System;

namespace Gui.Controls
{
    public interface ILoadingControl
    {
        void ActivateOnce();

        void Deactivate();

        event EventHandler Finished;
    }
}

/*
 * Loading indicator: activate once, deactivate, and a Finished event.
 */
using System;

namespace FenlaVio.Controls
{
    public interface ILoadingControl
    {
        void ActivateOnce();

        void Deactivate();

        event EventHandler Finished;
    }
}

/*
 * Carries one progress notification, all fixed at construction: a required type, an optional
 * subtype that defaults to Unkown, and an optional result object that defaults to null.
 */
using System;

namespace BranoMex.Autoupdate.Manager
{
    public class UpdateProgressArgs : EventArgs
    {
        public UpdateProgressTypeArgs UpdateType { get; }
        public UpdateProgressSubTypeArgs UpdateSubType { get; }

        public object Result { get; }

        public UpdateProgressArgs(UpdateProgressTypeArgs updateType, UpdateProgressSubTypeArgs subType = UpdateProgressSubTypeArgs.Unkown, object result = null )
        {
            UpdateType = updateType;
            UpdateSubType = subType;
            Result = result;
        }
    }
}

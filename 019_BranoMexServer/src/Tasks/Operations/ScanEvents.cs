using System;

namespace BranoMex.Interop
{
    /// <summary>
    /// Callbacks a scan raises for each detection: an infection, a blocked host and a behaviour
    /// blocker event.
    /// </summary>
    public static class ScanEvents
    {
        public delegate void InfectionDelegateInterop(uint handle, int objectType, string objectName, int infectionType, string infectionName, int risk, bool isDeleted, bool isQuarantined, DateTime foundTime, string uid);

        public delegate void BlockedHostDelegateInterop(uint handle, string hostName, int blockedHostType, string objectName, int blockedHostEvent, DateTime foundTime);

        public delegate void BehaviorBlockerDelegateInterop(uint handle, int behaviorBlockerType, string objectName, int behaviorBlockerEvent, DateTime foundTime);
    }
}

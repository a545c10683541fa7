/*
 * Immutable event data pairing a server state with an optional WCF fault reason, which may be
 * null.
 */
using System;
using System.ServiceModel;
using BranoMex.Entities.Communication;

namespace BranoMex.Client
{
    public sealed class ServerStateChangedEventArgs : EventArgs
    {
        public ServerState ServerState { get; }

        public FaultReason FaultReason { get; }

        public ServerStateChangedEventArgs(ServerState serverState, FaultReason faultReason)
        {
            ServerState = serverState;
            FaultReason = faultReason;
        }
    }
}

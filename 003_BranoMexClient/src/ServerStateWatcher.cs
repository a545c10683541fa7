/*
 * Polls the server state in the background and reports changes to a callback. The constructor
 * queues CheckLoop through the tools; the loop waits on the stop event and the application
 * shutdown handle for the current interval and polls each time the wait times out. GetState maps
 * the service reply or failure to a ServerState, shortens the interval when the server turns Busy,
 * lengthens it when it recovers, and calls the callback when the flag or error code changes.
 * Dispose signals the stop event, ending the loop at its next wait.
 */
using System;
using System.ServiceModel;
using System.Threading;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Communication;
using BranoMex.Entities.Errors;

namespace BranoMex.Client
{
    public sealed class ServerStateWatcher : IDisposable
    {
        private readonly Executor _executor;
        private readonly IApplicationTools _tools;
        private readonly ManualResetEvent _stopEvent;
        private readonly Action<ServerStateChangedEventArgs> _onStateChanged;
        /// <summary>
        /// Starts as NotWorking with Closed, so any other first reading counts as a change; only
        /// flag and error code are stored.
        /// </summary>
        private ServerState _previousState;
        /// <summary>
        /// Written by GetState and read by CheckLoop on the same loop: 500 ms at start and whenever
        /// Busy begins, 3 s after recovery.
        /// </summary>
        private TimeSpan _checkServerStatusTime;

        public ServerStateWatcher(Proxy proxy, IApplicationTools tools, Action<ServerStateChangedEventArgs> onStateChanged)
        {
            _tools = tools;
            _executor = proxy.Executor;
            _onStateChanged = onStateChanged;
            _checkServerStatusTime = TimeSpan.FromMilliseconds(500);

            _stopEvent = new ManualResetEvent(false);
            _previousState = new ServerState(ServerStateFlag.NotWorking, ServerStateErrorCode.Closed);

            tools.QueueThread(_ => CheckLoop(), null);
        }

        private void CheckLoop()
        {
            var handles = new[] { _stopEvent, _tools.ShutdownHandle };
            // WaitAny returns WaitTimeout only when neither handle was signalled, so either
            // stopping or shutdown ends the loop.
            while (WaitHandle.WaitAny(handles, _checkServerStatusTime) == WaitHandle.WaitTimeout)
            {
                try
                {
                    GetState();
                }
                catch (Exception exception)
                {
                    _tools.LogDebug(exception);
                    // GetState catches failures of the service call, so what reaches here comes
                    // from outside that call, such as the callback; it is logged and ends the
                    // loop.
                    throw;
                }
            }
        }

        private void OnStateChanged(ServerStateChangedEventArgs args)
        {
            _onStateChanged(args);
        }

        private void GetState()
        {
            FaultReason faultReason = null;
            var result = new ServerState(ServerStateFlag.NotWorking, ServerStateErrorCode.EndpointNotFound);
            try
            {
                result = _executor.Execute(s => s.GetServerState());
            }
            catch (FaultException<UnauthorizedAccessError>)
            {
                result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.UnauthorizedAccess);
            }
            catch (FaultException<ServerStateError> faultException)
            {
                switch (faultException.Detail.Status)
                {
                    case ServerStatus.Stopped:
                        faultReason = faultException.Reason;
                        result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.Closed);
                        break;
                    case ServerStatus.Reloading:
                        result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.ServerReloading);
                        break;
                }
            }
            catch (EndpointNotFoundException)
            {
                result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.EndpointNotFound);
            }
            catch (TimeoutException)
            {
                // Unlike ServerStateChecker, there is no ping and no tolerance count: a single
                // timeout reports a communication error.
                result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.UnknownCommunicationError);
            }
            catch (ConnectionException)
            {
                result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.UnknownCommunicationError);
            }
            catch
            {
                result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.Fail);
            }

            // Example: the previous flag is NotWorking and a timeout gives Busy, so polling drops
            // to every 500 ms; a later reading with a non-Busy flag raises the interval to 3 s.
            if (_previousState.Flag != ServerStateFlag.Busy
                && result.Flag == ServerStateFlag.Busy)
            {
                // при переходе в неработоспособное состояние часто опрашиваем сервер
                _checkServerStatusTime = TimeSpan.FromMilliseconds(500);
            }
            else if (_previousState.Flag == ServerStateFlag.Busy
                     && result.Flag != ServerStateFlag.Busy)
            {
                // при переходе в работоспособное состояние реже опрашиваем сервер
                _checkServerStatusTime = TimeSpan.FromSeconds(3);
            }

            if (result.Flag != _previousState.Flag
                || result.ErrorCode != _previousState.ErrorCode)
            {
                // A copy of flag and code becomes the new baseline; the fault reason is not kept.
                _previousState = new ServerState(result.Flag, result.ErrorCode);
                OnStateChanged(new ServerStateChangedEventArgs(result, faultReason));
            }
            else if (result.Flag == ServerStateFlag.Busy
                     && result.ErrorCode == ServerStateErrorCode.Closed)
            {
                // A stopped server is reported on every poll, even when unchanged, each time with
                // the current fault reason.
                OnStateChanged(new ServerStateChangedEventArgs(result, faultReason));
            }
        }

        public void Dispose()
        {
            _stopEvent.Set();
        }
    }
}

/*
 * Takes a one-off reading of the server's state: it pings the configured server host first, asks
 * the service only when the host answers, and then maps each failure to a ServerState. It holds
 * the Executor taken from the Proxy at construction. It also keeps a count of timeouts and lost
 * connections, so transient communication failures are tolerated for a while before they are
 * reported.
 */
using System;
using System.Net.NetworkInformation;
using System.ServiceModel;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Communication;
using BranoMex.Entities.Errors;

namespace BranoMex.Client
{
    public class ServerStateChecker
    {
        private const uint MAX_TIMEOUT_COUNT = 10;
        /// <summary>
        /// 5000 ms, used as the ping timeout.
        /// </summary>
        private static readonly int pingInterval = Convert.ToInt32(new TimeSpan(0, 0, 5).TotalMilliseconds);
        private readonly Executor _executor;
        /// <summary>
        /// Raised by timeouts and lost connections, and reset only after a successful service call.
        /// </summary>
        private uint _timeoutCount;

        public ServerStateChecker(Proxy proxy)
        {
            _executor = proxy.Executor;
            _timeoutCount = 0;
        }

        public ServerState GetState()
        {
            // Returned unchanged when a tolerated timeout or lost connection occurs, or when a
            // ServerStateError carries a status other than Stopped or Reloading.
            var result = new ServerState(ServerStateFlag.NotWorking, ServerStateErrorCode.EndpointNotFound);
            try
            {
                // A host that does not answer the ping is reported without calling the service.
                if (!PingComputer(ProxyParameters.ServerName, pingInterval))
                {
                    result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.HostUnreachable);
                }
                else
                {
                    result = _executor.Execute(s => s.GetServerState());
                    _timeoutCount = 0;
                }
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
                // Example: after ten failures the count is 10 and the default state is returned;
                // the eleventh makes it 11, above 10, and reports UnknownCommunicationError. Both
                // exception types share one counter.
                if (++_timeoutCount > MAX_TIMEOUT_COUNT)
                {
                    result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.UnknownCommunicationError);
                }
            }
            catch (ConnectionException)
            {
                if (++_timeoutCount > MAX_TIMEOUT_COUNT)
                {
                    result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.UnknownCommunicationError);
                }
            }
            catch
            {
                result = new ServerState(ServerStateFlag.Busy, ServerStateErrorCode.Fail);
            }

            return result;
        }

        private bool PingComputer(string clientName, int checkTimeout = 5000)
        {
            var result = false;
            try
            {
                var ping = new Ping();
                // Any exception, including a host name that cannot be resolved, counts as
                // unreachable, as does a reply with a status other than Success.
                var reply = ping.Send(clientName, checkTimeout);
                if (reply != null && reply.Status == IPStatus.Success)
                {
                    result = true;
                }
            }
            catch (PingException)
            {
                result = false;
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }
    }
}

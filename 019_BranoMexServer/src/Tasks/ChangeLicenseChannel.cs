using System;
using System.Collections.Concurrent;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Messages.Structures.LicenseMessage;

namespace BranoMex.Server.Tasks
{
    /// <summary>
    /// What the change-licence operation asks of the connection to a managed client: whether it is
    /// connected, sending it the new key and handing its answer to the waiting step, and asking it
    /// for fresh client and protection info. The key goes out as the console's change-licence
    /// quick command, whose answer arrives as a ChangeLicenseResultEnum value.
    /// </summary>
    internal static class ChangeLicenseChannel
    {
        private static readonly ConcurrentDictionary<long, Action<ChangeLicenseResult>> ResultHandlers =
            new ConcurrentDictionary<long, Action<ChangeLicenseResult>>();

        public static bool IsComputerConnected(long computerId)
        {
            return Context.SSLDaemonProviderService.IsComputerConnected(computerId);
        }

        /// <summary>
        /// False when a handler for the computer is already waiting.
        /// </summary>
        public static bool AddChangeLicenseResultHandler(Computer computer, Action<ChangeLicenseResult> handler)
        {
            return ResultHandlers.TryAdd(computer.ComputerId, handler);
        }

        public static void RemoveChangeLicenseResultHandler(Computer computer)
        {
            Action<ChangeLicenseResult> handler;
            ResultHandlers.TryRemove(computer.ComputerId, out handler);
        }

        /// <summary>
        /// Sends the key on a worker thread and returns at once; the answer goes to the computer's
        /// handler. False when the computer is not connected. When the client does not answer, no
        /// handler is called.
        /// </summary>
        public static bool SendChangeLicenseCommand(Computer computer, long hostJobId, string licenseKey)
        {
            if (!IsComputerConnected(computer.ComputerId))
                return false;

            var tools = ServiceDispatcher.GetService<IServerEnvironment>().Tools;
            return tools.QueueThread(_ =>
            {
                var result = new ChangeLicenseResult { ServerJobId = hostJobId, LicenseKey = licenseKey, ResultType = ChangeLicenseResultType.Unknown };
                try
                {
                    var quickCommands = Context.QuickCommandsProviderService;
                    var answer = (ChangeLicenseResultEnum)quickCommands.GetQuickCommandResult(quickCommands.ChangeClientsLicense(computer, licenseKey));
                    switch (answer)
                    {
                        case ChangeLicenseResultEnum.Offline:
                            result.ResultType = ChangeLicenseResultType.Offline;
                            break;
                        case ChangeLicenseResultEnum.Unknown:
                        case ChangeLicenseResultEnum.UnknownError:
                            break;
                        default:
                            result.ResultType = ChangeLicenseResultType.Ok;
                            result.StatusType = (LicenseInfoSubType)answer;
                            break;
                    }
                }
                catch (Exception e)
                {
                    tools.LogException(e);
                    return;
                }

                Action<ChangeLicenseResult> handler;
                if (ResultHandlers.TryGetValue(computer.ComputerId, out handler))
                    handler(result);
            });
        }

        public static void SendClientInfoRequest(Computer computer)
        {
            Context.SSLDaemonProviderService.SendClientInfoRequest(Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId));
        }

        public static void SendEAMInfoRequest(Computer computer)
        {
            Context.SSLDaemonProviderService.SendEamInfoRequest(Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId));
        }
    }
}

/*
 * Static helpers used across the server. Extension methods strip the long-path prefix from
 * infection paths and measure how many minutes ago a client last reported. Other helpers read the
 * caller's client id from the incoming WCF message headers and wrap error payloads in typed
 * faults. The Windows service helpers all go through GetService, which lists the installed
 * services on every call, so each answer reflects the machine as it is now, and a missing service
 * yields false, InstallRequired or a quiet return. TryGetStatus turns numeric error codes into
 * localized HtmlmailersStatusCode strings.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceProcess;
using System.Threading;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Interop;
using BranoMex.Localization;
using BranoMex.Server.Localization;
using nsoftware.IPWorks;
using ServiceStatus = BranoMex.Entities.FriendlyProperties.ServiceStatus;

namespace BranoMex.Server
{
    public static class Extensions
    {
        public static string NormalizeInfectionPath(this string path)
        {
            // Drops the four-character long-path prefix, so \\?\C:\Temp\a.exe becomes
            // C:\Temp\a.exe. A path without the prefix comes back unchanged, and a null path
            // throws because StartsWith is called on it.
            return (path.StartsWith(@"\\?\")) ? path.Substring(4) : path;
        }

        public static long PingMinutesAgo(this ComputerInfo clientData)
        {
            // The cast truncates toward zero, so a client last heard 90 seconds ago counts as 1
            // minute and one heard 59 seconds ago as 0. A null client also yields 0, the same as a
            // client seen under a minute ago. The difference uses the local clock, so RecieveTime
            // must hold local time, and a receive time later than now gives a negative count.
            return (clientData != null) ? ((long)(DateTime.Now - clientData.RecieveTime).TotalMinutes) : 0;
        }

        public static Guid GetCallerId()
        {
            // Works only inside a WCF operation, because OperationContext.Current is null
            // elsewhere. GetHeader throws when the incoming message has no header with this name
            // and namespace, so the client must attach its id as a message header on every call.
            return OperationContext.Current.IncomingMessageHeaders.GetHeader<Guid>("EnterpriseClientID",
                "https://www.vendor.example/en/software/enterprise/");
        }

        /// <summary>
        /// Wraps an error payload in a typed fault whose reason is the payload type's name, for
        /// example "ServerStateError".
        /// </summary>
        public static FaultException<T> BuildFaultException<T>(T error)
        {
            // The fault reason carries only the type name, so a client has to catch
            // FaultException<T> and read Detail to see the payload.
            return new FaultException<T>(error, new FaultReason(typeof(T).Name));
        }

        /// <summary>
        /// Get service object from service name
        /// </summary>
        /// <param name="serviceName">Name of Service</param>
        /// <returns>ServiceController object if found otherwise null</returns>
        public static ServiceController GetService(string serviceName)
        {
            // Every call enumerates all installed services and takes the first whose ServiceName
            // matches by EqualsInvariantCultureIgnoreCase. Nothing is cached, so a service
            // installed or removed a moment ago is seen at once.
            return ServiceController.GetServices().FirstOrDefault(c => c.ServiceName.EqualsInvariantCultureIgnoreCase(serviceName));
        }

        /// <summary>
        /// Check if service is running
        /// </summary>
        /// <param name="serviceName">Name of service</param>
        /// <returns>true if service is running otherwise false</returns>
        public static bool IsServiceRunning(string serviceName)
        {
            // Get serivce object
            // Try to max 3 seconds get good status
            ServiceControllerStatus status;
            // Polls at most 30 times with a 100 ms pause each, about three seconds in all, waiting
            // for the service to reach a settled state.
            uint i = 0;
            do
            {
                // A new controller is fetched on every pass, so each pass reads Status from a
                // freshly created object.
                var service = GetService(serviceName);

                // If service is not installed return false
                if (service == null)
                {
                    // The install check repeats on each pass, so a service removed during the wait
                    // also returns false.
                    return false;
                }

                // Wait 100 ms
                Thread.Sleep(100);

                // Get actual status
                status = service.Status;

                // Stopped and Running are the only states that end the wait early; paused and
                // pending states keep it polling.
                if (status == ServiceControllerStatus.Stopped || status == ServiceControllerStatus.Running)
                {
                    break;
                }

                i++;
            }
            while (i < 30);

            // If all 30 passes see a pending or paused state, status holds the last value read and
            // the result is false. A service still starting after about three seconds is therefore
            // reported as not running.
            return status == ServiceControllerStatus.Running;
        }

        /// <summary>
        /// Check if service is installed
        /// </summary>
        /// <param name="serviceName">Name of service</param>
        /// <returns>true if service is installed otherwise false</returns>
        public static bool IsServiceInstalled(string serviceName)
        {
            // Costs one full scan of the installed services per call, like every helper built on
            // GetService.
            return GetService(serviceName) != null;
        }

        /// <summary>
        /// Maps the ServiceControllerStatus value straight onto ServiceStatus, so the numeric
        /// values of the two enums must stay aligned. InstallRequired covers the missing service.
        /// </summary>
        public static ServiceStatus GetServiceStatus(string serviceName)
        {
            var service = GetService(serviceName);

            // For example, a running service's status value 4 becomes the ServiceStatus member
            // whose value is 4. A reordered ServiceStatus would silently report the wrong state.
            return service == null ? ServiceStatus.InstallRequired : (ServiceStatus)service.Status;
        }

        /// <summary>
        /// Start a service
        /// </summary>
        /// <param name="serviceName">Name of Service</param>
        public static void StartService(string serviceName)
        {
            var service = GetService(serviceName);

            if (service == null)
            {
                // A missing service returns without error, so the caller gets no sign that nothing
                // was started.
                return;
            }

            service.Start();
            // WaitForStatus without a timeout blocks the calling thread until the service reports
            // Running. Start throws if the service cannot be started.
            service.WaitForStatus(ServiceControllerStatus.Running);
        }

        /// <summary>
        /// Stop a service
        /// </summary>
        /// <param name="serviceName">Name of Service</param>
        public static void StopService(string serviceName)
        {
            var service = GetService(serviceName);

            if (service == null)
            {
                return;
            }

            service.Stop();
            // Likewise blocks with no time limit until the service reports Stopped; Stop throws if
            // the service cannot be stopped.
            service.WaitForStatus(ServiceControllerStatus.Stopped);
        }

        public static bool TryGetStatus(this int errorCode, out LocalString lsStatus)
        {
            // Follows the Try pattern: a listed code sets lsStatus to its HtmlmailersStatusCode
            // entry and returns true, so 10061 gives ConnectionRefused and 4 gives
            // FileDoesNotExist. Every other code, including 0, negatives and gaps such as 288 or
            // 10055, reaches default and returns false. Each code appears in one case only, so the
            // order of the cases has no effect, and supporting a new code needs a new case.
            switch (errorCode)
            {
                case 3:
                    lsStatus = HtmlmailersStatusCode.IllegalName;
                    break;
                case 4:
                    lsStatus = HtmlmailersStatusCode.FileDoesNotExist;
                    break;
                case 5:
                    lsStatus = HtmlmailersStatusCode.CannotReadFromFile;
                    break;
                case 6:
                    lsStatus = HtmlmailersStatusCode.DiskIsFull;
                    break;
                case 169:
                    lsStatus = HtmlmailersStatusCode.InvalidImageIndex;
                    break;
                case 170:
                    lsStatus = HtmlmailersStatusCode.InvalidAttachmentIndex;
                    break;
                case 285:
                    lsStatus = HtmlmailersStatusCode.CouldNotCreateTemporaryFile;
                    break;
                case 286:
                    lsStatus = HtmlmailersStatusCode.CantReadMessageFile;
                    break;
                case 287:
                    lsStatus = HtmlmailersStatusCode.NoHeaderFound;
                    break;
                case 289:
                    lsStatus = HtmlmailersStatusCode.NoSeparatorFound;
                    break;
                case 290:
                    lsStatus = HtmlmailersStatusCode.InputStreamMustSeek;
                    break;
                case 118:
                    lsStatus = HtmlmailersStatusCode.FirewallError;
                    break;
                case 161:
                    lsStatus = HtmlmailersStatusCode.SmtpProtocolError;
                    break;
                case 162:
                    lsStatus = HtmlmailersStatusCode.CommunicationError;
                    break;
                case 163:
                    lsStatus = HtmlmailersStatusCode.SpecifyServer;
                    break;
                case 164:
                    lsStatus = HtmlmailersStatusCode.SpecifySender;
                    break;
                case 165:
                    lsStatus = HtmlmailersStatusCode.SpecifyRecipient;
                    break;
                case 166:
                    lsStatus = HtmlmailersStatusCode.BusyExecuting;
                    break;
                case 301:
                    lsStatus = HtmlmailersStatusCode.OperationInterrupted;
                    break;
                case 302:
                    lsStatus = HtmlmailersStatusCode.CantOpenAttached;
                    break;
                case 100:
                    lsStatus = HtmlmailersStatusCode.CantChangeRemotePort;
                    break;
                case 101:
                    lsStatus = HtmlmailersStatusCode.CantChangeRemoteHost;
                    break;
                case 102:
                    lsStatus = HtmlmailersStatusCode.RemoteHostInvalid;
                    break;
                case 104:
                    lsStatus = HtmlmailersStatusCode.AlreadyConnected;
                    break;
                case 106:
                    lsStatus = HtmlmailersStatusCode.CantChangeLocalPort;
                    break;
                case 107:
                    lsStatus = HtmlmailersStatusCode.CantChangeLocalHost;
                    break;
                case 112:
                    lsStatus = HtmlmailersStatusCode.CantChangeMaxLine;
                    break;
                case 116:
                    lsStatus = HtmlmailersStatusCode.RemotePortZero;
                    break;
                case 117:
                    lsStatus = HtmlmailersStatusCode.CanChangeUseConnection;
                    break;
                case 135:
                    lsStatus = HtmlmailersStatusCode.OperationWouldBlock;
                    break;
                case 201:
                    lsStatus = HtmlmailersStatusCode.Timeout;
                    break;
                case 211:
                    lsStatus = HtmlmailersStatusCode.ActionImpossibleState;
                    break;
                case 212:
                    lsStatus = HtmlmailersStatusCode.ActionImpossibleConnected;
                    break;
                case 213:
                    lsStatus = HtmlmailersStatusCode.ActionImpossibleListening;
                    break;
                case 303:
                    lsStatus = HtmlmailersStatusCode.CouldNotOpenfile;
                    break;
                case 434:
                    lsStatus = HtmlmailersStatusCode.UnableToConvert;
                    break;
                case 1105:
                    lsStatus = HtmlmailersStatusCode.AlreadyConnecting;
                    break;
                case 1117:
                    lsStatus = HtmlmailersStatusCode.NeedToConnect;
                    break;
                case 1119:
                    lsStatus = HtmlmailersStatusCode.CannotChangeLocalHost;
                    break;
                case 1120:
                    lsStatus = HtmlmailersStatusCode.ConnectionDropped;
                    break;
                case 270:
                    lsStatus = HtmlmailersStatusCode.CannotLoadSecurity;
                    break;
                case 271:
                    lsStatus = HtmlmailersStatusCode.CannotOpenStore;
                    break;
                case 272:
                    lsStatus = HtmlmailersStatusCode.CannotFindCertificate;
                    break;
                case 273:
                    lsStatus = HtmlmailersStatusCode.CannotAcquireCredentials;
                    break;
                case 274:
                    lsStatus = HtmlmailersStatusCode.CannotFindCertChain;
                    break;
                case 275:
                    lsStatus = HtmlmailersStatusCode.CannotVerifyCertChain;
                    break;
                case 276:
                    lsStatus = HtmlmailersStatusCode.ErrorHandshake;
                    break;
                case 280:
                    lsStatus = HtmlmailersStatusCode.ErrorVerifyCertificate;
                    break;
                case 281:
                    lsStatus = HtmlmailersStatusCode.CouldnotFindClientCert;
                    break;
                case 282:
                    lsStatus = HtmlmailersStatusCode.CouldnotFindServerCert;
                    break;
                case 283:
                    lsStatus = HtmlmailersStatusCode.ErrorEncrypting;
                    break;
                case 284:
                    lsStatus = HtmlmailersStatusCode.ErrorDencrypting;
                    break;
                case 10046:
                    lsStatus = HtmlmailersStatusCode.ProtocolNotSupported;
                    break;
                case 10047:
                    lsStatus = HtmlmailersStatusCode.AddressNotSupported;
                    break;
                case 10048:
                    lsStatus = HtmlmailersStatusCode.AdressAlreadyInUse;
                    break;
                case 10049:
                    lsStatus = HtmlmailersStatusCode.CantAssignAddress;
                    break;
                case 10050:
                    lsStatus = HtmlmailersStatusCode.NetworkDown;
                    break;
                case 10051:
                    lsStatus = HtmlmailersStatusCode.NetworkUnreachable;
                    break;
                case 10052:
                    lsStatus = HtmlmailersStatusCode.DroppedConnection;
                    break;
                case 10053:
                    lsStatus = HtmlmailersStatusCode.SoftwareAbort;
                    break;
                case 10054:
                    lsStatus = HtmlmailersStatusCode.ConnectionReset;
                    break;
                case 10056:
                    lsStatus = HtmlmailersStatusCode.SocketConnected;
                    break;
                case 10057:
                    lsStatus = HtmlmailersStatusCode.SocketNotConnected;
                    break;
                case 10058:
                    lsStatus = HtmlmailersStatusCode.CantSendAfterShutdown;
                    break;
                case 10060:
                    lsStatus = HtmlmailersStatusCode.ConnectionTimeout;
                    break;
                case 10061:
                    lsStatus = HtmlmailersStatusCode.ConnectionRefused;
                    break;
                case 10063:
                    lsStatus = HtmlmailersStatusCode.FileNameTooLong;
                    break;
                case 10064:
                    lsStatus = HtmlmailersStatusCode.HostDown;
                    break;
                case 10065:
                    lsStatus = HtmlmailersStatusCode.NoRoute;
                    break;
                case 10091:
                    lsStatus = HtmlmailersStatusCode.NetworkUnavailable;
                    break;
                case 11001:
                    lsStatus = HtmlmailersStatusCode.HostNotFound;
                    break;
                case 11002:
                    lsStatus = HtmlmailersStatusCode.HostNotFoundTryAgain;
                    break;
                case 11004:
                    lsStatus = HtmlmailersStatusCode.NoDataRecord;
                    break;
                // C# requires the out parameter to be assigned on every path, hence null before
                // returning false.
                default:
                    lsStatus = null;
                    return false;
            }

            return true;
        }
    }
}

/*
 * Server-wide tools built on ApplicationTools that also hold the current server status, a skin
 * provider and the active service name.
 */
using System.Threading;
using BranoMex.Entities;
using BranoMex.Localization;
using BranoMex.Contracts.Server.Services;

namespace BranoMex.Contracts.Server
{
    public class ServerTools : ApplicationTools, ISkinProvider, IServerStatus, IActiveServiceName
    {
        private ServerStatus _status;

        public ServerStatus ServerStatus
        {
            get => _status;
            set
            {
                _status = value;
                // Every assignment is logged, even one that repeats the current value.
                LogTrace(Localization.Services.ServerState, value);
            }
        }

        /// <summary>
        /// Gets the name of the active service.
        /// </summary>
        /// <value>
        /// Name of the active service.
        /// </value>
        public string ActiveServiceName { get; private set; }

        public ISkin SkinProvider { get; }

        public ServerTools(WaitHandle shutdownEvent, string applicationName)
            : base(shutdownEvent, applicationName)
        {
            SkinProvider = new IniSkin();
            // Set on the field, not the property, so the Created state is not logged.
            _status = ServerStatus.Created;
        }

        public void SetActiveServiceName(string serviceName)
        {
            // The only way to change ActiveServiceName, whose setter is private.
            ActiveServiceName = serviceName;
        }
    }
}

using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Entities.Errors;

namespace BranoMex.Server.Aspect
{
    public sealed class ServerStateValidator
    {
        private readonly ServerTools _tools;

        public ServerStateValidator(ServerTools tools)
        {
            _tools = tools;
        }

        /// <summary>
        /// Throws a fault carrying the current status unless the server status is Started; otherwise it
        /// returns and has no effect.
        /// </summary>
        public void Validate()
        {
            if(_tools.ServerStatus != Entities.ServerStatus.Started)
            {
                throw Extensions.BuildFaultException(new ServerStateError(_tools.ServerStatus));
            }
        }
    }
}

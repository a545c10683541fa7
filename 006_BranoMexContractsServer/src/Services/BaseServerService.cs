/*
 * Base for server services; it gives every subclass the shared ServerTools passed to its
 * constructor.
 */
using System.Data.SqlTypes;
using BranoMex.Localization;
using BranoMex.Messages;

namespace BranoMex.Contracts.Server.Services
{
    public abstract class BaseServerService : Service
    {
        public ServerTools Tools { get; }

        protected BaseServerService(ServerTools tools)
        {
            Tools = tools;
        }
    }
}

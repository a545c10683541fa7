/*
 * Gives other services the data service and tools through IServerEnvironment, resolving DalService
 * from the dispatcher's DalManager on each read, and declares dependencies on the Database,
 * BackgroundEngine and OSSensorService services.
 */
using System;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Dal.Service;

namespace BranoMex.Server
{
    [ServiceId(ServiceId.Environment), Dependency(ServiceId.Database), Dependency(ServiceId.BackgroundEngine), Dependency(ServiceId.OSSensorService)]
    internal sealed class ServerEnvironment : ServerService, IServerEnvironment
    {
        public IDalService DalService { get { return ServiceDispatcher.GetService<DalManager>().DalService; } }

        public ServerEnvironment(ServerTools tools)
            : base(tools)
        {
        }

        ServerTools IServerEnvironment.Tools { get { return Tools; } }
    }
}

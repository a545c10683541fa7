/*
 * Base for services that reach shared server services through ServiceDispatcher on each property
 * access: the system database executor from the DAL manager, and the Context service it declares
 * as a dependency.
 */
namespace BranoMex.Server
{
    using BranoMex.Contracts.Dal;
    using BranoMex.Contracts.Server;
    using BranoMex.Contracts.Server.Services;
    using BranoMex.Dal.Service;

    [Dependency(ServiceId.Context)]
    public abstract class PublicService : ServerService
    {
        protected static IDbManagerExecutor SystemDbExecutor
        {
            get { return ServiceDispatcher.GetService<DalManager>().DalService.SystemDbExecutor; }
        }

        protected static Context Context
        {
            get { return ServiceDispatcher.GetService<Context>(); }
        }

        protected PublicService(ServerTools tools)
            : base(tools)
        {
        }
    }
}

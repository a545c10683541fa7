/*
 * Service contract, registered as ServiceId.Environment, exposing a ServerTools instance and an
 * IDalService.
 */
using BranoMex.Contracts.Dal;

namespace BranoMex.Contracts.Server.Services
{
    [ServiceId(ServiceId.Environment)]
    public interface IServerEnvironment : IService
    {
        ServerTools Tools { get; }
        IDalService DalService { get; }
    }
}

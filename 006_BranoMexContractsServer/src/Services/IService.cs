
/*
 * Base contract for server services: Start, Stop and the identifying ServiceId.
 */
namespace BranoMex.Contracts.Server.Services
{
    public interface IService
    {        
        void Start();
        void Stop();
        ServiceId Id { get; }
    }
}

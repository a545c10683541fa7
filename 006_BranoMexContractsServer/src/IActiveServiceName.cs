/*
 * Contract for anything that exposes a read-only string ActiveServiceName.
 */
namespace BranoMex.Contracts.Server
{
    public interface IActiveServiceName
    {
        string ActiveServiceName { get; }
    }
}

using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BranoMex.Client
{
    /// <summary>
    /// Binding and address of the server's IEnterpriseService endpoint.
    /// </summary>
    public interface IProxyParametersProvider
    {
        Binding Binding { get; }
        EndpointAddress EndpointAddress { get; }
    }
}

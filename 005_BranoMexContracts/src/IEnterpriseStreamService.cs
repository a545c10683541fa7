/*
 * Serves installation packages as raw streams over plain HTTP GET; since no UriTemplate is given,
 * WCF reads each parameter from the query string by its name.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace BranoMex.Contracts
{
    [ServiceContract]
    public interface IEnterpriseStreamService
    {
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        Stream GetPackage(string name);

        [WebGet(RequestFormat = WebMessageFormat.Json)]
        [OperationContract]        
        Stream GetLightPackageForClient(string hostName, string workGroup, bool isDomain);
    }
}

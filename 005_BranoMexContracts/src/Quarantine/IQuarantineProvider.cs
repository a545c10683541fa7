using System.ServiceModel;

namespace BranoMex.Contracts.Quarantine
{
	/// <summary>
	/// The quarantine operations the console asks the server for (019 QuarantineProvider); the
	/// same operations the server sends to the agents through ISSLDaemonService.
	/// </summary>
	[ServiceContract]
	public interface IQuarantineProvider : IQuarantineService
	{
	}
}

using System.ServiceModel;

namespace BranoMex.Contracts
{
	/// <summary>
	/// The console's self-update service (019 UpdateProvider). It installs updates by itself and
	/// offers no operation of its own to clients.
	/// </summary>
	[ServiceContract]
	public interface IUpdateProvider
	{
	}
}

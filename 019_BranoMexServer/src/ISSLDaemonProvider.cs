/*
 * Declares a service contract, registered under a service id, for disconnecting a computer or
 * sending it a request message.
 */
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;

namespace BranoMex.Server
{
	[ServiceId(ServiceId.SSLDaemonProvider)]
	public interface ISSLDaemonProvider
	{
		void Disconnect(ComputerInfo computerInfo);
		void Disconnect(Computer computer);
		void SendMessage(ComputerInfo computerInfo, string requestMessage);
	}
}

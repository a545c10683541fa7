using BranoMex.Client;
using BranoMex.Common;

namespace GarnoTro.Context {

	/// <summary>
	/// What every command shares: the tool's tools (localization, logging, skin) and the proxy to
	/// the server, whose address and timeouts come from the tool's configuration file (ProxyParameters).
	/// </summary>
	public sealed class CmdContext {

		public CmdTools Tools { get; }

		public Proxy Proxy { get; }

		public CmdContext(CmdTools tools) {
			Contract.NotNull(new { tools });
			Tools = tools;
			Proxy = new Proxy(tools);
		}
	}
}

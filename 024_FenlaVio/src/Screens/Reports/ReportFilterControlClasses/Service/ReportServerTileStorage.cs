/*
 * Stores the user's report tiles on the server as one serialized string, which is fetched and
 * written through the proxy's executor.
 */
using BranoMex.Client;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Reporting.Filter;

namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.Service
{
	public class ReportServerTileStorage : IReportTileStorage
	{
		private readonly Proxy _proxy;

		public ReportServerTileStorage(Proxy proxy)
		{
			_proxy = proxy;
		}

		public ReportUserTiles LoadTiles()
		{
			ReportUserTiles userTiles = null;
			var rawData = 
				_proxy.Executor.Execute(service => service.GetUserReportRawTiles());
			// A null or empty server string returns null rather than an empty tile set, so the
			// caller decides what defaults to create.
			if (!string.IsNullOrEmpty(rawData))
			{
				userTiles = Serializer.Deserialize<ReportUserTiles>(rawData);
			}
			return userTiles;
		}

		public void SaveTiles(ReportUserTiles userTiles)
		{
			_proxy.Executor.Execute(
				service => service.SetUserReportRawTiles(Serializer.Serialize(userTiles)));
		}
	}
}

/*
 * Small extension helpers: resolving a host name to IPv4 text, tagging a log entry with an entity
 * owner, and counting infections in a time window.
 */
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace BranoMex.Contracts
{
	public static class Extensions
	{
		public static string GetIP(this string hostName, IApplicationTools applicationTools)
		{
			try
			{
				IPAddress[] addresses = Dns.GetHostAddresses(hostName);

				var addressString = addresses.Aggregate(string.Empty, (current, ipAddress) => $"{current}{ipAddress};");

				applicationTools.LogDebug($"[{hostName}]: has addressess [{addressString}]");

				var ipv4Addresses = addresses.Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).Aggregate("", (current, ip) => current + ip + "; ").Trim(new[] { ';', ' ' });

				return ipv4Addresses;
			}
			catch (Exception exc)
			{
				applicationTools.LogDebug($"[{hostName}]: Impossible to resolve IPAddresses");
				applicationTools.LogException(exc);
				return string.Empty;
			}
		}

		public static LogEntry SetEntity(this LogEntry logEntry, Entity entity) =>
			entity != null ? logEntry.SetOwner(entity.GetId(), entity.GetTableId()) : logEntry;

		public static int InfectionsCount(this IEnumerable<Infection> infections, DateTime startTime, DateTime endTime)
		{
			// Both bounds are inclusive.
			return infections.Count(i => i.ActionTime >= startTime && i.ActionTime <= endTime);
		}
	}
}

/*
 * Every two minutes, pings each known computer that has no live daemon connection and records why
 * it is unreachable. A timer started in OnStart calls CheckRemoteComputers, which blocks on
 * PingAllComputers. A flag makes a tick return early while the previous round still runs. Replies
 * are handled as they complete, and the connection is checked again before a status is written.
 * OnStop disposes the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using BranoMex.Common;
using BranoMex.Common.Utility;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using Task = System.Threading.Tasks.Task;

namespace BranoMex.Server.Communications
{
	[ServiceId(ServiceId.RemoteComputersService)]
	public class RemoteComputersService : PublicService, IDisposable
	{
		private Timer _timer;

		public RemoteComputersService(Contracts.Server.ServerTools tools) : base(tools)
		{
		}

		private async Task PingAllComputers(IEnumerable<Computer> computers)
		{
			// All pings start at once; the loop below takes the results in the order they
			// complete.
			var pingConnectionStatus = computers.Select(c => NetworkUtility.IsMachineOnlineAsync(c.HostName, c.ComputerId)).ToList();

			while (pingConnectionStatus.Count > 0)
			{
				Task<ComputerPingReply> pingTask = await Task.WhenAny(pingConnectionStatus);
				pingConnectionStatus.Remove(pingTask);
				ComputerPingReply computerPingReply = await pingTask;

				// A computer that answered and has connected in the meantime keeps its current
				// status.
				if (computerPingReply.PingReply != null)
				{
					if (Context.SSLDaemonProviderService.IsComputerConnected(computerPingReply.ComputerId))
					{
						continue;
					}
				}

				// if not connected
				var computerConnectionStatus = computerPingReply.PingReply == null
												  ? ConnectionStatus.HostNotFound
												  : computerPingReply.PingReply.Status == IPStatus.Success
													  ? ConnectionStatus.IpConnectionFailure
													  : ConnectionStatus.HostNotFound;


				// A successful ping without a connection is stored as IpConnectionFailure. No
				// reply, or any other ping status, is stored as HostNotFound.
				Context.ComputerInfoProviderService.UpdateConnectionStatus(computerConnectionStatus, computerPingReply.ComputerId);
			}
		}

		private void CheckRemoteComputers()
		{
			// The flag is set and cleared only in this method, so a tick that arrives while a
			// round is running returns here.
			if (_skipTimerElapse)
			{
				return;
			}

			_skipTimerElapse = true;
			try
			{
				// Ordering by a new Guid shuffles the computers, so each round pings them in a
				// different order.
				Computer[] computers = Context.ComputerInfoProviderService.GetComputers()
											  .Where(c => !Context.SSLDaemonProviderService.IsComputerConnected(c.ComputerId))
											  .OrderBy(c => Guid.NewGuid())
											  .ToArray();

				if (computers.Length == 0)
				{
					return;
				}

				Tools.LogDebug(Localization.RemoteComputersService.PingingOfRemoteComputersStarted, computers.Length);
				// Wait blocks the timer thread until every ping reply has been handled.
				PingAllComputers(computers).Wait();
			}
			catch (Exception e)
			{
				Tools.LogException(e);
			}
			finally
			{
				Tools.LogDebug(Localization.RemoteComputersService.PingingOfRemoteComputersFinished);
				// Cleared in finally, so an exception or the early return for an empty list still
				// lets later ticks run.
				_skipTimerElapse = false;
			}
		}

		protected override void OnStart()
		{
			// TimeSpan.Zero runs the first check at once; later checks follow every two minutes.
			_timer = new Timer(_ => CheckRemoteComputers(), null, TimeSpan.Zero, TimeSpan.FromMinutes(2));
		}

		protected override void OnStop()
		{
			Dispose();
		}

		#region Dispose

		private bool _skipTimerElapse;
		private bool _disposed;

		private void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			if (disposing)
			{
				_timer.Dispose();
			}

			_disposed = true;
		}

		public void Dispose()
		{
			Dispose(true);
		}

		#endregion
	}
}

/*
 * Rate-limits requests per connection id and, once a minute, reports the connections whose
 * cool-down has ended. IsLimitExceeded creates a RateLimitClient on a connection's first request
 * and counts each later one. The timer callback removes entries whose delay has passed and raises
 * AcceptData with their ids. It also drops entries that were never limited once they expire. A
 * removed connection starts counting afresh on its next request.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace BranoMex.Server.Communications
{
	public class Throttler : IThrottler, IDisposable
	{
		#region Nonpublic Fields

		private readonly System.Timers.Timer _timer;
		private readonly ConcurrentDictionary<string, RateLimitClient> _clientRates;
		private bool _disposed;

		#endregion
		#region Events

		public event EventHandler<AcceptDataEventArgs> AcceptData;

		#endregion
		#region Constructors

		public Throttler()
		{
			// Checks run every 60 seconds, so AcceptData can fire up to a minute after a 90-second
			// delay has ended.
			_timer = new System.Timers.Timer(60000);
			_clientRates = new ConcurrentDictionary<string, RateLimitClient>();

			_timer.Elapsed += CheckForAcceptData;
			_timer.Start();
		}

		#endregion

		#region Nonpublic Methods

		private void CheckForAcceptData(object sender, ElapsedEventArgs e)
		{
			var listConnectionId = new List<string>();
			// The keys are copied so entries can be removed during the loop. An entry removed in
			// the meantime comes back as null and is skipped.
			foreach (var item in _clientRates.Keys.ToArray())
			{
				RateLimitClient clientRateLimit;
				_clientRates.TryGetValue(item, out clientRateLimit);

				if (clientRateLimit == null)
				{
					continue;
				}

				if (clientRateLimit.IsWaiting && clientRateLimit.IsReadyToAcceptData())
				{
					listConnectionId.Add(item);
					_clientRates.TryRemove(item, out clientRateLimit);
				}
				else if (!clientRateLimit.IsWaiting && clientRateLimit.IsExpired())
				{
					// An entry that was never limited is dropped after it expires, which resets
					// its count.
					_clientRates.TryRemove(item, out clientRateLimit);
				}
			}

			if (listConnectionId.Count != 0)
			{
				AcceptData?.Invoke(this, new AcceptDataEventArgs(listConnectionId));
			}
		}

		#endregion

		#region Interface IThrottler

		public bool IsLimitExceeded(string connectionId)
		{
			// The first request only registers the connection and is never limited.
			if (!_clientRates.ContainsKey(connectionId))
			{
				_clientRates.TryAdd(connectionId, RateLimitClient.Create());
				return false;
			}
			RateLimitClient clientRateLimit;
			_clientRates.TryGetValue(connectionId, out clientRateLimit);
			return clientRateLimit != null && clientRateLimit.IsExceededRateLimit();
		}

		#endregion
		#region IDisposable

		private void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			if (disposing)
			{
				_timer.Stop();
				_timer.Dispose();
				_clientRates.Clear();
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

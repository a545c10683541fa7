/*
 * Tracks one connection's request count, an expiry time and an optional cool-down that starts when
 * the limit is reached. Throttler creates one instance per connection and polls it from its timer.
 */
using System;

namespace BranoMex.Server.Communications
{
	public class RateLimitClient
	{
		#region Constants

		private const int DELAY_SECONDS = 90;
		private const int DURATION_SECONDS = 180;
		private const double MAX_REQUESTS = 180;

		#endregion

		#region Nonpublic Fields

		private int _count;

		#endregion

		#region Public Methods

		/// <summary>
		/// The creating request counts as the first one. The expiry is set 180 seconds ahead, taken
		/// from MAX_REQUESTS.
		/// </summary>
		public static RateLimitClient Create()
		{
			return new RateLimitClient
			{
				ExpiredDate = DateTime.Now.AddSeconds(MAX_REQUESTS),
				_count = 1
			};
		}

		public DateTime ExpiredDate { get; set; }

		public DateTime? DelayTime { get; set; }

		public bool IsWaiting { get; set; }

		public bool IsExpired()
		{
			return ExpiredDate < DateTime.Now;
		}

		private void StartDelay()
		{
			IsWaiting = true;
			DelayTime = DateTime.Now.AddSeconds(DELAY_SECONDS);
		}

		/// <summary>
		/// True when no delay was ever started, or when the delay time has already passed.
		/// </summary>
		public bool IsReadyToAcceptData()
		{
			return DelayTime == null || DelayTime.Value < DateTime.Now;
		}

		/// <summary>
		/// The count starts at 1 at creation, so the 179th call (the 180th request) returns true
		/// and starts a 90-second delay. Every later call also returns true and pushes the delay
		/// forward again.
		/// </summary>
		public bool IsExceededRateLimit()
		{
			_count++;
			if (_count < MAX_REQUESTS)
			{
				return false;
			}

			StartDelay();
			return true;
		}

		#endregion
	}
}

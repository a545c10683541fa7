/*
 * Queries the server's update timestamp and flags whether it is newer than this build's; Outdated
 * exposes the result.
 */
using BranoMex.Contracts;
using BranoMex.Contracts.Tasks;

namespace BranoMex.Client.Update {
	internal sealed class CheckTimeStampTask : Task {
		private volatile bool _outdated;
		private readonly Executor _executor;

		public CheckTimeStampTask(Executor executor)
			: base("Check client version") {
			_outdated = false;
			_executor = executor;
		}

		public bool Outdated {
			get {
				return _outdated;
			}
		}

		public override void Execute(TaskContext taskContext) {
			var serverVersionTS = _executor.Execute(s => s.GetUpdateTimeStamp());

			// Any positive gap counts: a server timestamp 30 seconds newer gives TotalMinutes 0.5,
			// so the client is outdated.
			_outdated = (serverVersionTS - Common.ApplicationInfo.TimeStamp).TotalMinutes > 0;
		}
	}
}

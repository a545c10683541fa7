/*
 * Carries one HostJobProgress to ProgressChanged handlers, which read it to build titles and
 * results.
 */
using System;
using BranoMex.Entities;

namespace FenlaVio.Screens
{
	public sealed class ProgressChangedEventArgs : EventArgs
	{
		#region Properties

		public HostJobProgress Progress { get; }

		#endregion

		#region Ctor

		public ProgressChangedEventArgs(HostJobProgress progress)
		{
			Progress = progress;
		}

		#endregion
	}
}

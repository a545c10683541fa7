/*
 * Carries the list of connection ids that the throttler reports as ready to send data again.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.Server.Communications
{
	public class AcceptDataEventArgs : EventArgs
	{
		public List<string> ConnectionIdList { get; }
		public AcceptDataEventArgs(List<string> connectionsId)
		{
			ConnectionIdList = connectionsId;
		}
	}
}

/*
 * Creates an empty temporary file on construction and keeps its path.
 */
using System;
using System.IO;

namespace BranoMex.Contracts
{
	public sealed partial class TempFile : IDisposable
	{
		private readonly IApplicationTools _tools;
		public readonly string Name = Path.GetTempFileName();

		public TempFile(IApplicationTools tools)
		{
			_tools = tools;
		}
	}
}

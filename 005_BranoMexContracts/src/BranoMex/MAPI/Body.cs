using System;
using System.IO;

namespace BranoMex.MAPI
{
	/// <summary>
	/// Stands in for the mail body type of the BranoMex.MAPI library, which is not part of the
	/// sources: it keeps an in-memory copy of the body stream its builder returns.
	/// </summary>
	public sealed class Body
	{
		private readonly byte[] _content;

		public Body(Func<Stream> bodyBuilder)
		{
			using (var stream = bodyBuilder())
			using (var copy = new MemoryStream())
			{
				stream.Seek(0, SeekOrigin.Begin);
				stream.CopyTo(copy);
				_content = copy.ToArray();
			}
		}

		/// <summary>
		/// A new stream over the body, positioned at its start; the caller disposes it.
		/// </summary>
		public MemoryStream GetStream() => new MemoryStream(_content, false);
	}
}

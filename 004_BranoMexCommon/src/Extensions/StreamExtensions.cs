using System.IO;

namespace BranoMex.Common.Extensions
{
	public static class StreamExtensions
	{
		public static void SaveToFile(this Stream stream, string filename)
		{
			// FileMode.Create truncates an existing file, so no bytes from a longer file stay past the
			// written data.
			using (Stream destination = new FileStream(filename, FileMode.Create, FileAccess.Write))
			{
				var buffer = new byte[65536];
				int bytesRead;
				// Copies from the stream's current position to its end; the stream is neither
				// rewound nor closed.
				while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					destination.Write(buffer, 0, bytesRead);
				}
			}
		}
	}
}

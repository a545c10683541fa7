/*
 * Deletes a directory tree depth first. Each file is reset to normal attributes so read-only files
 * can be deleted, and subdirectories are emptied recursively. Each emptied folder is then removed,
 * with one retry after 1 ms on IOException.
 */
using System.IO;
using System.Threading;

namespace BranoMex.Common.Extensions
{
	public static class DirectoryExtensions
	{
		public static void DeleteDirectory(string path)
		{
			string[] files = Directory.GetFiles(path);
			string[] dirs = Directory.GetDirectories(path);

			foreach (var file in files)
			{
				File.SetAttributes(file, FileAttributes.Normal);
				File.Delete(file);
			}

			foreach (var dir in dirs)
			{
				DeleteDirectory(dir);
			}

			DeleteFolder(path);
		}

		private static void DeleteFolder(string path)
		{
			try
			{
				Directory.Delete(path, false);
			}
			catch (IOException)
			{
				Thread.Sleep(1);
				Directory.Delete(path, false);
			}
		}
	}
}

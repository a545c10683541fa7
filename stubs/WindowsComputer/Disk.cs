// Stand-in for a Windows computer's file system and file sharing: drive C: is the folder <root>/C of this machine
// (names are matched without regard to case, '/' and '\' both separate, as in Windows), and a share \\NAME\share is
// made reachable to the server the way Mono (MONO_IOMAP=all) opens UNC paths: as <network root>/NAME/share, a
// symbolic link to the shared folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace WindowsComputer
{
    internal sealed class Disk
    {
        public string Root { get; }

        public Disk(string root)
        {
            Root = Path.GetFullPath(root);
            Directory.CreateDirectory(Path.Combine(Root, "C"));
        }

        /// <summary>C:\A\b, c:/a/B and C:\a\ all give "C:\A\b" style: backslashes, no doubled or trailing one.</summary>
        public static string Normalize(string windowsPath)
        {
            var parts = windowsPath.Replace('/', '\\').Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return string.Empty;
            return parts.Length == 1 && parts[0].EndsWith(":", StringComparison.Ordinal) ? parts[0].ToUpperInvariant() + "\\" : string.Join("\\", parts);
        }

        /// <summary>A path relative to a folder, or the path itself when it is absolute (has a drive).</summary>
        public static string Combine(string folder, string path)
        {
            path = path.Replace('/', '\\');
            if (path.Length >= 2 && path[1] == ':')
                return Normalize(path);
            if (path.StartsWith("\\", StringComparison.Ordinal))
                return Normalize(folder.Substring(0, 2) + path);
            return Normalize(folder + "\\" + path);
        }

        public static bool IsAbsolute(string path) => path.Length >= 2 && path[1] == ':';

        /// <summary>The local path of a Windows path on drive C:, found case-insensitively where it exists; null for
        /// another drive or a relative path.</summary>
        public string ToLocal(string windowsPath)
        {
            var normal = Normalize(windowsPath ?? string.Empty);
            if (normal.Length < 2 || char.ToUpperInvariant(normal[0]) != 'C' || normal[1] != ':')
                return null;
            var local = Path.Combine(Root, "C");
            foreach (var part in normal.Substring(2).Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var exact = Path.Combine(local, part);
                if (!Directory.Exists(local) || File.Exists(exact) || Directory.Exists(exact))
                {
                    local = exact;
                    continue;
                }
                var match = Directory.EnumerateFileSystemEntries(local).FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase));
                local = match ?? exact;
            }
            return local;
        }

        public string ToWindows(string localPath)
        {
            var relative = localPath.Substring(Path.Combine(Root, "C").Length).Replace('/', '\\');
            return "C:" + (relative.Length == 0 ? "\\" : relative);
        }

        /// <summary>Every folder and file of drive C:, as Windows paths.</summary>
        public IEnumerable<string> Folders() => new[] { "C:\\" }.Concat(Directory.EnumerateDirectories(Path.Combine(Root, "C"), "*", SearchOption.AllDirectories).Select(ToWindows));

        public IEnumerable<string> Files() => Directory.EnumerateFiles(Path.Combine(Root, "C"), "*", SearchOption.AllDirectories).Select(ToWindows);

        // Mono has no API for symbolic links; libc's are used.
        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string linkPath);

        [DllImport("libc", SetLastError = true)]
        private static extern int unlink(string path);

        /// <summary>Makes the folder reachable as the link; false when this machine does not allow it.</summary>
        public static bool Mount(string localFolder, string link)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(link));
                unlink(link);
                return symlink(localFolder, link) == 0;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return false;
            }
        }

        public static void Unmount(string link)
        {
            try
            {
                unlink(link);
                var parent = Path.GetDirectoryName(link);
                if (Directory.Exists(parent) && !Directory.EnumerateFileSystemEntries(parent).Any())
                    Directory.Delete(parent);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is DllNotFoundException || e is EntryPointNotFoundException)
            {
            }
        }
    }
}

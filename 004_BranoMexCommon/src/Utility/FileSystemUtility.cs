/*
 * String extensions for file-system paths: checking that a path is absolute, appending a trailing
 * separator, and adding read-only access for the Everyone group to a folder or file ACL. The ACL
 * methods read the current security descriptor, add one allow rule and write the whole descriptor
 * back.
 */
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System;

namespace BranoMex.Common.Utility
{
    public static class FileSystemUtility
    {
        public static bool IsValidAbsolutePath(this string path)
        {
            bool result = false;
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }
            if (path.IndexOfAny(Path.GetInvalidPathChars()) != -1)
            {
                return false;
            }

            // Only a rooted path whose root is not "/" passes. "C:\data" has root "C:\" and
            // passes, "data\logs" has an empty root and fails, and "/var" on Unix has root "/" and
            // fails.
            var root = Path.GetPathRoot(path);

            if (!string.IsNullOrWhiteSpace(root) && !root.Equals(@"/"))
            {
                result = true;
            }

            return result;
        }


        public static void GrantReadOnlyAccessFoder(this string path)
        {
            DirectorySecurity security = Directory.GetAccessControl(path);

            // Get everyone SI
            SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

            // The rule is inherited by subfolders and files and is added alongside the existing
            // rules. The caller needs permission to change the folder's ACL.
            security.AddAccessRule(
                new FileSystemAccessRule(everyone, FileSystemRights.ReadData |
                                                   FileSystemRights.ReadExtendedAttributes |
                                                   FileSystemRights.ReadAttributes |
                                                   FileSystemRights.ReadPermissions |
                                                   FileSystemRights.Synchronize,
                                                   InheritanceFlags.ContainerInherit |
                                                   InheritanceFlags.ObjectInherit,
                                                   PropagationFlags.None,
                                                   AccessControlType.Allow));

            Directory.SetAccessControl(path, security);
        }

        public static void GrantReadOnlyAccessFile(this string fileName)
        {
            // Get the current ACL
            FileSecurity admin = File.GetAccessControl(fileName);

            // Get everyone SI
            SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

            // add the access rule for new account
            admin.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.Read | FileSystemRights.Synchronize, AccessControlType.Allow));

            // save everything
            File.SetAccessControl(fileName, admin);
        }

        /// <summary>
        /// A null path throws. Trailing whitespace is trimmed, and an existing trailing separator
        /// of either kind is kept. Otherwise the alternate separator is appended if the path
        /// already uses it. On Windows, "C:/data" becomes "C:/data/" and "C:\data " becomes
        /// "C:\data\".
        /// </summary>
        public static string PathAddBackslash(this string path)
        {
            var sep = Path.DirectorySeparatorChar.ToString();
            var altSep = Path.AltDirectorySeparatorChar.ToString();
            path = path.TrimEnd();
            if (path.EndsWith(sep) || path.EndsWith(altSep)) return path;
            if (path.Contains(altSep)) return path + altSep;
            return path + sep;
        }
    }
}

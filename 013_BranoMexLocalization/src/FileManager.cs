/*
 * Caches one IniFile per culture name, built from a lowercased path inside the localization
 * folder. GetFile checks the cache under a read lock; on a miss it releases that lock and calls
 * LoadFile, which takes the write lock and checks again. When the folder does not exist, LoadFile
 * returns null and caches nothing, so the next request tries again. Dispose releases the lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BranoMex.Common;
using BranoMex.Common.Collections;

namespace BranoMex.Localization
{
    public sealed class FileManager : IDisposable
    {
        public const string LOCALIZATION_FILE_FORMAT = "{0}.lng";

        private readonly Dictionary<string, IniFile> _files;
        private readonly ReaderWriterLockSlim _locker;
        private bool _disposed;

        public FileManager()
        {
            _locker = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            _files = new Dictionary<string, IniFile>(StringKeyComparer.Instance);
        }

        private IniFile LoadFile(string cultureName)
        {
            if (!Directory.Exists(Paths.LocalizationFolder))
            {
                return null;
            }

            _locker.EnterWriteLock();
            try
            {
                // Needed because another thread may have added this culture between GetFile's read
                // and this write lock; Add would throw on the duplicate key.
                if (_files.TryGetValue(cultureName, out var existing))
                {
                    return existing;
                }

                // For culture "en-US" this gives "en-us.lng", which is joined to the folder with a
                // backslash.
                string filename = String.Format(LOCALIZATION_FILE_FORMAT, cultureName).ToLower();

                IniFile file = new IniFile(Paths.LocalizationFolder + "\\" + filename);
                _files.Add(cultureName, file);
                return file;
            }
            finally
            {
                _locker.ExitWriteLock();
            }
        }

        public IniFile GetFile(string cultureName)
        {
            bool missing;
            IniFile file;
            _locker.EnterReadLock();
            try
            {
                missing = !_files.TryGetValue(cultureName, out file);
            }
            finally
            {
                _locker.ExitReadLock();
            }

            if (missing)
            {
                file = LoadFile(cultureName);
            }
            return file;
        }

        public void Dispose(bool disposing)
        {
            // Repeated calls do nothing once the flag is set.
            if (_disposed) return;

            if (disposing)
            {
                _locker?.Dispose();
            }

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}

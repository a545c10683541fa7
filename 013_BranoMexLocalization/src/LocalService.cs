using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BranoMex.Common;
using BranoMex.Common.Collections;

namespace BranoMex.Localization
{
    /// <summary>
    /// Defines the <see cref="LocalService" />
    /// </summary>
    public sealed class LocalService : LocalizationService
    {
        /// <summary>
        /// Defines the LocalizationFolderName
        /// </summary>
        private const string LocalizationFolderName = "Languages";

        /// <summary>
        /// Defines the LocalizationFileFormat
        /// </summary>
        public const string LocalizationFileFormat = "{0}.lng";

        /// <summary>
        /// Defines the _fileManager
        /// </summary>
        private readonly FileManager _fileManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalService"/> class.
        /// </summary>
        public LocalService()
        {
            _fileManager = new FileManager();
        }

        /// <summary>
        /// The GetLocalizationFolder
        /// </summary>
        /// <returns>The <see cref="string"/></returns>
        public static string GetLocalizationFolder()
        {
            // The folder sits beside the program's base directory, not the current working
            // directory, so it does not change with where the process is started.
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var path = Path.Combine(baseDir, LocalizationFolderName);
            return path;
        }

        /// <summary>
        /// The GetString
        /// </summary>
        /// <param name="section">The <see cref="string"/></param>
        /// <param name="key">The <see cref="string"/></param>
        /// <param name="cultureName">The <see cref="string"/></param>
        /// <returns>The <see cref="string"/></returns>
        public override string GetString(string section, string key, string cultureName)
        {
            // The culture name is used as given; which names count as the same cache entry depends
            // on StringKeyComparer.
            var file = _fileManager.GetFile(cultureName);
            return file.GetString(section, key);
        }

        /// <summary>
        /// The GetBoolean
        /// </summary>
        /// <param name="section">The <see cref="string"/></param>
        /// <param name="key">The <see cref="string"/></param>
        /// <param name="cultureInfoName">The <see cref="string"/></param>
        /// <returns>The <see cref="bool?"/></returns>
        public override bool? GetBoolean(string section, string key, string cultureInfoName)
        {
            var file = _fileManager.GetFile(cultureInfoName);
            return file.GetBoolean(section, key);
        }

        /// <summary>
        /// The GetLong
        /// </summary>
        /// <param name="section">The <see cref="string"/></param>
        /// <param name="key">The <see cref="string"/></param>
        /// <param name="cultureInfoName">The <see cref="string"/></param>
        /// <returns>The <see cref="long?"/></returns>
        public override long? GetLong(string section, string key, string cultureInfoName)
        {
            var file = _fileManager.GetFile(cultureInfoName);
            return file.GetLong(section, key);
        }

        /// <summary>
        /// The GetInteger
        /// </summary>
        /// <param name="section">The <see cref="string"/></param>
        /// <param name="key">The <see cref="string"/></param>
        /// <param name="cultureInfoName">The <see cref="string"/></param>
        /// <returns>The <see cref="int?"/></returns>
        public override int? GetInteger(string section, string key, string cultureInfoName)
        {
            var file = _fileManager.GetFile(cultureInfoName);
            return file.GetInteger(section, key);
        }

        /// <summary>
        /// Defines the <see cref="FileManager" />
        /// </summary>
        private sealed class FileManager
        {
            /// <summary>
            /// Defines the _files
            /// </summary>
            private readonly Dictionary<string, IniFile> _files;

            /// <summary>
            /// Defines the _locker
            /// </summary>
            private readonly ReaderWriterLockSlim _locker;

            /// <summary>
            /// Defines the _localizationFolder
            /// </summary>
            private readonly string _localizationFolder =
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LocalizationFolderName);

            /// <summary>
            /// Initializes a new instance of the <see cref="FileManager"/> class.
            /// </summary>
            public FileManager()
            {
                // Recursion is allowed so a thread can take the write lock while already holding a
                // lock on this object.
                _locker = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                _files = new Dictionary<string, IniFile>(StringKeyComparer.Instance);
            }

            /// <summary>
            /// The LoadFile
            /// </summary>
            /// <param name="cultureName">The <see cref="string"/></param>
            /// <returns>The <see cref="IniFile"/></returns>
            private IniFile LoadFile(string cultureName)
            {
                // With no localization folder the empty file is returned without being cached, so
                // the folder is checked again on every later request for this culture.
                if (!Directory.Exists(_localizationFolder))
                {
                    return IniFile.EmptyFile;
                }

                var file = IniFile.EmptyFile;
                _locker.EnterWriteLock();
                try
                {
                    IniFile existing;
                    // Checked again under the write lock because another caller may have loaded
                    // the same culture between the read lock in GetFile and this point; adding it
                    // twice would make Dictionary.Add throw.
                    if (_files.TryGetValue(cultureName, out existing))
                    {
                        return existing;
                    }

                    var fileName = GetFileName(cultureName);
                    file = new IniFile($"{_localizationFolder}\\{fileName}");
                    // The IniFile is cached even if the file does not exist on disk, so a missing
                    // language is looked up only once while the folder exists.
                    _files.Add(cultureName, file);
                }
                finally
                {
                    _locker.ExitWriteLock();
                }

                return file;
            }

            /// <summary>
            /// The GetFileName
            /// </summary>
            /// <param name="cultureName">The <see cref="string"/></param>
            /// <returns>The <see cref="string"/></returns>
            private static string GetFileName(string cultureName)
            {
                // Lower-casing makes "en-US" map to "en-us.lng", so cultures differing only in
                // case share one file name.
                return string.Format(LocalizationFileFormat, cultureName)
                    .ToLower();
            }

            /// <summary>
            /// The GetFile
            /// </summary>
            /// <param name="cultureName">The <see cref="string"/></param>
            /// <returns>The <see cref="IniFile"/></returns>
            public IniFile GetFile(string cultureName)
            {
                IniFile file;
                bool missing;
                // Reads take only the shared lock so many callers can look up cached files at
                // once; loading is left to LoadFile, which takes the exclusive lock.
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
                    // Called after the read lock is released, since ReaderWriterLockSlim does not
                    // let a thread upgrade a plain read lock to a write lock.
                    file = LoadFile(cultureName);
                }

                // Callers never receive null, so GetString and the other getters can call into the
                // result directly.
                return file ?? IniFile.EmptyFile;
            }
        }
    }
}

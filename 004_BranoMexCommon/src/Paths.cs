/*
 * Builds the program's folder and file paths and wraps common file-system calls as string
 * extensions. Data folders sit under the machine-wide application data folder plus the product
 * folder name. Localization, the skin file, and the update proxy template and executable resolve
 * against the running application's base directory. Most helpers return their input path so calls
 * can chain, and GrantAccessToFolders and CopyUPDefaultConfigurationFileIfNotExist can create
 * folders as a side effect.
 */
using System;
using BranoMex.Common.Utility;
using System.IO;
using BranoMex.Common.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace BranoMex.Common
{
	public static class Paths
	{
		public const string DOWNLOAD = "Download";

		public const string SHARE = "Share";

		public const string SETTINGS = "Settings";

		public const string BACKUP_FOLDER_NAME = "Backup";

		public const string PACKAGES_FOLDER_NAME = "Packages";

		public const string DB_FOLDER_NAME = "Db";

		public const string CASHE = "Cache";

		public const string UPDATE_PROXY = "UpdateProxy";

		public const string LOCALIZATION_FOLDER_NAME = "Languages";

		public const string LOGS = "logs";

		public const string CONFIG_DB = "pelvevoConfig.db3";

		public const string LOGS_DB = "pelvevoLogs.db3";

		public const string SYSTEM_DB = "pelvevoSystem.db3";

		public const string LORDEMEX_UPDATE_PROXY_DEFAULT_CONFIG = "BranoMex.UpdateProxy_default.ini";

		public const string LORDEMEX_UPDATE_PROXY_CONFIG = "BranoMex.UpdateProxy.ini";

		public const string SKIN_FILE_NAME = "Skin.ini";

		public const string A2_UPDATE = "a2update.dll";

		public const string SERVER_PFX_FILE = "LORDEMEX.Server.pfx";

		public const string PUBLIC_KEY_FILE_NAME = "LORDEMEX.Public.cer";

		public const string CLIENT_CERT_NAME = "LORDEMEX.Client.pfx";

		#region Common path

		/// <summary>
		/// Each path property is expression-bodied, so every read rebuilds the path from the
		/// current environment and nothing is cached.
		/// </summary>
		public static string SettingsFolder => GetApplicationDataFolder().Combine(SETTINGS);

		public static string ShareFolder => GetApplicationDataFolder().Combine(SHARE);

		public static string BackupFolder => GetApplicationDataFolder().Combine(BACKUP_FOLDER_NAME);

		public static string DbFolder => GetApplicationDataFolder().Combine(DB_FOLDER_NAME);

		public static string LogsFolder => GetApplicationDataFolder().Combine(LOGS);

		public static string GuiSettingsFolder => GetSettingsFolder(ApplicationShortName.Gui);

		public static string LocalizationFolder => AppDomain.CurrentDomain.BaseDirectory.Combine(LOCALIZATION_FOLDER_NAME);

		public static string ConfigDbFullPath => DbFolder.Combine(CONFIG_DB);

		public static string LogsDbFullPath => DbFolder.Combine(LOGS_DB);

		public static string SystemDbFullPath => DbFolder.Combine(SYSTEM_DB);

		/// <summary>
		/// Resolves to the Share\UpdateProxy\Cache subfolder of the data folder.
		/// </summary>
		public static string CachePath => ShareFolder.Combine(UPDATE_PROXY, CASHE);

		public static string DefaultUPConfigurationFullPath
			=> AppDomain.CurrentDomain.BaseDirectory.Combine(LORDEMEX_UPDATE_PROXY_DEFAULT_CONFIG);

		public static string UPConfigurationFullPath => SettingsFolder.Combine(UPDATE_PROXY, LORDEMEX_UPDATE_PROXY_CONFIG);

		public static string LORDEMEXUpdateProxyExeFullPath => AppDomain.CurrentDomain.BaseDirectory.Combine(ApplicationInfo.LORDEMEXUpdateProxy);
	
		public static string ServerCertificatePFXFile => BackupFolder.Combine(SERVER_PFX_FILE);
	
		public static string SkinIniFullPath => AppDomain.CurrentDomain.BaseDirectory.Combine(SKIN_FILE_NAME);

		public static string GetApplicationDataFolder()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
			                    ApplicationInfo.ProductFolderName);
		}

		/// <summary>
		/// Resolves a relative path against the folder of the running executable rather than
		/// against the data folder.
		/// </summary>
		public static string CombineWithCurrentDomainBaseDirectory(this string path)
		{
            return AppDomain.CurrentDomain.BaseDirectory.Combine(path);
        }

		public static string GetDownloadFolder(this ApplicationShortName applicationShortName)
		{
			return GetApplicationDataFolder().Combine(DOWNLOAD, applicationShortName.ToString());
		}

		public static string GetShareFolder(this ApplicationShortName applicationShortName)
		{
			return ShareFolder.Combine(applicationShortName.ToString());
		}

		public static string GetSettingsFolder(this ApplicationShortName applicationShortName)
		{
			return SettingsFolder.Combine(applicationShortName.ToString());
		}

		public static string GetPackagesFolderInSharePath(this ApplicationShortName applicationShortName)
		{
			return GetShareFolder(applicationShortName).Combine(PACKAGES_FOLDER_NAME);
		}

		/// <summary>
		/// Creates the folder only when it is missing and returns the same path, so the call can be
		/// chained as in GetTemporaryDirectory.
		/// </summary>
		public static string DirectoryCreateIfNotExists(this string path)
		{
			if (path.IsNullOrWhiteSpace())
			{
				throw new ArgumentNullException($"{nameof(path)}");
			}

			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}

			return path;
		}

		/// <summary>
		/// Creates the parent folder of a file path (nothing for a root path, whose Directory is
		/// null) and returns the path unchanged, so it can be used inline as a copy target.
		/// </summary>
		public static string FileDirectoryCreateIfNotExists(this string path)
		{
			var fileInfo = new FileInfo(path);

			fileInfo.Directory?.Create();

			return path;
		}

		/// <summary>
		/// Joins path1 and path2, then folds each further part onto the result in order.
		/// Path.Combine drops everything before a rooted part, so an absolute later part replaces
		/// the prefix.
		/// </summary>
		public static string Combine(this string path1, string path2, params string[] paths)
		{
			var combinedPath = Path.Combine(path1, path2);

			if (paths == null || paths.Length == 0)
			{
				return combinedPath;
			}

			return paths.Aggregate(combinedPath, Path.Combine);
		}

		/// <summary>
		/// Copy default configuration file for update proxy by template, if configuration file is not exist.
		/// </summary>
		public static string CopyUPDefaultConfigurationFileIfNotExist()
		{
			// Copies only when the template exists and no configuration file is present, so an
			// existing configuration is never overwritten. The configuration path is returned even
			// when nothing was copied, and the file may then still be missing.
			if (File.Exists(DefaultUPConfigurationFullPath)
				&& !File.Exists(UPConfigurationFullPath))
			{
				File.Copy(DefaultUPConfigurationFullPath, UPConfigurationFullPath.FileDirectoryCreateIfNotExists());
			}

			return UPConfigurationFullPath;
		}

		public static bool Exists(this string fileName)
		{
			return File.Exists(fileName);
		}

		public static string GetFileName(this string path)
		{
			return Path.GetFileName(path);
		}

		#endregion

		#region Security

		private static void GrantReadOnlyAccessFoder(string path)
		{
            // The folder is created first so that the access change has a target.
            path = path.DirectoryCreateIfNotExists();
            try
            {
                FileSystemUtility.GrantReadOnlyAccessFoder(path);
            }
            catch (PlatformNotSupportedException)
            {
                // Windows ACLs do not exist under Mono: the folder keeps the permissions it has.
            }
        }

        /// <summary>
        /// Each of the three calls creates its folder if it is missing before changing access.
        /// </summary>
        public static void GrantAccessToFolders()
		{
			// We should provide right access to Network service for server console
			// for ralnetro can read updates. Packages folder contains updates.
			GrantReadOnlyAccessFoder(ApplicationShortName.Server.GetShareFolder().Combine(PACKAGES_FOLDER_NAME));

			// Console have to rigth access
			GrantReadOnlyAccessFoder(ApplicationShortName.Gui.GetDownloadFolder());
			GrantReadOnlyAccessFoder(ApplicationShortName.Gui.GetShareFolder());
		}
		#endregion

		#region Localization
		public static IEnumerable<string> GetLanguagesNames()
		{
			var result = new List<string>();

			// Returns an empty list when the folder is missing, instead of letting GetFiles throw.
			if (!Directory.Exists(LocalizationFolder))
			{
				return result;
			}

			var localizationFileNames = Directory.GetFiles(LocalizationFolder, "*.lng");

			foreach (var localizationFileName in localizationFileNames)
			{
				try
				{
					// Keeps only the base name, so 'English.lng' is listed as 'English'.
					result.Add(Path.GetFileNameWithoutExtension(localizationFileName));
				}
				catch (ArgumentException)
				{
					// There is a malformed path we will just skip it.
					// It shouldn't happen here.
				}
			}

			return result;
		}

		#endregion

		public static string GetTempPath()
		{
			return Path.GetTempPath();
		}

		public static string GetRandomFileName()
		{
			return Path.GetRandomFileName();
		}

		public static string GetDirectoryName(this string fullPath)
		{
			return Path.GetDirectoryName(fullPath);
		}

		public static void DeleteFileWithoutExceptions(this string filePath, Action<Exception> logException = null)
		{
			// A null or missing path returns at once; any delete failure is passed to logException
			// when one is given and is otherwise dropped.
			if (filePath == null || !File.Exists(filePath))
			{
				return;
			}

			try
			{
				File.Delete(filePath);
			}
			catch (Exception e)
			{
				logException?.Invoke(e);
			}
		}

		public static string GetTemporaryDirectory()
		{
			// Each call makes and returns a new folder with a random name under the temporary
			// folder.
			return Path.GetTempPath().Combine(Path.GetRandomFileName()).DirectoryCreateIfNotExists();
		}

		public static DateTime GetLastWriteTime(this string path)
		{
			return File.GetLastWriteTime(path);
		}

		public static bool IsFileSizeBigger(this string fileName, long maxSize)
		{
			try
			{
				var fileInfo = new FileInfo(fileName);

				// The comparison is strict, so a 100-byte file with maxSize 100 gives false. Any
				// failure, such as a missing file, also gives false.
				return fileInfo.Length > maxSize;
			}
			catch
			{
				// Do not throw exception file exist can be in using.
			}

			return false;
		}

		public static void BackupAndClearFileIgnoreExceptions(this string fileName)
		{
			try
			{
				// The backup goes to the same name plus a literal '.date' suffix (app.log becomes
				// app.log.date) and overwrites any earlier backup. The file is cleared only if the
				// copy succeeds, because a failed copy jumps to the catch.
				File.Copy(fileName, fileName + ".date", true);
				File.WriteAllText(fileName, string.Empty);
			}
			catch
			{
				// We just ignore it.
			}
		}
	}
}

/*
 * Writes the default English localization file when the process is started with a
 * -generateLngFiles argument. It walks the entry assembly and, recursively, each assembly it
 * references. For each assembly whose company attribute matches a fixed name, it records every
 * public static LocalString field as section, key and default value in en-us.lng under the
 * localization folder. Failures are written as warnings to the Windows event log instead of
 * stopping the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Localization;
using BranoMex.Log;

namespace BranoMex.Contracts
{
	public static class DefaultLocalizationFileBuilder
	{
		/// <summary>
		/// Returns false only when no argument equals the switch, ignoring case. When the switch is
		/// present it returns true even if generation failed.
		/// </summary>
		public static bool Build(string applicationName)
		{
			var args = Environment.GetCommandLineArgs();
			try
			{

				if (args.All(e => !e.EqualsInvariantCultureIgnoreCase("-generateLngFiles")))
				{
					return false;
				}

				var englishLocalizationFileName = Common.Paths.Combine(Common.Paths.LocalizationFolder, "en-us.lng");

				var proceededAssemblies = new List<Assembly>();
				var currentAssembly = Assembly.GetEntryAssembly();

				var file = new IniFile(englishLocalizationFileName);

				BuildLocalizationMap(currentAssembly, file, proceededAssemblies, applicationName);

				file.Save();
			}
			catch (Exception ex)
			{
				DefaultWindowsEventLogOutput.Log(LogEntry.Exception(() => applicationName, ex, LogEntryType.Warn));
			}

			return true;
		}

		private static void BuildLocalizationMap(Assembly assembly, IniFile file, List<Assembly> proceededAssemblies, string applicationName)
		{
			if (proceededAssemblies.Contains(assembly))
			{
				return;
			}

			// Marking the assembly as visited before the company check stops reference cycles. It
			// also means a non-matching assembly is neither scanned nor followed to its
			// references.
			proceededAssemblies.Add(assembly);

			if (!CheckCompany(assembly))
			{
				return;
			}

			// If GetTypes throws, this assembly and its references are abandoned, and the caller's
			// catch logs the error.
			var types = assembly.GetTypes();

			if (!types.IsNullOrEmpty())
			{
				foreach (var type in types)
				{
					var fields = type.GetFields(BindingFlags.Public | BindingFlags.Static);
					if (fields.IsNullOrEmpty())
					{
						continue;
					}

					foreach (var field in fields)
					{
						if (field.FieldType != typeof(LocalString))
						{
							continue;
						}
						var localString = (LocalString)field.GetValue(null);
						try
						{
							file.SetValue(localString.Section, localString.Key, localString.DefaultValue);
						}
						catch (Exception ex)
						{
							DefaultWindowsEventLogOutput.Log(LogEntry.Exception(() => applicationName, ex, LogEntryType.Warn));
						}
					}
				}
			}

			var referencedAssemblies = assembly.GetReferencedAssemblies();
			if (referencedAssemblies.IsNullOrEmpty())
			{
				return;
			}

			foreach (var reference in referencedAssemblies)
			{
				try
				{
					BuildLocalizationMap(Assembly.Load(reference), file, proceededAssemblies, applicationName);
				}
				catch (Exception ex)
				{
					DefaultWindowsEventLogOutput.Log(LogEntry.Exception(() => applicationName, ex, LogEntryType.Warn));
				}
			}
		}

		private static bool CheckCompany(Assembly assembly)
		{
			if (assembly == null)
			{
				return false;
			}

			var attr = assembly.GetAttribute<AssemblyCompanyAttribute>(true);
			return attr != null && string.Compare(attr.Company, "Ralnetro Ltd", StringComparison.InvariantCultureIgnoreCase) == 0;
		}
	}
}

/*
 * Reads and writes the scan-end action, the shutdown flag, the custom scan parameters and the file
 * extension filter, all kept in the proxy's application configuration. Flags are stored as text
 * and read back with Convert.ToBoolean. The two XML settings are parsed when read and serialized
 * when written, and fall back to defaults when they are empty or fail to parse. Every save writes
 * one entry and then persists the whole configuration through the proxy.
 */
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Db.Config;
using BranoMex.Interop.Scan;
using FenlaVio.Context;
using FenlaVio.Localization;

namespace FenlaVio.Dialogs.Classes
{
	internal sealed class ApplicationScanSettings
	{
		/// <summary>
		/// The three flags are checked in a fixed order, so ReportOnly wins over Delete and Delete
		/// wins over Quarantine when more than one is true. If none is true, an
		/// InvalidOperationException is thrown.
		/// </summary>
		public static InfectScanAction GetScanInfectionScanAction(IGuiContext context)
		{
            var configuration = context.Proxy.ApplicationConfiguration;

            if (System.Convert.ToBoolean(configuration[ApplicationConfigEntry.ScanEndSettings.ReportOnly].Value))
				return InfectScanAction.ReportOnly;

            if (System.Convert.ToBoolean(configuration[ApplicationConfigEntry.ScanEndSettings.DeleteDetectedObjects].Value))
				return InfectScanAction.Delete;

            if (System.Convert.ToBoolean(configuration[ApplicationConfigEntry.ScanEndSettings.QuarantineDetectedObjects].Value))
                return InfectScanAction.Quarantine;

			throw new System.InvalidOperationException();
		}

		public static bool GetShutdownComputer(IGuiContext context)
		{
		    var configuration = context.Proxy.ApplicationConfiguration;
            var shutdownPc = System.Convert.ToBoolean(configuration[ApplicationConfigEntry.ScanEndSettings.ShutdownPC].Value);
			return shutdownPc;
		}

		public static CustomScanParameters GetCustomScanParameters(IGuiContext context)
		{
            var configuration = context.Proxy.ApplicationConfiguration;
            var xmlString = configuration[ApplicationConfigEntry.ScanSettings.CustomScanParameters].Value;

			CustomScanParameters customScanParameters = null;
			try
			{
				// Blank or whitespace XML is treated as unset, and a default instance is used
				// without parsing.
				customScanParameters = string.IsNullOrWhiteSpace(xmlString) ? new CustomScanParameters() : (CustomScanParameters)CustomScanParameters.FromXml(xmlString);
			}
			catch (System.Exception ex)
			{
				// A parse failure is only logged, and the default replaces the bad value; the
				// stored XML itself stays unchanged.
				context.Tools.LogException(ex, CustomScanScreen.OutputError, "Error xml:   " + xmlString);
				customScanParameters = new CustomScanParameters();
			}

			return customScanParameters;
		}

		public static ScanFileExtensionFilter GetScanFileExtensionFilter(IGuiContext context)
		{
		    var configuration = context.Proxy.ApplicationConfiguration;
            var xmlString = configuration[ApplicationConfigEntry.ScanSettings.FileExtensionFilter].Value;

            ScanFileExtensionFilter scanFileExtensionFilter = null;
            try
            {
                scanFileExtensionFilter = string.IsNullOrWhiteSpace(xmlString) ? new ScanFileExtensionFilter(true) : ScanFileExtensionFilter.FromXml(xmlString);
            }
            catch (System.Exception ex)
            {
                // Unlike the custom scan parameters, a bad filter is also reported to the user
                // before falling back to the default used for empty XML.
                context.LogAndShowError(ex, CustomScanScreen.OutputError, "Error xml:   " + xmlString);
                scanFileExtensionFilter = new ScanFileExtensionFilter(true);
            }

			return scanFileExtensionFilter;
		}

		/// <summary>
		/// Writes all three flags so that at most one is true. For example, Delete stores
		/// ReportOnly False, Quarantine False and Delete True, which GetScanInfectionScanAction
		/// reads back as Delete. Each write persists on its own, so the configuration is saved
		/// three times.
		/// </summary>
		public static void SaveScanInfectionAction(IGuiContext context, InfectScanAction infectScanAction)
		{
			SaveApplicationConfiguration(context, ApplicationConfigEntry.ScanEndSettings.ReportOnly, infectScanAction == InfectScanAction.ReportOnly);
			SaveApplicationConfiguration(context, ApplicationConfigEntry.ScanEndSettings.QuarantineDetectedObjects, infectScanAction == InfectScanAction.Quarantine);
			SaveApplicationConfiguration(context, ApplicationConfigEntry.ScanEndSettings.DeleteDetectedObjects, infectScanAction == InfectScanAction.Delete);
		}

		public static void SaveShutdownComputer(IGuiContext context, bool shutdownComputer)
		{
			SaveApplicationConfiguration(context, ApplicationConfigEntry.ScanEndSettings.ShutdownPC, shutdownComputer);
		}

		public static void SaveCustomScanParameters(IGuiContext context, CustomScanParameters customScanParameters)
		{
            SaveApplicationConfiguration(context, ApplicationConfigEntry.ScanSettings.CustomScanParameters, ((ScanParameters)customScanParameters).ToXmlString());
		}
		
		public static void SaveScanFileExtensionFilter(IGuiContext context, ScanFileExtensionFilter scanFileExtensionFilter)
		{
            SaveApplicationConfiguration(context, ApplicationConfigEntry.ScanSettings.FileExtensionFilter, scanFileExtensionFilter.ToXmlString());
		}

        /// <summary>
        /// The bool is stored as "True" or "False", which Convert.ToBoolean parses back on read.
        /// </summary>
        private static void SaveApplicationConfiguration(IGuiContext context, ApplicationConfigEntry entry, bool value)
        {
            var configuration = context.Proxy.ApplicationConfiguration;
            configuration[entry].Value = value.ToString();
            // The whole configuration is persisted after each single entry change, so each public
            // save takes effect at once.
            context.Proxy.SaveApplicationConfiguration();
        }

        private static void SaveApplicationConfiguration(IGuiContext context, ApplicationConfigEntry entry, string value)
        {
            var configuration = context.Proxy.ApplicationConfiguration;
            configuration[entry].Value = value;
            context.Proxy.SaveApplicationConfiguration();
        }
	}
}

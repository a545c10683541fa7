/*
 * Reads and writes the scan settings kept in the application configuration reached through
 * context.Proxy.ApplicationConfiguration, where every value is stored as a string. The getters
 * turn stored strings into typed values: flags go through Convert.ToBoolean, and XML entries are
 * deserialized, with a default object returned when the XML is blank or fails to parse. The
 * setters turn typed values back into strings and pass them to one of two private
 * SaveApplicationConfiguration overloads. Each overload saves the whole configuration through the
 * proxy after writing its single entry.
 */
using System;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.Config;
using BranoMex.Interop.Scan;

namespace FenlaVio.Screens.ClientSettings
{
    public static class ApplicationScanSettings
    {
        public static InfectScanAction GetScanInfectionScanAction( IGuiContext context )
        {
            InfectScanAction result;
            var config = context.Proxy.ApplicationConfiguration;
            // ReportOnly is checked first, so if both stored flags are true the result is
            // ReportOnly.
            if ( Convert.ToBoolean( config[ ApplicationConfigEntry.ScanEndSettings.ReportOnly ].Value ) )
            {
                result = InfectScanAction.ReportOnly;
            }
            else if ( Convert.ToBoolean( config[ ApplicationConfigEntry.ScanEndSettings.QuarantineDetectedObjects ].Value ) )
            {
                result = InfectScanAction.Quarantine;
            }
            else
            {
                // Reached only when both the ReportOnly and QuarantineDetectedObjects flags read
                // as false.
                throw new NotImplementedException();
            }

            return result;
        }

        public static bool GetShutdownComputer( IGuiContext context )
        {
            var config = context.Proxy.ApplicationConfiguration;
            var result = Convert.ToBoolean( config[ ApplicationConfigEntry.ScanEndSettings.ShutdownPC ].Value );
            return result;
        }

        public static CustomScanParameters GetCustomScanParameters( IGuiContext context )
        {
            var config = context.Proxy.ApplicationConfiguration;
            string strXml = config[ ApplicationConfigEntry.ScanSettings.CustomScanParameters ].Value;
            CustomScanParameters result;
            try
            {
                // Blank or whitespace XML gives a new CustomScanParameters. Otherwise the XML is
                // deserialized as ScanParameters and then cast to CustomScanParameters.
                result = string.IsNullOrWhiteSpace( strXml )
                             ? new CustomScanParameters()
                             : (CustomScanParameters) strXml.Deserialize<ScanParameters>( true );
            }
            catch ( Exception e )
            {
                // Any parse or cast failure is logged together with the raw XML, and the caller
                // gets a default object instead of an exception.
                context.Tools.LogException( e, CustomScanScreen.OutputError, "Error xml:   " + strXml );
                result = new CustomScanParameters();
            }

            return result;
        }

        public static ScanFileExtensionFilter GetScanFileExtensionFilter( IGuiContext context )
        {
            var config = context.Proxy.ApplicationConfiguration;
            string strXml = config[(ApplicationConfigEntry.ScanSettings.FileExtensionFilter)].Value;
            ScanFileExtensionFilter result;
            try
            {
                // Blank or whitespace XML gives a filter built with true, the same value used on
                // failure below.
                result = string.IsNullOrWhiteSpace(strXml)
                             ? new ScanFileExtensionFilter(true)
                             : strXml.Deserialize<ScanFileExtensionFilter>();
            }
            catch ( Exception e )
            {
                // Unlike GetCustomScanParameters, this failure path goes through
                // context.LogAndShowError rather than Tools.LogException.
                context.LogAndShowError( e, CustomScanScreen.OutputError, "Error xml:   " + strXml );
                result = new ScanFileExtensionFilter( true );
            }

            return result;
        }

        public static void SaveScanInfectionAction( IGuiContext context, InfectScanAction infectScanAction )
        {
            // One enum value drives both flags. Quarantine, for example, writes ReportOnly=False
            // and QuarantineDetectedObjects=True, and the configuration is saved once per call, so
            // twice here. Any other value writes both flags as False.
            SaveApplicationConfiguration( context, ApplicationConfigEntry.ScanEndSettings.ReportOnly, infectScanAction == InfectScanAction.ReportOnly );
            SaveApplicationConfiguration( context, ApplicationConfigEntry.ScanEndSettings.QuarantineDetectedObjects, infectScanAction == InfectScanAction.Quarantine );
        }

        public static void SaveShutdownComputer( IGuiContext context, bool shutdownComputer )
        {
            SaveApplicationConfiguration( context, ApplicationConfigEntry.ScanEndSettings.ShutdownPC, shutdownComputer );
        }

        public static void SaveCustomScanParameters( IGuiContext context, CustomScanParameters customScanParameters )
        {
            // The object is stored as its serialized string, which GetCustomScanParameters later
            // deserializes as ScanParameters.
            SaveApplicationConfiguration( context, ApplicationConfigEntry.ScanSettings.CustomScanParameters, customScanParameters.Serialize() );
        }

        public static void SaveScanFileExtensionFilter( IGuiContext context, ScanFileExtensionFilter scanFileExtensionFilter )
        {
            SaveApplicationConfiguration( context, ApplicationConfigEntry.ScanSettings.FileExtensionFilter, scanFileExtensionFilter.Serialize() );
        }

        /// <summary>
        /// Takes a flag and stores it as text.
        /// </summary>
        private static void SaveApplicationConfiguration( IGuiContext context, ApplicationConfigEntry entry, bool value )
        {
            var config = context.Proxy.ApplicationConfiguration;
            // bool.ToString() yields "True" or "False", and Convert.ToBoolean in the getters
            // parses both back.
            config[entry].Value = value.ToString();
            context.Proxy.SaveApplicationConfiguration();
        }

        private static void SaveApplicationConfiguration( IGuiContext context, ApplicationConfigEntry entry, string value )
        {
            // String overload, used for the serialized XML entries; it writes and saves in the
            // same way as the bool overload.
            context.Proxy.ApplicationConfiguration[ entry ].Value = value;
            context.Proxy.SaveApplicationConfiguration();
        }
    }
}

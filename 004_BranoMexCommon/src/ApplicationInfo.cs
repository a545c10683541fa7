using System;
using System.Globalization;
using System.Linq;

namespace BranoMex.Common
{
    /// <summary>
    /// Define application names and versions fields
    /// </summary>

    public static class ApplicationInfo
    {
        /// <summary>
        /// RevisionNumber becomes the fourth part of VersionNumber and must stay all digits, or new
        /// Version(VersionNumber) throws while the class loads.
        /// </summary>
        private const string RevisionNumber = "3456";
        /// <summary>
        /// This must match "yyyy/MM/dd HH:mm:ss.ff", with exactly two fraction digits. Otherwise
        /// GetDate falls back to the date part alone.
        /// </summary>
        private const string TimeStampString = "2019/04/08 11:18:34.40";

        /// <summary>
        /// The build from source control
        /// it shouldn't changed, because it used to check version in old setups
        /// if it will be changed we couldn't delete old product version
        /// </summary>
        public const string Description = "8dcbd2bcf24cf499d47517694425c864184a4362";

        /// <summary>
        /// The trailing dot is needed because the revision is appended directly: "2019.3.0." +
        /// "3456" gives "2019.3.0.3456".
        /// </summary>
        public const string VersionMajorNumber = "2019.3.0.";

        public const string VersionNumber = VersionMajorNumber + RevisionNumber;

        public const string FULL_NAME = "Ralnetro Ltd";

        public const string SHORT_NAME = "Ralnetro";

        public const string ADDRESS = "1 Example Street[eol]Example City 0000[eol]Exampleland";

        public const string LORDEMEX_NAME = "Ralnetro Enterprise Console";

        public const string EAM_NAME = "Ralnetro Anti-Malware";

        public const string EULA_NAME = "license_en.rtf";

        public const string FILE_NAME = "RalnetroEnterpriseConsole";

        public const string EAM_FILE_NAME = "RalnetroAntiMalware";

        /// <summary>
        /// Product name used as Title of GUI
        /// </summary>
        public const string ProductName = "Ralnetro Enterprise Console";

        public const string LogName = "Ralnetro Enterprise Console Events";

        public const string ProductFolderName = "Ralnetro Enterprise Console";

        public const string LORDEMEXGui = "LORDEMEXGui.exe";

        public const string LORDEMEXServer = "LORDEMEXServer.exe";

        /// <summary>
        /// The service names are the executable names without the ".exe" extension.
        /// </summary>
        public const string LORDEMEXServerService = "LORDEMEXServer";

        public const string LORDEMEXServerServiceFriendlyName = "Ralnetro Enterprise Console Server Service";

        public const string LORDEMEXUpdateProxy = "LORDEMEXUpdateProxy.exe";

        public const string LORDEMEXUpdateProxyService = "LORDEMEXUpdateProxy";

        public const string LORDEMEXUpdateProxyServiceFriendlyName = "Ralnetro Enterprise Console Update Proxy Service";

        public const string ServerApplicationName = "Ralnetro Enterprise Console Server";

        public const string GuiApplicationName = "Ralnetro Enterprise Console GUI";

        public const string CmdApplicationName = "Ralnetro Enterprise Console CMD";

        public const string ProxyApplicationName = "Ralnetro Enterprise Console Update Proxy";

        public const string Copyright = "Copyright Ralnetro Ltd 2003-2018";

        /// <summary>
        /// Service name of server
        /// </summary>
        public const string ServiceName = "Ralnetro Enterprise Console Server";

        /// <summary>
        /// Namespace for error when error aggregate and must be returned to client, for example QueryException etc.
        /// </summary>
        public const string ServerErrorNamespace = "https://console.server.example/";

        /// <summary>
        /// This runs from a static field initializer, so any exception here makes the whole class
        /// fail to load with a TypeInitializationException.
        /// </summary>
        private static DateTime GetDate(string timeStamp)
        {
            DateTime result;
            // InvariantCulture keeps parsing independent of the machine's regional settings.
            if (!DateTime.TryParseExact(TimeStampString, "yyyy/MM/dd HH:mm:ss.ff", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                // The fallback keeps the text before the first space and parses it as
                // "yyyy/MM/dd", so the time of day becomes midnight. If this also fails,
                // ParseExact throws FormatException.
                var onlyDateFrom = timeStamp.Split(' ').First();
                result = DateTime.ParseExact(onlyDateFrom, "yyyy/MM/dd", CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Application runtime version
        /// </summary>
        public static readonly Version Version = new Version(VersionNumber);

        /// <summary>
        /// The production timestamp
        /// </summary>
        public static readonly DateTime TimeStamp = GetDate(TimeStampString);

        /// <summary>
        /// Port for network connection between server and console
        /// </summary>
        public static readonly int ManagementPort = 31200;

        /// <summary>
        /// Port for network connection between server and console
        /// </summary>
        public static readonly int StreamingPort = 31201;

        /// <summary>
        /// Port for command for service command line
        /// </summary>
        public static readonly int CommandPort = 8082;

        /// <summary>
        /// Port used by the Update Proxy service to listen on incoming connections
        /// </summary>
        public static readonly int ProxyPort = 8080;
    }
}

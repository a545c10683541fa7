/*
 * Builds per-application folder paths: each getter combines the folder returned by
 * PathExtensions.GetApplicationDataFolder, a fixed category segment and the application's short
 * name, so GetLogsFolder yields a path ending in logs followed by that name. The same namespace
 * also holds a WebClient subclass that can swap GET requests for HEAD requests, so a caller reads
 * only the response headers.
 */
using BranoMex.Common.Extensions;
using PathExtensions = BranoMex.Common.Paths;

namespace BranoMex.Contracts
{
    public static class Paths
    {
        /// <summary>
        /// Category segments that sit between the data root and the application name; the logs
        /// segment is lower-case, unlike the other four.
        /// </summary>
        private const string Update = @"Update";
        private const string Download = @"Download";
        private const string Share = @"Share";
        private const string Settings = @"Settings";
        private const string Logs = @"logs";

        /// <summary>
        /// Each getter returns the path text only, without checking for or creating the folder.
        /// </summary>
        public static string GetUpdateFolder(ApplicationShortName applicationShortName)
        {
            return PathExtensions.Combine(PathExtensions.GetApplicationDataFolder(), Update,
                                          applicationShortName.ToString());
        }

        public static string GetDownloadFolder(ApplicationShortName applicationShortName)
        {
            return PathExtensions.Combine(PathExtensions.GetApplicationDataFolder(), Download,
                                          applicationShortName.ToString());
        }

        public static string GetShareFolder(ApplicationShortName applicationShortName)
        {
            return PathExtensions.Combine(PathExtensions.GetApplicationDataFolder(), Share,
                                          applicationShortName.ToString());
        }

        public static string GetSettingsFolder(ApplicationShortName applicationShortName)
        {
            return PathExtensions.Combine(PathExtensions.GetApplicationDataFolder(), Settings,
                                          applicationShortName.ToString());
        }
        
        public static string GetLogsFolder(ApplicationShortName applicationShortName)
        {
            return PathExtensions.Combine(PathExtensions.GetApplicationDataFolder(), Logs,
                                          applicationShortName.ToString());
        }
    }


    /// <summary>
    /// WebClient whose requests can be limited to headers when HeadersOnly is true.
    /// </summary>
    internal class WebClientEx : System.Net.WebClient
    {
        public WebClientEx(bool headersOnly)
        {
            HeadersOnly = headersOnly;
        }

        public bool HeadersOnly { get; set; }

        protected override System.Net.WebRequest GetWebRequest(System.Uri address)
        {
            var req = base.GetWebRequest(address);
            // Only GET is rewritten, so uploads or other verbs keep their method; the null check
            // covers a base call that produces no request.
            if (HeadersOnly && req != null && req.Method == "GET")
            {
                // A HEAD request returns the same headers as GET without the body, so size or type
                // can be read without downloading the file.
                req.Method = "HEAD";
            }
            return req;
        }
    }
}

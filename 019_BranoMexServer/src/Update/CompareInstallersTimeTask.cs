/*
 * A task that decides whether the local file at _path is outdated by comparing its last write time
 * with the Last-Modified header of the resource the UriProvider points to. Run Execute first, then
 * read Outdated.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using BranoMex.Contracts.Tasks;

namespace BranoMex.Server.Update
{
    internal sealed class CompareInstallersTimeTask : Task
    {
        private readonly UriProvider _uriProvider;
        private readonly string _path;
        private bool _outdated;

        public CompareInstallersTimeTask(UriProvider uriProvider, string path)
            : base("Compare file times")
        {
            _path = path;
            _outdated = false;
            _uriProvider = uriProvider;
        }

        public override void Execute(TaskContext taskContext)
        {
            using (var webClient = new WebClient())
            {
                using (var stream = webClient.OpenRead(_uriProvider.GetUri()))
                {
                    // Header names are matched case-insensitively and the first match decides. If
                    // there is no Last-Modified header, Outdated stays false.
                    for (int i = 0; i < webClient.ResponseHeaders.Count; i++)
                    {
                        var headerName = webClient.ResponseHeaders.GetKey(i);
                        if (!string.IsNullOrEmpty(headerName) &&
                            string.Compare(headerName, "Last-Modified", StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            // Parsed in the invariant culture and converted to local time, to match
                            // File.GetLastWriteTime, which is also local.
                            var dateOnServer = DateTime.Parse(webClient.ResponseHeaders.Get(i), CultureInfo.InvariantCulture);
                            // Any difference counts as outdated, whether the server time is
                            // earlier or later. A missing local file gets a fixed sentinel time
                            // from File.GetLastWriteTime, which normally differs from the server
                            // time and so is reported as outdated.
                            _outdated = File.GetLastWriteTime(_path) != dateOnServer;
                            return;
                        }
                    }
                }
            }
        }

        public bool Outdated
        {
            get { return _outdated; }
        }
    }
}

/*
 * Requests the details for a license key from a remote licensing endpoint over HTTP and
 * deserializes the JSON reply into a response message.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System;
using BranoMex.Contracts;
using BranoMex.Server.Update;
using System.Threading;

namespace BranoMex.Server.LicenseManagement
{
    public class LicenseRequestService
    {
        private readonly DbUpdateSettings _dbUpdateSettings;
        private readonly Version _version;
        private readonly ManualResetEvent _stopEvent;

        public LicenseRequestService(DbUpdateSettings dbUpdateSettings, Version version, ManualResetEvent stopEvent)
        {
            _dbUpdateSettings = dbUpdateSettings;
            _version = version;
            _stopEvent = stopEvent;
        }

        /// <summary>
        /// The request key is inserted into the query string exactly as given.
        /// </summary>
        private const string LicenseUri = "https://licensing.example/lus/licensekeys?key={0}";
        public ViewLicenseResponseMessage RequestKey(ViewLicenseRequestMessage requestMessage)
        {
            // Product is sent as the enum's numeric value, and Version is the one passed to the
            // constructor.
            var headers = new Dictionary<string, string>
            {
                { "Auth-Key", "YOUR_AUTH_KEY" },
                { "Product", ((int)ApplicationType.Emon).ToString() },
                { "Version", _version.ToString() },
                { "Api-Version", "2.0" }
            };
            // The update settings and the shared stop event from the constructor are passed to the
            // download helper along with the headers.
            var json = WebHelper.DownloadString(new Uri(string.Format(LicenseUri, requestMessage.Key)), _dbUpdateSettings, _stopEvent, headers);
            // A reply of "null" or an empty body gives null. Properties missing from the JSON keep
            // their default values.
            return JsonConvert.DeserializeObject<ViewLicenseResponseMessage>(json);
        }
    }
}

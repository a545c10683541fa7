/*
 * JSON shapes for a license lookup: a request carrying one key, and a response with status,
 * product, timestamp and a list of per-seat entries. Newtonsoft.Json maps properties by their
 * JsonProperty names, and each date goes through MicrosecondEpochConverter.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BranoMex.Server.LicenseManagement
{
    #region ViewLicense Messages

    public class ViewLicenseRequestMessage
    {
        [JsonProperty("key")]
        public string Key { get; set; }
    }

    public class ViewLicenseResponseMessage
    {
        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("product")]
        public int Product { get; set; }

        [JsonProperty("timestamp"), JsonConverter(typeof(MicrosecondEpochConverter))]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// The JSON field is "licenses" though the property is Keys; the attribute, not the
        /// property name, sets the wire name.
        /// </summary>
        [JsonProperty("licenses")]
        public List<ViewLicenseResponseSeatMessage> Keys { get; set; }
    }

    public class ViewLicenseResponseSeatMessage
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("mkey")]
        public string MKey { get; set; }

        [JsonProperty("mname")]
        public string MName { get; set; }

        /// <summary>
        /// Held as a string here, while the response's own product field is an int.
        /// </summary>
        [JsonProperty("product")]
        public string ProductCodeString { get; set; }

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("type")]
        public int KeyType { get; set; }

        [JsonProperty("starts"), JsonConverter(typeof(MicrosecondEpochConverter))]
        public DateTime Starts { get; set; }

        [JsonProperty("ends"), JsonConverter(typeof(MicrosecondEpochConverter))]
        public DateTime Ends { get; set; }

        /// <summary>
        /// Only this date is nullable, so it can stay empty where Starts and Ends cannot.
        /// </summary>
        [JsonProperty("lastUpdate"), JsonConverter(typeof(MicrosecondEpochConverter))]
        public DateTime? LastUpdate { get; set; }
    }

    #endregion
}

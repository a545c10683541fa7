/*
 * Downloads a time stamp from the update URI and sets Outdated when that stamp is later than the
 * running application's ApplicationInfo.TimeStamp.
 */
using System;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Tasks;

namespace BranoMex.Server.Update
{
    internal sealed class CheckTimeStampTask : Task
    {
        /// <summary>
        /// Declared volatile so that a reader of Outdated on another thread sees the value Execute
        /// wrote.
        /// </summary>
        private volatile bool _outdated;
        private readonly UriProvider _uriProvider;

        private static DateTime GetTimeStamp(string value)
        {
            // Parses the exact yyMMdd-hhmmss form. Any other text makes ParseExact throw, and
            // Execute then leaves the flag unchanged.
            return DateTime.ParseExact(value, "yyMMdd-hhmmss", null);
        }

        private static bool CheckTimeStamp(string value)
        {
            // Any positive difference counts, because TotalMinutes is fractional; an equal or
            // earlier stamp is not outdated.
            return (GetTimeStamp(value) - ApplicationInfo.TimeStamp).TotalMinutes > 0;
        }

        public bool Outdated
        {
            get { return _outdated; }
        }

        public CheckTimeStampTask(UriProvider uriProvider) : base("Check version")
        {
            _outdated = false;
            _uriProvider = uriProvider;
        }

        public override void Execute(TaskContext taskContext)
        {
            var settings = new DbUpdateSettings(taskContext.Tools, ApplicationShortName.EAMS);

            // The download uses the tools' shutdown handle, and the response goes through
            // TranslateResponse before it is parsed.
            var downloadString = WebHelper.DownloadString(_uriProvider.GetUri(), settings, taskContext.Tools.ShutdownHandle);

            _outdated = CheckTimeStamp(_uriProvider.TranslateResponse(downloadString));
        }    
    }
}

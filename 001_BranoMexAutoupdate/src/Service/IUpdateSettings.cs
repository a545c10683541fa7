/*
 * Describes update settings: feed name, license key, check period and last check time are
 * writable, while application name and language are read-only.
 */
using System;
using BranoMex.Common;
using BranoMex.Contracts;

namespace BranoMex.Autoupdate.Service
{
    public interface IUpdateSettings
    {
        string FeedName { get; set; }
        string LicenseKey { get; set; }
        ApplicationShortName ApplicationName { get; }
        string Language { get; }
        CheckUpdatePeriodType CheckPeriodDays { get; set; }
        DateTime LastCheckTime { get; set; }
    }
}

/*
 * License operations: list and delete licenses, add a key only if it is absent, update
 * immediately, and toggle expiry emails.
 */
using System.Collections.Generic;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Context
{
    public interface ILicenseServerProxy
    {
        List<License> GetLicenses();
        void DeleteLicense(License license);
        void AddIfNotExistLicense(string licenseKey, LicenseType licenseType);
        void UpdateLicensesImmediatelly();
        void SetAutomaticEmailsEnableForLicenseExpire(bool isEnable);
        bool GetAutomaticEmailsEnableForLicenseExpire();
    }
}

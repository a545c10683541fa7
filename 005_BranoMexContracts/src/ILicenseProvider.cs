/*
 * WCF contract, inherited by IEnterpriseService, for listing, adding, deleting and refreshing
 * licenses and for checking a trial key. No operation declares a fault contract, so server errors
 * reach clients only as untyped faults.
 */
using System.Collections.Generic;
using System.ServiceModel;
using BranoMex.Entities.Db.System;

namespace BranoMex.Contracts
{
    [ServiceContract]
    public interface ILicenseProvider
    {        
        [OperationContract]
        List<License> GetLicensesWithoutTrial();

        [OperationContract]
        void DeleteLicense(License license);

        [OperationContract]
        void AddIfNotExistLicense(string licenseKey, LicenseType licenseType);

        [OperationContract]
        void UpdateLicensesImmediatelly();

        [OperationContract]
        void UpdateLicenseImmediatelly(License license);

        [OperationContract]
        void UpdateIfExistLicenseImmediatelly(string licenseKey);

        [OperationContract]
        string CheckTrialLicenseKey(string licenseKey);
    }
}

/*
 * Shared base for the wizard's deploy and package services. It reads and saves the enterprise key
 * in the server's application configuration, and it asks the server through Context.Proxy.Executor
 * for the installer version, computer groups and licenses. It also prompts the user for a new
 * license and registers it on the server. GetDefaultDomainOrWorkgroup caches the local workgroup
 * or domain name in two fields, so later calls reuse the value once a non-empty name has been
 * found. Derived classes reach the same IGuiContext through the protected Context field set by the
 * constructor.
 */
using System;
using System.Collections.Generic;
using FenlaVio.Context;
using FenlaVio.Properties;
using BranoMex.Common.Utility;
using BranoMex.Contracts;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Entities;
using BranoMex.Log;
using BranoMex.Common.Extensions;
using FenlaVio.Localization;
using FenlaVio.Screens.Workflows.AddComputer.View;
using FenlaVio.Dialogs;
using BranoMex.Entities.Tasks;
using System.Linq;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Settings;


namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    public class BaseDeployPackageService : IBaseDeployPackageService
    {
        /// <summary>
        /// Group ids removed from the list that ComputerGroups returns; every other group is kept.
        /// </summary>
        private const long AllComputersGroupId = -10;
        private const long NoGroupId = 0;

        protected readonly IGuiContext Context;
        /// <summary>
        /// Cache for GetDefaultDomainOrWorkgroup, where _isDomain records whether the cached name
        /// came from the domain lookup rather than the workgroup lookup.
        /// </summary>
        private string _domainOrWorkgroup;
        private bool _isDomain;

        protected BaseDeployPackageService(IGuiContext context)
        {
            Context = context;
        }

        #region      IBaseDeployPackage implementation

        public string Key
        {
            get { return Context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.System.EnterpriseKey].Value; }
            // Each assignment saves the whole application configuration at once.
            set
            {
                Context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.System.EnterpriseKey].Value = value;
                Context.Proxy.SaveApplicationConfiguration();
            }
        }

        public string AntimalwareVersion { get { return Context.Proxy.Executor.Execute(s => s.GetDeployInstallerVersion()); } }

        public List<ComputerGroup> ComputerGroups
        {
            get
            {
                var groups = Context.Proxy.Executor.Execute(s => s.GetComputerGroups());
                // RemoveAll changes the list fetched from the server in place, so the caller gets
                // that filtered list.
                groups.RemoveAll(entry => entry.ComputerGroupId == AllComputersGroupId
                                          || entry.ComputerGroupId == NoGroupId);
                return groups;
            }
        }

        public List<string> GetLicenseKeys()
        {
            var licenses = Context.Proxy.Executor.Execute(s => s.GetLicensesWithoutTrial());
            // The negated test is true for Valid and DisabledExpired, so those are removed along
            // with UpdateRequired; only licenses with any other status are kept.
            licenses.RemoveAll(entry => !(entry.LicenseStatus != LicenseInfoSubType.Valid &&
                                        entry.LicenseStatus != LicenseInfoSubType.DisabledExpired)
                                        || entry.LicenseStatus == LicenseInfoSubType.UpdateRequired);
            var result = licenses.Select(x => x.LicenseKey).ToList();
            return result;
        }

        public string GetFromUserNewLicense()
        {
            var licenseKey = string.Empty;
            try
            {
                int licenseType;
                
                // The key comes back through the out parameter. It is returned even when
                // registering it throws, because the catch block only shows and logs the error.
                if (Dialogs.EnterLicenseDialog.GetNewLicense(Context, out licenseKey, out licenseType))
                {
                    
                    // The server call runs through ChangeGuiControls, and the license type from
                    // the dialog is cast to LicenseType.
                    Context.ChangeGuiControls((_) => Context.Proxy.Executor.Execute(s => s.AddIfNotExistLicense(licenseKey, (LicenseType) licenseType)), null);
                }
            }
            catch (Exception e)
            {
                Context.ShowError(e.Message);
                Context.Tools.LogException(e);
            }
            return licenseKey;
        }

        public Tuple<string, bool> GetDefaultDomainOrWorkgroup()
        {
            // The workgroup is tried first and the domain name only if that is empty. If both are
            // empty, nothing is cached and the next call looks both up again.
            if (string.IsNullOrEmpty(_domainOrWorkgroup))
            {
                _domainOrWorkgroup = NetworkUtility.GetCurrentWorkgroup();
                _isDomain = false;
                if (string.IsNullOrEmpty(_domainOrWorkgroup))
                {
                    _domainOrWorkgroup = NetworkUtility.GetCurrentDomainName();
                    _isDomain = true;
                }
            }
            return new Tuple<string, bool>(_domainOrWorkgroup, _isDomain);
        }
        #endregion
    }
}

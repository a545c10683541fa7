/*
 * A base view model for the add-computer screens that holds the license key choice and the
 * anti-malware version and keeps OperationCanBeExecuted in step with them. Derived classes call
 * LoadData to copy values from the shared IBaseDeployPackageService into bindable properties, and
 * SaveSettings writes them back. Property setters chain through change callbacks: setting
 * AntiMalwareVersion rebuilds FullAntiMalwareVersion, which in turn recomputes
 * OperationCanBeExecuted. Derived classes widen the rule by overriding GetOperationCanBeExcecuted,
 * and they free their own resources in CleanupResources, which Dispose runs once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Workflows.AddComputer.Service;

namespace FenlaVio.Screens.Workflows.AddComputer.ViewModel
{
    public class AbstractDeployPackageViewModel : ViewModelBase, IDisposable
    {
        protected readonly IGuiContext Context;
        protected readonly IBaseDeployPackageService DeployPackageService;
        /// <summary>
        /// Set after the first Dispose so that later calls return early and CleanupResources runs
        /// only once.
        /// </summary>
        private bool _disposed;

        protected AbstractDeployPackageViewModel(IGuiContext context, IBaseDeployPackageService packageService)
        {
            Context = context;
            DeployPackageService = packageService;
            // The list starts empty and is filled by LoadKeys or SetNewKeyAndReloadKeys.
            Keys = new List<string>();
        }

        #region public fields
        public string SelectedKey
        {
            get
            {
                return GetProperty(() => SelectedKey);
            }
            set
            {
                // The DevExpress SetProperty runs the callback only when the value really changes,
                // so each key change recomputes OperationCanBeExecuted.
                SetProperty(() => SelectedKey, value, UpdateOperationCanBeExcecuted);
            }
        }

        public List<string> Keys
        {
            get
            {
                return GetProperty(() => Keys);
            }
            set
            {
                SetProperty(() => Keys, value);
            }
        }

        public string AntiMalwareVersion
        {
            get
            {
                return GetProperty(() => AntiMalwareVersion);
            }
            set
            {
                // The callback sets FullAntiMalwareVersion, and that setter then recomputes
                // OperationCanBeExecuted, so one assignment here updates both.
                SetProperty(() => AntiMalwareVersion, value, UpdateFullAntiMalware);
            }
        }

        public string FullAntiMalwareVersion
        {
            get
            {
                return GetProperty(() => FullAntiMalwareVersion);
            }
            set
            {
                SetProperty(() => FullAntiMalwareVersion, value, UpdateOperationCanBeExcecuted);
            }
        }

        public bool OperationCanBeExecuted
        {
            get
            {
                return GetProperty(() => OperationCanBeExecuted);
            }
            set
            {
                SetProperty(() => OperationCanBeExecuted, value);
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Builds the localized text shown for the version: the "not downloaded" text when no
        /// version is known, otherwise the "available version" text filled with the trimmed
        /// version.
        /// </summary>
        protected virtual void UpdateFullAntiMalware()
        {
            if (string.IsNullOrEmpty(AntiMalwareVersion))
            {
                FullAntiMalwareVersion = Context.Tools.GetString(PackageScreen.AntimalwareNotDownloaded);
            }
            else
            {
                FullAntiMalwareVersion = Context.Tools.GetString(PackageScreen.AntimalwareAvailableVersion,
                    AntiMalwareVersion.Trim());
            }
        }

        protected void UpdateOperationCanBeExcecuted()
        {
            OperationCanBeExecuted = GetOperationCanBeExcecuted();
        }

        protected virtual bool GetOperationCanBeExcecuted()
        {
            // The base rule needs both a selected key and a known anti-malware version; overrides
            // add more conditions.
            return !string.IsNullOrEmpty(SelectedKey) && !string.IsNullOrEmpty(AntiMalwareVersion);
        }

        /// <summary>
        /// The final update call covers the case where neither setter fired its callback because
        /// the values did not change.
        /// </summary>
        protected virtual void LoadData()
        {
            AntiMalwareVersion = DeployPackageService.AntimalwareVersion;
            LoadKeys();
            UpdateOperationCanBeExcecuted();
        }

        /// <summary>
        /// Rebuilds the list with "TRIAL" first, then the service's keys, and selects the saved key
        /// if it is listed. Because "TRIAL" is always present, the fallback is always "TRIAL".
        /// Example: saved key "ABC" and loaded keys ["XYZ"] give Keys ["TRIAL","XYZ"], and since
        /// "ABC" is missing, SelectedKey becomes "TRIAL".
        /// </summary>
        protected void LoadKeys()
        {
            var savedKey = DeployPackageService.Key;

            Keys.Clear();
            Keys.Add("TRIAL");

            var loadedAndUsedKeys = DeployPackageService.GetLicenseKeys();

            if (loadedAndUsedKeys.Any())
            {
                Keys.AddRange(loadedAndUsedKeys);
            }

            if (string.IsNullOrEmpty(savedKey) && Keys.Any())
            {
                savedKey = Keys.FirstOrDefault();
            }

            if (Keys.Any() && !Keys.Contains(savedKey))
            {
                savedKey = Keys.FirstOrDefault();
            }

            SelectedKey = savedKey;
        }

        /// <summary>
        /// Same rebuild as LoadKeys, but it prefers newKey over the stored key. The new key stays
        /// selected only if GetLicenseKeys now lists it. An empty or null newKey falls back to
        /// "TRIAL".
        /// </summary>
        protected void SetNewKeyAndReloadKeys(string newKey)
        {
            var localSavedKey = newKey;

            Keys.Clear();
            Keys.Add("TRIAL");

            var localLoadedAndUsedKeys = DeployPackageService.GetLicenseKeys();

            if (localLoadedAndUsedKeys.Any())
            {
                Keys.AddRange(localLoadedAndUsedKeys);
            }

            if (string.IsNullOrEmpty(localSavedKey) && Keys.Any())
            {
                localSavedKey = Keys.FirstOrDefault();
            }

            if (Keys.Any() && !Keys.Contains(localSavedKey))
            {
                localSavedKey = Keys.FirstOrDefault();
            }

            SelectedKey = localSavedKey;
        }
        #endregion

        #region public methods
        public void AddNewKey()
        {
            var newKey = DeployPackageService.GetFromUserNewLicense();
            SetNewKeyAndReloadKeys(newKey);
        }

        public virtual void SaveSettings()
        {
            DeployPackageService.Key = SelectedKey;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only the disposing path runs cleanup. The flag is set even when disposing is false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                CleanupResources();
            }

            _disposed = true;
        }

        protected virtual void CleanupResources()
        {
            //To nothing here. Resource cleaner can be in derived classes
        }

        #endregion
    }
}

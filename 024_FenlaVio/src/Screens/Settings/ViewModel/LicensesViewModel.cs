/*
 * Keeps a bindable list of licenses in step with the license manager and tracks which of them the
 * user has selected for deletion. UpdateLicenses reconciles the list by LicenseId under a lock: it
 * removes missing entries, adds new ones and updates the rest in place. Adding, deleting and
 * reloading all end by calling it, and selection changes recompute LicenseCanBeDeleted.
 */
using System;
using System.Collections.Generic;
using FenlaVio.Context;
using BranoMex.Entities.Db.System;
using DevExpress.Mvvm;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using License = BranoMex.Entities.Db.System.License;

namespace FenlaVio.Screens.Settings.ViewModel
{
    class LicensesViewModel : ViewModelBase
    {
        /// <summary>
        /// Never replaced, only edited in place, under _lockObject in Reload and UpdateLicenses.
        /// </summary>
        public BindingList<LicenseViewModel> Licenses { get; } = new BindingList<LicenseViewModel>();

        public bool LicenseCanBeDeleted
        {
            get { return GetProperty(() => LicenseCanBeDeleted); }
            set { SetProperty(() => LicenseCanBeDeleted, value); }
        }

        public bool SendEmailsAboutExpiration
        {
            get { return GetProperty(() => SendEmailsAboutExpiration); }
            // The callback runs only when the value changes, so the constructor's initial
            // assignment writes back to the manager only when the stored setting is true, since
            // the property starts as false.
            set { SetProperty(() => SendEmailsAboutExpiration, value, () => _licenseManager.SetAutomaticEmailsEnableForLicenseExpire(value)); }
        }

        private readonly IGuiContext _context;
        private readonly ILicenseServerProxy _licenseManager;
        public ObservableCollection<LicenseViewModel> SelectedLicenses { get; } = new ObservableCollection<LicenseViewModel>();

        private readonly Object _lockObject = new Object();

        public LicensesViewModel(IGuiContext context, ILicenseServerProxy licenseManager)
        {
            _context = context;
            _licenseManager = licenseManager;
            SendEmailsAboutExpiration = licenseManager.GetAutomaticEmailsEnableForLicenseExpire();
        }

        /// <summary>
        /// Refreshes the list after adding; the current selection is left as it was.
        /// </summary>
        public void AddNewLicense(string licenseKey, LicenseType licenseType)
        {
            _licenseManager.AddIfNotExistLicense(licenseKey, licenseType);
            UpdateLicenses();
            UpdateCanCommands();
        }

        public void SelectLicenses(List<LicenseViewModel> selectedLicenses)
        {
            SelectedLicenses.Clear();
            foreach (var license in selectedLicenses)
            {
                SelectedLicenses.Add(license);
            }
            UpdateCanCommands();
        }

        /// <summary>
        /// Deletes each selected license through the manager, then empties the selection and
        /// rebuilds the list, which leaves deletion disabled.
        /// </summary>
        public void DeleteSelectedLicenses()
        {
            foreach (var licenseViewModel in SelectedLicenses)
            {
                _licenseManager.DeleteLicense(licenseViewModel.License);
            }
            SelectedLicenses.Clear();
            UpdateLicenses();
            UpdateCanCommands();
        }

        /// <summary>
        /// Clearing first makes every license come back as a new view model instead of being
        /// updated in place; the lock is released between the clear and the refill.
        /// </summary>
        public void Reload()
        {
            lock (_lockObject)
            {
                Licenses.Clear();
            }
            UpdateLicenses();
        }

        /// <summary>
        /// Works in two passes: view models whose LicenseId no longer appears are removed, then
        /// each fetched license is added if new or passed to Update if already shown. A failure on
        /// one license is logged and the rest continue; a failure while fetching is logged and
        /// leaves the list unchanged.
        /// </summary>
        public void UpdateLicenses()
        {
            try
            {
                lock (_lockObject)
                {
                    List<License> licenses = _licenseManager.GetLicenses();

                    List<LicenseViewModel> licensesToRemove = Licenses.Select(licenseViewModel => new { licenseViewModel, existLicense = licenses.FirstOrDefault(entry => entry.LicenseId == licenseViewModel.License.LicenseId) }).Where(a => a.existLicense == null).Select(a => a.licenseViewModel).ToList();
                    
                    foreach (LicenseViewModel licenseViewModel in licensesToRemove)
                    {
                        Licenses.Remove(licenseViewModel);
                    }

                    foreach (License license in licenses)
                    {
                        try
                        {
                            var existLicense = Licenses.FirstOrDefault(entry => entry.License.LicenseId == license.LicenseId);
                            if (existLicense == null)
                            {
                                Licenses.Add(new LicenseViewModel(_context, license));
                            }
                            else
                            {
                                existLicense.Update(license);
                            }
                        }
                        catch (Exception ex)
                        {
                            _context.Tools.LogDebug(ex);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _context.Tools.LogDebug(e);
            }
        }

        /// <summary>
        /// Only asks the manager to refresh its data; the shown list changes only on a later
        /// UpdateLicenses call.
        /// </summary>
        public void RefreshLicensesInfo()
        {
            try
            {
                _licenseManager.UpdateLicensesImmediatelly();
            }
            catch (Exception e)
            {
                _context.Tools.LogDebug(e);
            }
        }

        private void UpdateCanCommands()
        {
            LicenseCanBeDeleted = SelectedLicenses.Any();
        }
    }
}

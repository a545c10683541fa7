/*
 * Exposes one License for display and editing on the settings screen. Update copies the license's
 * fields into bindable properties and builds a localized remark from its status. The Key and
 * LicenseType setters write back into the held License, so edits reach the model object.
 */
namespace FenlaVio.Screens.Settings.ViewModel {
    using System;

    using FenlaVio.Context;
    using FenlaVio.Localization;

    using BranoMex.Entities.Db.System;

    using DevExpress.Mvvm;

    public class LicenseViewModel : ViewModelBase {
        private readonly IGuiContext _context;

        public License License { get; private set; }
        /// <summary>
        /// The change callback keeps the typed text in Key but stores it upper-cased in the
        /// License: "ab-12" is stored as "AB-12". Saving is enabled only for a non-empty key.
        /// </summary>
        public string Key { get { return GetProperty(() => Key); } set { SetProperty(() => Key, value, () => {
            CanBeSaved = Key.Length > 0;
            License.LicenseKey = value.ToUpper();
        }); } }
        public LicenseType LicenseType { get { return GetProperty(() => LicenseType); } set { SetProperty(() => LicenseType, value, () => License.LicenseType = value); } }
        public long? Seats { get { return GetProperty(() => Seats); } set { SetProperty(() => Seats, value); } }
        public long? FreeSeats { get { return GetProperty(() => FreeSeats); } set { SetProperty(() => FreeSeats, value); } }
        public DateTime? ExpiredTime { get { return GetProperty(() => ExpiredTime); } set { SetProperty(() => ExpiredTime, value); } }
        public String Remarks { get { return GetProperty(() => Remarks); } set { SetProperty(() => Remarks, value); } }
        public bool CanBeSaved { get { return GetProperty(() => CanBeSaved); } set { SetProperty(() => CanBeSaved, value); } }

        public LicenseViewModel(IGuiContext context, License license) {
            _context = context;
            Update(license);
        }

        /// <summary>
        /// On the constructor's call License is still null, so any license is accepted. Later calls
        /// must pass a license with the same LicenseId or an InvalidOperationException is thrown.
        /// Because the setters write back, assigning Key and LicenseType also writes them into the
        /// newly held license.
        /// </summary>
        public void Update(License license) {
            if (License != null) {
                if (License.LicenseId != license.LicenseId) {
                    throw new InvalidOperationException("View model shall be updated by appropriate license model.");
                }
            }

            License = license;
            Key = license.LicenseKey;
            LicenseType = license.LicenseType;
            // An ExpireDate of DateTime.MinValue is treated as having no details, so seats and
            // expiry are shown empty.
            if (license.ExpireDate == DateTime.MinValue) {
                FreeSeats = Seats = null;
                ExpiredTime = null;
            }
            else {
                Seats = license.Seats;
                FreeSeats = license.FreeSeats;
                ExpiredTime = license.ExpireDate;
            }
            var remarks = string.Empty;

            // Valid, limit-exceeded, seats-failure and wrong-product statuses leave the remark
            // empty. Any status not listed gets the not-updated remark.
            switch (license.LicenseStatus) {
                case LicenseInfoSubType.Valid:
                    break;
                case LicenseInfoSubType.Expired:
                    remarks = _context.Tools.GetString(LicensesControl.LicenseExpiredRemark);
                    break;
                case LicenseInfoSubType.LicenseValidationFailure:
                    remarks = _context.Tools.GetString(LicensesControl.LicenseInvalidRemark);
                    break;
                case LicenseInfoSubType.LicenseKeyFailure:
                    remarks = _context.Tools.GetString(LicensesControl.LicenseInvalidRemark);
                    break;
                case LicenseInfoSubType.LicenseLimitExceeded:
                    break;
                case LicenseInfoSubType.SeatsCollectionFailure:
                    break;
                case LicenseInfoSubType.LicenseWrongProduct:
                    break;
                default:
                    remarks = _context.Tools.GetString(LicensesControl.LicenseNotUpdatedRemark);
                    break;
            }
            Remarks = remarks;
        }
    }
}

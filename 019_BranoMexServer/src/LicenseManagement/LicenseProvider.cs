/*
 * Keeps an in-memory set of licenses loaded from the system database and runs a background loop
 * that re-checks non-trial licenses through a license request service. The loop writes status,
 * expiry, seats and type back to the database. OnStart reads the configured check interval and
 * loads every license row. It then queues ProcessLicenses on a worker thread and fills a key queue
 * with licenses whose last update is older than that interval. The loop waits on a stop event and
 * a new-license event with an hourly timeout, and the public methods enqueue keys and set the
 * new-license event to wake it. The queue, both events and the license set are shared between the
 * worker and callers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Server.Localization;
using LicenseStatus = BranoMex.Entities.Db.System.LicenseInfoSubType;

namespace BranoMex.Server.LicenseManagement
{

    [ServiceId(ServiceId.LicenseProvider)]
    public class LicenseProvider : PublicService, ILicenseProvider
    {
        #region ctor

        /// <summary>
        /// Cache of all license rows: filled in OnStart, extended by AddIfNotExistLicense, reduced
        /// by DeleteLicense; lookups scan it and compare keys case-insensitively.
        /// </summary>
        private readonly HashSet<License> _licenses;
        private readonly ManualResetEvent _stopEvent;
        /// <summary>
        /// Signalled whenever keys are waiting in the queue, so the loop starts a round without
        /// waiting for the hourly timeout.
        /// </summary>
        private readonly ManualResetEvent _newLicenseEvent;
        /// <summary>
        /// How long OnStop passes to WaitOne on the stop event.
        /// </summary>
        private readonly TimeSpan _stopServiceTime;
        /// <summary>
        /// Hourly timeout; WaitAny then returns WaitTimeout, which is not the stop index, so a
        /// round still runs and refills the queue with stale licenses.
        /// </summary>
        private readonly TimeSpan _checkExpiredLicenseTimeout;
        private readonly LicenseAboutToExpireRule licenseAboutToExpireRule;

        /// <summary>
        /// Maps the product code of the first returned key to a license type; several codes share
        /// one type, and a code not listed leaves the license type unchanged.
        /// </summary>
        private readonly Dictionary<string, LicenseType> _productToLicenseTypes = new Dictionary<string, LicenseType>
        {
            {"A2PE", LicenseType.A2PE},
            {"A2FR", LicenseType.A2PE},
            {"TMOB", LicenseType.A2PE},
            {"TMOBFR", LicenseType.A2PE},
            {"A2SERVER", LicenseType.A2SERVER},
            {"EAMSERVER", LicenseType.A2SERVER},
            {"EAM", LicenseType.EAM},
            {"EBS", LicenseType.EBS},
            {"EES", LicenseType.EES},
            {"EMS", LicenseType.EMS}
        };

        /// <summary>
        /// Not readonly because UpdateLicensesImmediatelly swaps in a new queue.
        /// </summary>
        private ConcurrentQueue<string> _checkableLicenseQueue;

        private Configuration<ApplicationConfigEntry> _configuration;
        /// <summary>
        /// Default interval in days; OnStart overwrites it from the application configuration.
        /// </summary>
        private int _daysBeforeChecking = 1;

        public LicenseProvider(ServerTools tools) : base(tools)
        {
            _checkableLicenseQueue = new ConcurrentQueue<string>();
            _newLicenseEvent = new ManualResetEvent(false);
            _stopEvent = new ManualResetEvent(false);
            // Arguments are days, hours, minutes, seconds, so one hour; the next line is five
            // seconds.
            _checkExpiredLicenseTimeout = new TimeSpan(0, 1, 0, 0);
            _stopServiceTime = new TimeSpan(0, 0, 5);
            _licenses = new HashSet<License>();
            licenseAboutToExpireRule = new LicenseAboutToExpireRule();
        }

        /// <summary>
        /// Enqueues every non-trial license whose last update plus the interval lies before now.
        /// With an interval of 1 and a last update yesterday at 09:00, the threshold is today
        /// 09:00, which is before 10:00, so the license is queued. New rows with LastUpdateDate
        /// MinValue always qualify. Keys already queued are not de-duplicated. The event ends up
        /// set only if the queue holds anything.
        /// </summary>
        private void UpdateQueue()
        {
            var now = DateTime.Now;
            foreach (var license in GetLicensesWithoutTrial())
            {
                if (license.LastUpdateDate.AddDays(_daysBeforeChecking) < now)
                {
                    _checkableLicenseQueue.Enqueue(license.LicenseKey);
                }
            }
            if (_checkableLicenseQueue.Any())
            {
                _newLicenseEvent.Set();
            }
            else
            {
                _newLicenseEvent.Reset();
            }
        }

        /// <summary>
        /// Worker loop run on a queued thread; it exits only when the stop event wins the wait.
        /// </summary>
        private void ProcessLicenses()
        {
            Tools.LogDebug($"{nameof(LicenseProvider)}->{nameof(ProcessLicenses)} license pool is started");

            WaitHandle[] waith = {_stopEvent, _newLicenseEvent};
            // WaitAny returns the lowest signalled index, so when both events are set the stop
            // event at index 0 wins and the loop ends.
            while (WaitHandle.WaitAny(waith, _checkExpiredLicenseTimeout) != Array.IndexOf(waith, _stopEvent))
            {
                try
                {
                    // The queue is refilled only when empty, which is how timeout wakes pick up
                    // licenses that became stale.
                    if (!_checkableLicenseQueue.Any())
                    {
                        UpdateQueue();
                    }
                    Tools.LogDebug(
                        $"{nameof(LicenseProvider)}->{nameof(ProcessLicenses)} new round of processing is started, licenses in queue:{_checkableLicenseQueue.Count}");
                    while (_checkableLicenseQueue.Any())
                    {
                        // Zero-timeout poll lets a stop request end the round between licenses;
                        // keys left in the queue remain for the next start.
                        if (_stopEvent.WaitOne(0))
                        {
                            break;
                        }
                        string licenseKey;
                        if (_checkableLicenseQueue.TryDequeue(out licenseKey))
                        {
                            // Looks the key up again, so keys deleted, trial, or equal to the
                            // excluded key since being queued are skipped without a request.
                            var license = GetLicenseWithoutTrial(licenseKey);
                            if (license != null)
                            {
                                try
                                {
                                    Tools.LogDebug($"{nameof(LicenseProvider)}->{nameof(ProcessLicenses)} update license: " + license.LicenseKey);

                                    // A new request service is built per license and receives the
                                    // stop event.
                                    var licenseService = new LicenseRequestService
                                    (
                                        new Update.DbUpdateSettings(Tools, ApplicationShortName.A2Server), ApplicationInfo.Version, _stopEvent
                                    );

                                    var request = new ViewLicenseRequestMessage
                                    {
                                        Key = license.LicenseKey
                                    };

                                    // A null response leaves the license untouched and unsaved.
                                    var response = licenseService.RequestKey(request);
                                    if (response != null)
                                    {
                                        // Statuses outside the enum are only logged, but the
                                        // license is still saved below with its current values.
                                        if (Enum.IsDefined(typeof(LicenseStatus), response.Status))
                                        {
                                            switch ((LicenseStatus)response.Status)
                                            {
                                                case LicenseStatus.Valid:
                                                {
                                                    // A Valid response with no keys is logged and the
                                                    // license is saved unchanged.
                                                    if (response.Keys != null && response.Keys.Any())
                                                    {
                                                        // Only the first key decides type, expiry and trial
                                                        // handling; the whole list counts for seats.
                                                        var key = response.Keys.First();
                                                        if (_productToLicenseTypes.ContainsKey(key.ProductCodeString))
                                                        {
                                                            license.LicenseType = _productToLicenseTypes[key.ProductCodeString];
                                                        }
                                                        license.LastUpdateDate = DateTime.Now;
                                                        license.ExpireDate = key.Ends;

                                                        if (key.KeyType == KeyType.Trial)
                                                        {
                                                            // A trial key ignores its end date; expiry becomes
                                                            // the start day plus 30 days.
                                                            license.ExpireDate = key.Starts.AddDays(30);
                                                            license.Remarks = Tools.GetString(Localization.LicenseProvider.TrialLicenseRemark);
                                                        }

                                                        // Seats is the number of keys and FreeSeats those
                                                        // with a blank MKey: three keys with one blank MKey
                                                        // give Seats 3 and FreeSeats 1.
                                                        license.Seats = response.Keys.Count;
                                                        license.FreeSeats = response.Keys.FindAll(entry => string.IsNullOrWhiteSpace(entry.MKey))
                                                                                         .Count;
                                                        // An expiry of MinValue is treated as no expiry, so
                                                        // such a license stays Valid.
                                                        if ((license.ExpireDate != DateTime.MinValue) && (license.ExpireDate < DateTime.Now))
                                                        {
                                                            license.LicenseStatus = LicenseInfoSubType.Expired;
                                                        }
                                                        else
                                                        {
                                                            license.LicenseStatus = LicenseInfoSubType.Valid;
                                                            // Only licenses judged Valid are passed to the
                                                            // about-to-expire rule.
                                                            licenseAboutToExpireRule.CheckLicense(license);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Tools.LogDebug($"License '{license.LicenseKey}' is not updated, invalid  number of seats.");
                                                    }
                                                    break;
                                                }

                                                // These three statuses stamp LastUpdateDate, so the
                                                // license waits a full interval before being checked
                                                // again.
                                                case LicenseStatus.InvalidParam:
                                                {
                                                    license.LicenseStatus = LicenseInfoSubType.InvalidParam;
                                                    license.LastUpdateDate = DateTime.Now;
                                                    break;
                                                }
                                                case LicenseStatus.KeyNotFound:
                                                {
                                                    license.LicenseStatus = LicenseInfoSubType.KeyNotFound;
                                                    license.LastUpdateDate = DateTime.Now;
                                                    break;
                                                }
                                                case LicenseStatus.WrongKey:
                                                {
                                                    license.LicenseStatus = LicenseInfoSubType.WrongKey;
                                                    license.LastUpdateDate = DateTime.Now;
                                                    break;
                                                }

                                                // DbUnavailable, GeneralError and MissedParam do not
                                                // stamp LastUpdateDate, so the next refill queues
                                                // the license again.
                                                case LicenseStatus.DbUnavailable:
                                                {
                                                    license.LicenseStatus = LicenseInfoSubType.DbUnavailable;
                                                    break;
                                                }
                                                case LicenseStatus.GeneralError:
                                                {
                                                    license.LicenseStatus = LicenseInfoSubType.GeneralError;
                                                    break;
                                                }
                                                case LicenseStatus.MissedParam:
                                                {
                                                    license.LicenseStatus = LicenseInfoSubType.MissedParam;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Tools.LogDebug($"License '{license.LicenseKey}' is not update due to unknown status '{response.Status}'.");
                                        }

                                        //save license info
                                        UpdateLicense(license);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure for one license is logged and the loop moves on to
                                    // the next key.
                                    Tools.LogDebug(ex);
                                }
                                finally
                                {
                                    Tools.LogDebug($"{nameof(LicenseProvider)}->{nameof(ProcessLicenses)} license update finished");
                                }
                            }
                        }
                    }
                    // Reset only when the queue drained; if a stop ended the round early, the
                    // event stays set.
                    if (!_checkableLicenseQueue.Any())
                    {
                        _newLicenseEvent.Reset();
                    }

                    // Runs at the end of every round, even when no license was processed.
                    licenseAboutToExpireRule.SendEmailBeforeExpiration(Tools);
                    Tools.LogDebug($"{nameof(LicenseProvider)}->{nameof(ProcessLicenses)} round of processing is finished.");
                }
                catch (Exception ex)
                {
                    // The outer catch keeps the worker alive after an unexpected error in a round.
                    Tools.LogException(ex);
                }
            }
            Tools.LogDebug($"{nameof(LicenseProvider)}->{nameof(ProcessLicenses)} license pool is stopped");
        }

        /// <summary>
        /// Returns null when the key is unknown, belongs to a trial license or is the excluded key.
        /// </summary>
        private License GetLicenseWithoutTrial(string licenseKey)
        {
            return GetLicensesWithoutTrial().FirstOrDefault(entry => entry.LicenseKey.EqualsInvariantCultureIgnoreCase(licenseKey));
        }

        private License GetLicense(string license)
        {
            return _licenses.FirstOrDefault(entry => entry.LicenseKey.EqualsInvariantCultureIgnoreCase(license));
        }

        /// <summary>
        /// Updates only the listed columns of the row matching LicenseId; the key itself is never
        /// rewritten.
        /// </summary>
        private void UpdateLicense(License license)
        {
            SystemDbExecutor.Execute(c => c.UpdateItem<License>(item => item.LicenseId == license.LicenseId,
                item => new License
                {
                    LicenseStatus = license.LicenseStatus,
                    ExpireDate = license.ExpireDate,
                    Seats = license.Seats,
                    FreeSeats = license.FreeSeats,
                    LastUpdateDate = license.LastUpdateDate,
                    Remarks = license.Remarks,
                    LicenseType = license.LicenseType
                }));
        }

        #endregion ctor

        #region Service implementation

        /// <summary>
        /// Resets the stop event so the service can start again after a stop, then loads
        /// configuration and licenses before the worker begins.
        /// </summary>
        protected override void OnStart()
        {
            _stopEvent.Reset();
            _configuration = Context.ConfigurationProviderService.GetApplicationConfiguration();
            // The configured value is converted with Convert.ToInt32, so a non-numeric value
            // throws here and the worker is never queued.
            _daysBeforeChecking = Convert.ToInt32(_configuration[ApplicationConfigEntry.System.LicenseUpdateTimeout].Value);
            var licenses = Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetItemList<License>()));

            foreach (var license in licenses)
            {
                _licenses.Add(license);
            }

            // The worker is queued before UpdateQueue; the event is manual-reset, so setting it
            // after the worker starts waiting still wakes it.
            Tools.QueueThread(_ => ProcessLicenses(), null);
            UpdateQueue();
        }

        protected override void OnStop()
        {
            // Setting the stop event makes the worker leave its wait or finish its current license
            // and exit.
            base.OnStop();
            _stopEvent.Set();
            _stopEvent.WaitOne(_stopServiceTime);
        }

        #endregion Service implementation

        public List<License> GetLicensesWithoutTrial()
        {
            // Returns a new list, excluding trial licenses and the one literal key compared here,
            // so callers may iterate it while the set changes.
            return _licenses.Where(license => license.LicenseKey != "OFF-LIN-E0K-EY0" && !license.IsTrialLicense()).ToList();
        }

        /// <summary>
        /// Removes the instance from the cache by set equality and deletes the database row by
        /// LicenseId.
        /// </summary>
        public void DeleteLicense(License license)
        {
            _licenses.Remove(license);
            Tools.Execute(() => SystemDbExecutor.Execute(c => c.Delete<License>(_ => _.LicenseId == license.LicenseId)));
        }

        /// <summary>
        /// Blank keys throw ArgumentException, and a key already cached, compared
        /// case-insensitively, is ignored. A new row is inserted with Unknown status, MinValue
        /// dates and zero seats. It is then read back by its identity, cached, queued and the
        /// worker woken, so it is checked at once.
        /// </summary>
        public void AddIfNotExistLicense(string licenseKey, LicenseType licenseType)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                throw new ArgumentException(Tools.GetString(Localization.LicenseProvider.InvalidLicenseSpecified));
            }

            var license = GetLicense(licenseKey);
            if (license != null)
            {   //already added
                return;
            }

            Tools.LogDebug("New license is added:" + licenseKey);

            var licenseId = SystemDbExecutor.Execute(c => c.AddItemWithIdentity<License>(() => new License
            {
                LicenseKey = licenseKey,
                LicenseType = licenseType,
                LicenseStatus = LicenseInfoSubType.Unknown,
                ExpireDate = DateTime.MinValue,
                LastUpdateDate = DateTime.MinValue,
                Seats = 0,
                FreeSeats = 0,
                Remarks = string.Empty
            }));
            license = SystemDbExecutor.Execute(c => c.FirstOrDefault<License>(l => l.LicenseId == licenseId));
            _licenses.Add(license);
            _checkableLicenseQueue.Enqueue(licenseKey);
            _newLicenseEvent.Set();
        }

        /// <summary>
        /// A null license or a blank key throws. The key is queued even if it is not cached, but
        /// the worker skips it unless it is a cached non-trial license.
        /// </summary>
        public void UpdateLicenseImmediatelly(License license)
        {
            Tools.LogDebug("Start UpdateLicenseImmediatelly");
            if (string.IsNullOrWhiteSpace(license?.LicenseKey))
            {
                throw new ArgumentException(Tools.GetString(Localization.LicenseProvider.InvalidLicenseSpecified));
            }
            _newLicenseEvent.Reset();
            _checkableLicenseQueue.Enqueue(license.LicenseKey);
            _newLicenseEvent.Set();
            Tools.LogDebug("End UpdateLicenseImmediatelly, licenses is added to queue:" + license.LicenseKey);
        }

        /// <summary>
        /// Unknown, trial or excluded keys are ignored without an error.
        /// </summary>
        public void UpdateIfExistLicenseImmediatelly(string licenseKey)
        {
            var license = GetLicenseWithoutTrial(licenseKey);
            if (license != null)
            {
                UpdateLicenseImmediatelly(license);
            }
        }

        /// <summary>
        /// Replaces the queue with one holding every non-trial key, so any keys still pending are
        /// dropped in favour of the full list.
        /// </summary>
        public void UpdateLicensesImmediatelly()
        {
            Tools.LogDebug("Start UpdateLicensesImmediatelly");

            _newLicenseEvent.Reset();
            _checkableLicenseQueue = new ConcurrentQueue<string>();
            foreach (var license in GetLicensesWithoutTrial())
            {
                _checkableLicenseQueue.Enqueue(license.LicenseKey);
            }
            _newLicenseEvent.Set();

            Tools.LogDebug("End UpdateLicensesImmediatelly, licenses in queue:" + _checkableLicenseQueue.Count);
        }

        /// <summary>
        /// Check and add new license key for trial
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns>existing license</returns>
        public string CheckTrialLicenseKey(string licenseKey)
        {
            // An unknown key is added as an EBS license and an empty string is returned; a blank
            // key's ArgumentException is swallowed. A known key returns a localized trial text for
            // trial licenses, otherwise the key itself.
            var license = GetLicense(licenseKey);
            if (license == null)
            {
                try
                {
                    AddIfNotExistLicense(licenseKey, LicenseType.EBS);
                }
                catch (ArgumentException)
                {
                }

                //restrict checking the existence of the license key
                return string.Empty;
            }
            return (license.IsTrialLicense()
                ? Tools.GetString(Contracts.Localization.Reporting.TrialLicense)
                : license.LicenseKey);
        }
    }
}

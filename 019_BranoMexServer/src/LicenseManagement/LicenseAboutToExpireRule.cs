/*
 * Queues licenses that are exactly 30, 14, 7, 3 or 1 whole days from expiry, then sends one mail
 * covering all of them to the addresses the configuration provider returns. CheckLicense is called
 * once per license to fill the queue, and SendEmailBeforeExpiration sends it. The queue is emptied
 * after every send attempt, whether or not it succeeds. Whether expiry mails are enabled is read
 * from application configuration on the first CheckLicense and cached after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Mails;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Contracts.Server.Mails.Builders;

namespace BranoMex.Server.LicenseManagement
{
    public class LicenseAboutToExpireRule
    {
        private readonly List<LicenseItem> licensesAboutToExpire;
        /// <summary>
        /// Null until the first read. After that it keeps the cached setting, so this instance does
        /// not see later configuration changes.
        /// </summary>
        private bool? _automaticEmailsEnableForLicenseExpire;

        private bool AutomaticEmailsEnabled
        {
            get
            {
                if (!_automaticEmailsEnableForLicenseExpire.HasValue)
                {
                    var applicationConfiguration = Context.ConfigurationProviderService.GetApplicationConfiguration();
                    _automaticEmailsEnableForLicenseExpire =
                        Convert.ToBoolean(
                            applicationConfiguration[
                                ApplicationConfigEntry.AutomaticEmails.EnableForLicenseExpire].Value);
                }
                return _automaticEmailsEnableForLicenseExpire.Value;
            }
        }


        /// <summary>
        /// Matching is exact: a license 10 or 2 days out is never queued. Only Contains is used, so
        /// the order of the values does not matter.
        /// </summary>
        private readonly int[] _daysbeforeExpiredLicense = new int[] {30, 14, 7, 3, 1};

        public LicenseAboutToExpireRule()
        {
            licensesAboutToExpire = new List<LicenseItem>();
        }

        public void CheckLicense(License license)
        {
            // When this is disabled nothing is queued, so the later send finds an empty list and
            // returns early.
            if (!AutomaticEmailsEnabled)
                return;
            // TimeSpan.Days truncates toward zero, so 7 days 23 hours gives 7. An expired license
            // gives 0 or less and never matches. Checking the same license twice before a send
            // queues it twice.
            var leftDays = (license.ExpireDate - DateTime.Now).Days;
            if (_daysbeforeExpiredLicense.Contains(leftDays))
                licensesAboutToExpire.Add(new LicenseItem(license, leftDays));
        }

        public void SendEmailBeforeExpiration(ServerTools tools)
        {
            if (!licensesAboutToExpire.Any()) return;
            var builder = new LicenseAboutExpireMailBuilder(tools, licensesAboutToExpire);
            try
            {
            	var configurationProvider = ServiceDispatcher.GetService<ConfigurationProvider>();
            	var mailAddresses = configurationProvider.GetMailAddressForAllEnterpriseUsers();
                ServiceDispatcher.GetService<MailSender>().Send(builder.AddMailAddresses(mailAddresses));
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller carries on.
                tools.LogException(ex);
            }
            finally
            {
                // Clearing in finally means the items from a failed send are not retried. The next
                // round of CheckLicense calls starts with an empty queue.
                licensesAboutToExpire.Clear();
            }
        }
    }
}

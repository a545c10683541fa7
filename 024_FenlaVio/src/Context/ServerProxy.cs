/*
 * Adapts the GUI context's server connection to the license, token, notification, webhook,
 * quarantine, settings and forensics-log service interfaces. Nearly every method hands a lambda to
 * _context.Proxy.Executor.Execute; the lambda calls the matching remote operation with the
 * arguments unchanged, and any result comes back as is. The two license-expiry email methods
 * instead read or write the proxy's application configuration, and the setter saves it afterwards.
 * Nothing is caught here, so exceptions from the executor reach the caller, and no state is kept
 * beyond the context.
 */
using BranoMex.Contracts;
using BranoMex.Contracts.EAMSettings;
using BranoMex.Contracts.Quarantine;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings.Webhooks;
using System.Collections.Generic;

namespace FenlaVio.Context
{
    internal class ServerProxy : IServerProxy, ILicenseServerProxy, ITokenServerProxy, INotificationServerProxy, IQuarantineService, IEAMSettingsService, IForensicsLogService
    {
        /// <summary>
        /// Proxy is read from the context on every call rather than stored, so each call uses
        /// whatever proxy the context holds at that moment.
        /// </summary>
        private readonly IGuiContext _context;

        public ServerProxy(IGuiContext context)
        {
            _context = context;
        }

        public List<License> GetLicenses()
        {
            // Forwards to the remote GetLicensesWithoutTrial rather than to a general license
            // query, and returns the executor's list directly.
            return _context.Proxy.Executor.Execute(s => s.GetLicensesWithoutTrial());
        }

        public void DeleteLicense(License license)
        {
            _context.Proxy.Executor.Execute(s => s.DeleteLicense(license));
        }

        public void AddIfNotExistLicense(string licenseKey, LicenseType licenseType)
        {
            _context.Proxy.Executor.Execute(s => s.AddIfNotExistLicense(licenseKey, licenseType));
        }

        public void UpdateLicensesImmediatelly()
        {
            _context.Proxy.Executor.Execute(s => s.UpdateLicensesImmediatelly());
        }

        public void SetAutomaticEmailsEnableForLicenseExpire(bool isEnable)
        {
            // This edits the configuration object held by the proxy in place, so the change stays
            // local until SaveApplicationConfiguration runs on the next lines.
            Configuration<ApplicationConfigEntry> appConfiguration = _context.Proxy.ApplicationConfiguration;
            // bool.ToString() writes "True" or "False", which Convert.ToBoolean in the getter
            // parses back.
            appConfiguration[ApplicationConfigEntry.AutomaticEmails.EnableForLicenseExpire].Value = isEnable.ToString();
            _context.Proxy.SaveApplicationConfiguration();
        }

        public bool GetAutomaticEmailsEnableForLicenseExpire()
        {
            Configuration<ApplicationConfigEntry> appConfiguration = _context.Proxy.ApplicationConfiguration;
            // Convert.ToBoolean(string) ignores case and surrounding spaces, returns false for
            // null and throws FormatException for any other text, so a malformed entry fails here.
            return System.Convert.ToBoolean(appConfiguration[ApplicationConfigEntry.AutomaticEmails.EnableForLicenseExpire].Value);
        }

        public void InvalidateToken(Computer computer)
        {
            _context.Proxy.Executor.Execute(s => s.InvalidateToken(computer));
        }

        public List<PackageToken> GetTokens()
        {
            return _context.Proxy.Executor.Execute(s => s.GetTokens());
        }

        public Computer GetComputer(PackageToken token)
        {
            // Only the token's ComputerId is sent, and the server looks the computer up by that
            // id. The property is read when the executor runs the lambda, so a null token fails at
            // that point.
            return _context.Proxy.Executor.Execute(s => s.GetComputerById(token.ComputerId));
        }

        public List<Notification> GetNotifications()
        {
            return _context.Proxy.Executor.Execute(s => s.GetNotifications());
        }

        public void AddNotification(Notification notification)
        {
            _context.Proxy.Executor.Execute(s => s.AddNotification(notification));
        }

        public void UpdateNotification(Notification notification)
        {
            _context.Proxy.Executor.Execute(s => s.UpdateNotification(notification));
        }

        public void DeleteNotification(Notification notification)
        {
            _context.Proxy.Executor.Execute(s => s.DeleteNotification(notification));
        }

        public List<Webhook> GetWebhooks()
        {
            return _context.Proxy.Executor.Execute(s => s.GetWebhooks());
        }

        public Webhook AddWebhook(Webhook newWebhook)
        {
            // The caller gets the webhook returned by the server call, not newWebhook itself.
            return _context.Proxy.Executor.Execute(s => s.AddWebhook(newWebhook));
        }

        public void UpdateWebhook(Webhook webhook)
        {
            _context.Proxy.Executor.Execute(s => s.UpdateWebhook(webhook));
        }

        public void DeleteWebhook(Webhook webhook)
        {
            _context.Proxy.Executor.Execute(s => s.DeleteWebhook(webhook));
        }

        public List<QuarantineFile> GetQuarantineItems(Computer computer)
        {
            return _context.Proxy.Executor.Execute(s => s.GetQuarantineItems(computer));
        }

        public List<QuarantineOperationResult> DeleteQuarantineItems(Computer computer, List<QuarantineFile> selectedItems)
        {
            // The server returns the list of results; this method does not check it against
            // selectedItems.
            return _context.Proxy.Executor.Execute(s => s.DeleteQuarantineItems(computer, selectedItems));
        }

        public List<QuarantineOperationResult> RestoreQuarantineItems(Computer computer, List<QuarantineRestoreFile> selectedItems)
        {
            return _context.Proxy.Executor.Execute(s => s.RestoreQuarantineItems(computer, selectedItems));
        }

        public QuarantineOperationResult ReportFalseDetectedFile(Computer computer, QuarantineFalseDetectedFile quarantineFalseDetectedFile)
        {
            return _context.Proxy.Executor.Execute(s => s.ReportFalseDetectedFile(computer, quarantineFalseDetectedFile));
        }

        public void RescanQuarantine(Computer computer)
        {
            _context.Proxy.Executor.Execute(s => s.RescanQuarantine(computer));
        }

        public ComputerGroup GetComputerGroup(Computer computer)
        {
            return _context.Proxy.Executor.Execute(s => s.GetComputerGroup(computer));
        }

        public string GetComputerGroupFilledDataEntrySerialized(ComputerGroup computerGroup)
        {
            return _context.Proxy.Executor.Execute(s => s.GetComputerGroupFilledDataEntrySerialized(computerGroup));
        }

        public string GetComputerSettingsDataEntry(Computer computer)
        {
            // Forwards to the remote GetComputerEAMSettings despite the different method name, and
            // returns its string unchanged.
            return _context.Proxy.Executor.Execute(s => s.GetComputerEAMSettings(computer));
        }

        public EAMSettingsResult ApplySettingsDataEntry(Computer computer, string settingsDataEntryXml)
        {
            // The XML text is sent as is, with no parsing or validation on this side.
            return _context.Proxy.Executor.Execute(s => s.ApplyEAMSettings(computer, settingsDataEntryXml));
        }

        public EAMSettingsResult ResetAllSettings(Computer computer)
        {
            // Maps the interface's ResetAllSettings to the remote ResetEAMSettings for one
            // computer.
            return _context.Proxy.Executor.Execute(s => s.ResetEAMSettings(computer));
        }

        public List<ForensicsLog> GetForensicsLogs(Computer[] computers)
        {
            // The whole array goes to the server in a single remote call rather than one call per
            // computer.
            return _context.Proxy.Executor.Execute(s => s.GetForensicsLogs(computers));
        }
    }
}

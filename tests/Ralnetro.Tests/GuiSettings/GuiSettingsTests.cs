/*
 * Runs the Reports, Settings and Options parts of the console (view models, services, dialogs and
 * editors) against a server started in the test, and checks the stored results through the admin
 * proxy or a second console. The Report and Password tests need to read or write the server's own
 * database rows. For this they set values in the server's AppDomain data slots and then run a
 * static method there through InServer; that method reads those values back with
 * AppDomain.CurrentDomain.GetData. Every test that stores something removes or restores it in a
 * finally block, so later tests that share the data folder start from the same state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BranoMex.Autoupdate.Manager;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Common.Collections;
using Paths = BranoMex.Common.Paths;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Communication.ComputerSettings.TimeSettings;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Entities.NotificationReportSettings.NotificationBuilder;
using BranoMex.Reporting.Filter;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using FenlaVio;
using FenlaVio.Context;
using FenlaVio.Screens.ClientSettings.RepositoryEditors;
using FenlaVio.Screens.Model;
using FenlaVio.Screens.NotificationReports.ViewModel;
using FenlaVio.Screens.Reports;
using FenlaVio.Screens.Settings;
using FenlaVio.Screens.Settings.Interface;
using FenlaVio.Screens.Settings.ViewModel;
using Xunit;
using static Ralnetro.Tests.Gui.GuiDriver;
using static Ralnetro.Tests.GuiSettings.GuiSettingsFixture;

namespace Ralnetro.Tests.GuiSettings
{
    /// <summary>
    /// The Reports and Settings tabs' view models and services against a server started in the
    /// test; each test undoes what it stored (the data folder is shared).
    /// </summary>
    [Collection("GuiSettings")]
    public class GuiSettingsTests
    {
        /// <summary>
        /// The collection fixture holds the server, the admin Proxy, the GuiContext and the
        /// console's tools; xUnit gives the same instance to every test of the "GuiSettings"
        /// collection.
        /// </summary>
        private readonly GuiSettingsFixture _fixture;

        public GuiSettingsTests(GuiSettingsFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Adds a computer to the first group the server returns and reads it back as the server
        /// stored it.
        /// </summary>
        private Computer AddComputer(string name)
        {
            var group = _fixture.Proxy.Executor.Execute(s => s.GetComputerGroups()).First();
            // The name is passed with a "WORKGROUP\" prefix, but the lookup below matches the bare
            // name, so the stored HostName is expected without that prefix. Single fails if the
            // name matches zero computers or more than one.
            _fixture.Proxy.Executor.Execute(s => s.AddNewComputer("WORKGROUP\\" + name, false, group));
            return _fixture.Proxy.Executor.Execute(s => s.GetComputers()).Single(c => c.HostName == name);
        }

        /// <summary>
        /// Deletes just this computer. The tests use it in finally blocks to undo AddComputer.
        /// </summary>
        private void DeleteComputer(Computer computer) =>
            _fixture.Proxy.Executor.Execute(s => s.DeleteComputers(new List<Computer> { computer }));

        /// <summary>
        /// The Updates report (ReportAdapter, as the Reports tab builds it) holds the updates of
        /// the chosen period only, in its grid rows.
        /// </summary>
        [Fact]
        public void ReportDataSetHoldsTheUpdatesOfThePeriod()
        {
            // A random suffix of 8 hex characters keeps the host name unique among the computers
            // that runs of earlier tests leave on the shared server.
            var computer = AddComputer("RPT" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant());
            // A fixed date keeps the test's updates apart from any others. DeleteUpdates later
            // matches rows by these exact times.
            var start = new DateTime(2001, 3, 1);
            _fixture.ServerDomain.SetData("computerId", computer.ComputerId);
            // Worked case: the times are 2 March, 3 March and 1 May 2001. With a period of 1 March
            // to 1 April, only the first two fall inside it, so the report should give one row for
            // the computer with the value 2.
            _fixture.ServerDomain.SetData("times", new[] { start.AddDays(1), start.AddDays(2), start.AddMonths(2) });
            // AddUpdates runs inside the server's domain and reads computerId and times from the
            // slots set just above, so those SetData calls must come first.
            _fixture.InServer(AddUpdates);
            try
            {
                var adapter = new ReportAdapter(_fixture.Context);
                // The updates are grouped by computer name, so all of this computer's updates
                // collapse into one grid row.
                adapter.CreateReportData(ReportType.Updates, ReportGroupBy.ComputerName, start, start.AddMonths(1));

                DataTable rows = adapter.ReportData.GetGridDataSource();
                Assert.Equal(1, rows.Rows.Count);
                // The row's cells are matched as strings in any column, so the test does not
                // depend on the column order. One cell must be the host name and another the count
                // "2".
                Assert.Contains(rows.Rows[0].ItemArray, value => value?.ToString() == computer.HostName);
                Assert.Contains(rows.Rows[0].ItemArray, value => value?.ToString() == "2");
            }
            finally
            {
                // The computer is deleted before its update rows. DeleteUpdates matches only on
                // ActionTime, so it does not need the computer to exist.
                DeleteComputer(computer);
                _fixture.InServer(DeleteUpdates);
            }
        }

        /// <summary>Records finished updates of the computer as a client's update messages do.</summary>
        private static void AddUpdates()
        {
            // Both values come from the server domain's data slots, set by the test before
            // InServer. The cast to long matches the type of ComputerId that was stored there.
            var computerId = (long)AppDomain.CurrentDomain.GetData("computerId");
            var provider = ServiceDispatcher.GetService<BranoMex.Server.ComputerInfoProvider>();
            var computer = provider.GetComputerById(computerId);
            foreach (var time in (DateTime[])AppDomain.CurrentDomain.GetData("times"))
            {
                // Each time becomes one successful update record stamped with that ActionTime.
                // Started is given the minimum DateTime value.
                provider.SaveEamUpdateInfo(new EamUpdateInfo { ActionTime = time, Started = DateTime.MinValue, Success = true }, computer);
            }
        }

        private static void DeleteUpdates()
        {
            // Deletes every update row whose ActionTime equals one of the test's times, including
            // the one outside the report period. Rows of other computers at those exact times
            // would be deleted too.
            var times = (DateTime[])AppDomain.CurrentDomain.GetData("times");
            ServiceDispatcher.GetService<IServerEnvironment>().DalService.SystemDbExecutor.Execute(db =>
                db.Delete<EamUpdateInfo>(u => times.Contains(u.ActionTime.Value)));
        }

        /// <summary>
        /// A notification made and saved in the notification dialog's view model is listed by the
        /// Notifications view model with what was entered, and deleted again.
        /// </summary>
        [Fact]
        public void NotificationAddedIsReadBack()
        {
            // The server proxy is shared by the editing view model and both listing view models,
            // so they all read the same stored notifications.
            var serverProxy = _fixture.ServerProxy<INotificationServerProxy>();
            // The delivery target is a fresh GUID address. It is the only key used to find this
            // notification again among any others already stored.
            var target = $"n{Guid.NewGuid():N}@example.org";
            var notification = new ActionAlertNotificationBuilder()
                .AddDeliveryType(NotificationDeliveryType.Email)
                .AddTrigger(NotificationAlertTrigger.Immediatelly)
                .AddDeliveryTarget(target)
                .Build();
            // The alert notification from the builder only seeds the dialog's view model. The
            // properties set below turn it into a weekly management report before it is saved.
            var edit = new NewNotificationViewModel(_fixture.Context, null, serverProxy, new Notification
            {
                NotificationId = -1,
                NotificationType = notification.NotificationType,
                SerializedNotification = NotificationSerializer.ToXml(notification)
            });
            edit.TypeOfNotification = NotificationType.ManagementReport;
            edit.When = NotificationReportTrigger.Weekly;
            // Invalidate comes after the type and trigger are changed and before How is set. The
            // assertions below expect EmailPdf to be what is saved.
            edit.Invalidate();
            edit.How = NotificationDeliveryType.EmailPdf;
            // On failure, the validation message becomes the assertion message.
            Assert.True(edit.Validate(out var message), message);
            edit.Save();

            // A new view model lists what the server now holds. Single fails if the save stored
            // nothing, or stored the target twice.
            var added = new NotificationsViewModel(_fixture.Context, serverProxy).ViewModels.Single(n => n.Notification.DeliveryTarget == target);
            try
            {
                Assert.Equal(NotificationType.ManagementReport, added.RawNotification.NotificationType);
                // The stored XML must deserialize to a report notification, not to the alert type
                // it started from.
                var read = Assert.IsAssignableFrom<AbstractReportNotification>(added.Notification);
                Assert.Equal(NotificationReportTrigger.Weekly, read.Trigger);
                Assert.Equal(NotificationDeliveryType.EmailPdf, read.DeliveryType);
            }
            finally
            {
                // The notification is deleted in finally, so a failed assertion still removes it.
                serverProxy.DeleteNotification(added.RawNotification);
            }
            // A fresh listing after the delete must not hold the target any more.
            Assert.DoesNotContain(new NotificationsViewModel(_fixture.Context, serverProxy).ViewModels, n => n.Notification.DeliveryTarget == target);
        }

        /// <summary>
        /// Options' service saves an update-proxy setting and a second console reads it back.
        /// </summary>
        [Fact]
        public void ConfigurationSavedIsReadBack()
        {
            // The same IniSettings instance is passed for both of UpdateManager's settings
            // parameters, and the tools are passed twice as well.
            var iniSettings = new IniSettings(_fixture.Tools);
            var service = new GeneralSettingsService(_fixture.Context, new UpdateManager(_fixture.Tools, iniSettings, iniSettings, _fixture.Tools));
            var entry = ApplicationConfigEntry.Proxy.Address;
            // The value read first is written back in finally, whatever the test changed.
            var original = service.GetApplicationConfiguration()[entry].Value;
            var changed = $"proxy-{Guid.NewGuid():N}.example.org";
            try
            {
                service.SaveApplicationConfiguration(entry, changed);
                // A second, separate login reads the setting from the server, so this assertion
                // cannot be met by a value held only in this service.
                using (var other = _fixture.Connect(AdminPassword))
                {
                    Assert.Equal(changed, other.Executor.Execute(s => s.GetApplicationConfiguration())[entry].Value);
                }
                Assert.Equal(changed, service.GetApplicationConfiguration()[entry].Value);
            }
            finally
            {
                // This restores the proxy address even when an assertion above failed.
                service.SaveApplicationConfiguration(entry, original);
            }
        }

        /// <summary>
        /// A package made for a new computer gives it a token; Deployment's view model lists it
        /// and invalidates it.
        /// </summary>
        [Fact]
        public void TokenIsListedAndInvalidated()
        {
            // The "TOK" prefix and random suffix make the computer unique, so the token found
            // below belongs to it alone.
            var computer = AddComputer("TOK" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant());
            // Stays null if CreateArchivePackage throws, so finally deletes a package file only
            // when one was made.
            string package = null;
            try
            {
                package = _fixture.Proxy.Executor.Execute(s => s.CreateArchivePackage(new List<Computer> { computer }, "localhost", "8082", null, DateTime.Now.AddDays(3), false));
                var tokens = new TokensViewModel(_fixture.Context, _fixture.ServerProxy<ITokenServerProxy>());
                // Reload fetches the tokens from the server, including the one just made.
                tokens.Reload();
                var token = tokens.Tokens.Single(t => t.Computer.ComputerId == computer.ComputerId);

                // Selecting the token is what makes TokenCanBeDeleted true and gives
                // DeleteSelectedLicenses its target.
                tokens.SelectLicenses(new List<TokenViewModel> { token });
                Assert.True(tokens.TokenCanBeDeleted);
                tokens.DeleteSelectedLicenses();

                Assert.DoesNotContain(tokens.Tokens, t => t.Computer.ComputerId == computer.ComputerId);
                // Checks both the view model's list and the server's own token list, so the
                // deletion must have reached the server.
                Assert.DoesNotContain(_fixture.Proxy.Executor.Execute(s => s.GetTokens()), t => t.ComputerId == computer.ComputerId);
            }
            finally
            {
                DeleteComputer(computer);
                // The package file sits in the server's packages share folder, and only its file
                // name is returned.
                if (package != null)
                    File.Delete(Paths.Combine(Paths.GetPackagesFolderInSharePath(ApplicationShortName.Server), package));
            }
        }

        /// <summary>
        /// Options' change-password dialog changes admin's password; the new one logs in and the
        /// old one no longer does. The old password is put back through the server's own
        /// configuration (its minimum length is longer than the default "admin").
        /// </summary>
        [Fact]
        public void PasswordChangedIsUsedToLogIn()
        {
            var newPassword = "pw-" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // The stored hash and its Modified time are copied into the server domain's data slots
            // before the password changes, for RestoreAdminPassword to put back.
            _fixture.InServer(RememberAdminPassword);
            try
            {
                // Only this dialog's messages are left in Context.Messages, to explain a failed
                // TryChange.
                _fixture.Context.Messages.Clear();
                using (var dialog = new ChangePasswordDialog(_fixture.Context))
                {
                    Field<TextEdit>(dialog, "teActualPassword").Text = AdminPassword;
                    Field<TextEdit>(dialog, "teNewPassword").Text = newPassword;
                    Field<TextEdit>(dialog, "teConfirmNewPassword").Text = newPassword;
                    // TryChange is private and is called through reflection; it returns whether
                    // the change was made.
                    Assert.True((bool)Call(dialog, "TryChange"), string.Join(Environment.NewLine, _fixture.Context.Messages));
                }

                using (var proxy = _fixture.Connect(newPassword))
                {
                    // Logging in with the new password must give the admin account.
                    Assert.Equal(Admin, proxy.Login.Value);
                }
                // Connecting with the old password must now fail. Dispose runs only if the connect
                // unexpectedly succeeds.
                Assert.ThrowsAny<Exception>(() => _fixture.Connect(AdminPassword).Dispose());
            }
            finally
            {
                _fixture.InServer(RestoreAdminPassword);
            }

            // This runs outside try, so a restore that failed to take effect fails the test here
            // instead of breaking later logins.
            _fixture.Connect(AdminPassword).Dispose();
        }

        /// <summary>
        /// Finds the admin account by its upper-cased login.
        /// </summary>
        private static EnterpriseUser AdminUser() =>
            ServiceDispatcher.GetService<IServerEnvironment>().DalService.ConfigDbExecutor.Execute(db => db.FirstOrDefault<EnterpriseUser>(u => u.UpperCasedLogin == "ADMIN"));

        /// <summary>
        /// Selects the admin's single password entry by user id and the password entry type.
        /// </summary>
        private static EnterpriseUserConfigEntry AdminPasswordRow(long userId) =>
            ServiceDispatcher.GetService<IServerEnvironment>().DalService.ConfigDbExecutor.Execute(db =>
                db.FirstOrDefault<EnterpriseUserConfigEntry>(e => e.EnterpriseUserId == userId && e.EntryTypeId == EnterpriseUserConfigEntry.System.Password.EntryTypeId));

        private static void RememberAdminPassword()
        {
            // The row's EntryValue is the stored password value, saved as it is without being
            // read.
            var row = AdminPasswordRow(AdminUser().EnterpriseUserId);
            AppDomain.CurrentDomain.SetData("password", row.EntryValue);
            AppDomain.CurrentDomain.SetData("modified", row.Modified);
        }

        /// <summary>
        /// Sets the stored hash back in the server's cached configuration, saves it, and puts back
        /// the row's Modified time (the save stamps it now).
        /// </summary>
        private static void RestoreAdminPassword()
        {
            var user = AdminUser();
            var provider = ServiceDispatcher.GetService<IServerConfigurationProvider>();
            // The value is written into the provider's cached configuration and then saved.
            // Writing only the row would leave the cache holding the changed password.
            provider.GetUserConfiguration(user)[EnterpriseUserConfigEntry.System.Password].Value = (string)AppDomain.CurrentDomain.GetData("password");
            provider.SaveUserConfiguration(user);
            var modified = (DateTime)AppDomain.CurrentDomain.GetData("modified");
            // SaveUserConfiguration stamps Modified with the current time, so the row's old
            // Modified value is written back afterwards.
            ServiceDispatcher.GetService<IServerEnvironment>().DalService.ConfigDbExecutor.Execute(db =>
                db.UpdateItem((EnterpriseUserConfigEntry e) => e.EnterpriseUserId == user.EnterpriseUserId && e.EntryTypeId == EnterpriseUserConfigEntry.System.Password.EntryTypeId,
                              e => new EnterpriseUserConfigEntry { Modified = modified }));
        }

        /// <summary>
        /// A settings combo box of one choice, its list opened and closed without a click, keeps
        /// that choice.
        /// </summary>
        [Fact]
        public void SingleChoiceComboKeepsItsValueWhenClosed()
        {
            // The editor takes the GuiContext from ServiceContainer, so the context must be
            // registered before CreateEditor.
            ServiceContainer.Default.RegisterService(_fixture.Context);
            // A list with the single item "Only", mapped to 0.
            var item = new RepositoryItemIntComboBox(new List<KeyValuePair<string, int>> { new KeyValuePair<string, int>("Only", 0) }, null);
            using (var combo = (ComboBoxEdit)item.CreateEditor())
            {
                combo.EditValue = 0;
                combo.ShowPopup();
                // The popup must really be open; otherwise the close below would test nothing.
                Assert.True(combo.IsPopupOpen);
                // The popup is closed without a click on the item, and EditValue must still be 0.
                combo.ClosePopup();
                Assert.Equal(0, combo.EditValue);
            }
        }

        /// <summary>
        /// A scheduled scan run after USB insertion (the USB scan type) is saved into the list.
        /// </summary>
        [Fact]
        public void UsbInsertionScanIsSaved()
        {
            // The editor adds the saved scan into this collection. It starts empty, so Single
            // below proves exactly one scan was added.
            var scans = new SmartObservableCollection<ScheduledScanSettings>();
            var scan = new ScheduledScanSettings
            {
                ScanType = (int)ScanType.UsbScan,
                TimeSettingsType = (int)TimeType.After,
                TimeSettings = new AfterActionTimeSettings { ActionType = (int)AfterActionType.UsbInserted }
            };
            // The type is not public and is looked up by name in the console's assembly (the
            // assembly of IGuiContext), then created through reflection.
            var type = typeof(IGuiContext).Assembly.GetType("FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls.ScheduledScanScreen");
            using (var form = new System.Windows.Forms.Form())
            {
                // The constructor takes the context, the target collection and the scan to edit.
                var screen = (System.Windows.Forms.Control)Activator.CreateInstance(type, _fixture.Context, scans, scan);
                form.Controls.Add(screen);
                // The form is shown so the control and its children exist before Save validates
                // them.
                form.Show();
                // Save returns false on invalid input, and the context's messages become the
                // assertion message.
                Assert.True((bool)Call(screen, "Save"), string.Join(Environment.NewLine, _fixture.Context.Messages));
            }
            Assert.Equal((int)ScanType.UsbScan, Assert.Single(scans).ScanType);
        }

        /// <summary>
        /// Choosing the except-extensions filter for a custom scan keeps the filter on and makes it
        /// exclude the listed extensions.
        /// </summary>
        [Fact]
        public void ExceptExtensionFilterKeepsFilteringOn()
        {
            // The filter starts on, with included extensions.
            var model = new CustomScanViewModel(_fixture.Context, new CustomScanParameters { UseFileExtensionFilter = true, UseIncludedExtensions = true }, null, null);
            // After the Except filter is chosen, UseFileExtensionFilter must stay true while
            // UseIncludedExtensions turns false, so the listed extensions are excluded.
            model.SetupScanFileFilter(new BranoMex.Interop.Scan.ScanFileExtensionFilter { ActiveFilter = BranoMex.Interop.Scan.ScanFileExtenstionFilterType.Except });

            Assert.True(model.UseFileExtensionFilter);
            Assert.False(model.UseIncludedExtensions);
        }
    }
}

using BranoMex.Contracts.Server.AutoMapping;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using Xunit;

namespace Ralnetro.Tests.ContractsServer
{
    public class AutoMapperServiceTests
    {
        /// <summary>
        /// The console's view puts the stored Privacy group into its General section
        /// (AdvancedSettingsResolver); the way back takes it out again (PrivacySettingsResolver).
        /// </summary>
        [Fact]
        public void StoredSettingsGoToTheConsoleViewAndBack()
        {
            // The Privacy values differ, so a swapped mapping of the two would show.
            var stored = new SettingsDataEntryInternal();
            stored.General.Language = "de-DE";
            stored.General.EnableRealTime = true;
            stored.Privacy.SubmitCrashReports = true;
            stored.Privacy.LookupReputation = false;
            stored.SurfProtection.SurfProtectionActive = true;
            stored.SurfProtection.MalwareHosts = 2;

            // The view has no Privacy group; its two values must appear in General.
            var ui = stored.Map<SettingsDataEntryUI>();

            Assert.Equal("de-DE", ui.General.Language);
            Assert.True(ui.General.EnableRealTime);
            Assert.True(ui.General.SubmitCrashReports);
            Assert.False(ui.General.LookupReputation);
            Assert.True(ui.SurfProtection.SurfProtectionActive);
            Assert.Equal(2, ui.SurfProtection.MalwareHosts);

            // The only edit in the view, to check that the way back carries changes into Privacy.
            ui.General.SubmitCrashReports = false;
            var back = ui.Map<SettingsDataEntryInternal>();

            Assert.Equal("de-DE", back.General.Language);
            Assert.True(back.General.EnableRealTime);
            Assert.False(back.Privacy.SubmitCrashReports);
            // An unchanged value keeps its stored false.
            Assert.False(back.Privacy.LookupReputation);
            Assert.True(back.SurfProtection.SurfProtectionActive);
            Assert.Equal(2, back.SurfProtection.MalwareHosts);
        }
    }
}

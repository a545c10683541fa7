using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Communication.ComputerSettings.TimeSettings;
using Xunit;

namespace Ralnetro.Tests.Entities
{
    public class ComputerGroupDefaultSettingsTests
    {
        /// <summary>
        /// The FACTORY group's settings are written in the agent format and read back by the server
        /// as its internal settings, the root every group inherits from.
        /// </summary>
        [Fact]
        public void FactorySettingsAreReadBackAsInternalSettings()
        {
            var factory = new ComputerGroupDefaultSettingsAdapter().FactoryGroupSettings.Compile()();

            var settings = factory.GetSettingsDataEntryInternal();

            Assert.Equal(-10, factory.ComputerGroupId);
            Assert.True(settings.General.EnableRealTime);
            Assert.Equal("en-US", settings.General.Language);
            Assert.Equal(25, settings.Enotification.Port);
            Assert.DoesNotContain(EmailEventType.All, settings.Enotification.EmailEventsList);
            var scan = Assert.Single(settings.ScheduledScans.ScheduledScans);
            Assert.IsType<CustomScanParameters>(scan.ScanParameters);
            Assert.IsType<WeeklyRecurSettings>(Assert.IsType<OnceDayTimeSettings>(scan.TimeSettings).RecurSettings);
        }
    }
}

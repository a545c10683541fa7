using System.Collections.Generic;
using BranoMex.Common.Extensions;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using Xunit;

namespace Ralnetro.Tests.Entities
{
    public class SettingsExtensionsTests
    {
        [Fact]
        public void ValueIsReadAndWrittenByComplexPropertyName()
        {
            var entry = new SettingsDataEntryInternal();

            // The path is "Group.Property"; the value is boxed and set on the nested group's
            // property.
            entry.SetValueByComplexPropertyName("SurfProtection.MalwareHosts", 2);
            entry.SetValueByComplexPropertyName("General.Language", "de-DE");

            Assert.Equal(2, entry.SurfProtection.MalwareHosts);
            Assert.Equal("de-DE", entry.GetValueByComplexPropertyName("General.Language"));
            // A property that was never set reads as null, not as false.
            Assert.Null(entry.GetValueByComplexPropertyName("General.EnableRealTime"));
            // An unknown property name throws ArgumentException rather than returning null.
            Assert.Throws<System.ArgumentException>(() => entry.GetValueByComplexPropertyName("General.Missing"));
        }

        /// <summary>
        /// A group's own values win; only null (unset) values are taken from the parent group.
        /// </summary>
        [Fact]
        public void ParentFillsOnlyUnsetValues()
        {
            var parent = new SettingsDataEntryInternal();
            parent.General.EnableRealTime = true;
            parent.General.Language = "en-US";
            // 0 counts as set, so the child, which leaves RunAtType null, takes it.
            parent.UpdateSet.RunAtType = 0;

            var child = new SettingsDataEntryInternal();
            // false is a set value, so the parent's true must not replace it.
            child.General.EnableRealTime = false;

            child.FillParentSettings(parent);

            Assert.False(child.General.EnableRealTime);
            Assert.Equal("en-US", child.General.Language);
            Assert.Equal(0, child.UpdateSet.RunAtType);
        }

        /// <summary>
        /// The stored XML keeps an unset list (nil) apart from an empty one.
        /// </summary>
        [Fact]
        public void UnsetListSurvivesTheXmlRoundTrip()
        {
            var entry = new SettingsDataEntryInternal();
            // An empty list and a null list must stay different after the copy.
            entry.ExclusionSettings.ExcludeMonitoringList = new List<WhiteEntry>();
            entry.ExclusionSettings.ExcludeScanningList = null;
            entry.SurfProtection.HostEntries = new List<SurfHost> { new SurfHost { HostName = "example.org" } };

            var copy = entry.CloneSettings();

            Assert.NotNull(copy.ExclusionSettings.ExcludeMonitoringList);
            Assert.Null(copy.ExclusionSettings.ExcludeScanningList);
            Assert.Equal("example.org", Assert.Single(copy.SurfProtection.HostEntries).HostName);
        }
    }
}

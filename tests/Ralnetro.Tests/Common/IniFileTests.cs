using System;
using System.IO;
using BranoMex.Common;
using Xunit;

namespace Ralnetro.Tests.Common
{
    public class IniFileTests
    {
        [Fact]
        public void ValuesSurviveSaveAndReload()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "settings.ini");
            var file = new IniFile(path);
            // The file's folder is a new GUID, so nothing is loaded yet; Save has to create folder
            // and file.
            Assert.True(file.FileIsNotLoaded);

            file.SetValue("General", "name", "first line" + Environment.NewLine + "second line");
            file.SetValue("General", "enabled", "True");
            file.SetValue("Update", "days", "7");
            file.SetValue("Update", "last", "636000000000000000");
            file.Save();

            // Line breaks are stored as [eol] so a value stays on one line.
            Assert.Contains("first line[eol]second line", File.ReadAllText(path));

            var reloaded = new IniFile(path);
            Assert.False(reloaded.FileIsNotLoaded);
            // Section and key lookups ignore case.
            Assert.Equal("first line" + Environment.NewLine + "second line", reloaded.GetString("general", "NAME"));
            Assert.True(reloaded.GetBoolean("General", "enabled"));
            Assert.Equal(7, reloaded.GetInteger("Update", "days"));
            // The value is beyond the int range, so it is read back through GetLong.
            Assert.Equal(636000000000000000L, reloaded.GetLong("Update", "last"));
            // A missing key or section gives null rather than an exception.
            Assert.Null(reloaded.GetString("General", "missing"));
            Assert.Null(reloaded.GetString("Missing", "name"));
            Assert.Null(IniFile.EmptyFile.GetString("General", "name"));
        }

        [Fact]
        public void EncryptedValueIsNotStoredInClearText()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            var file = new IniFile(path);
            file.SetEncryptValue("Config", "Password", "secret");
            file.Save();

            Assert.DoesNotContain("secret", File.ReadAllText(path));
            Assert.Equal("secret", new IniFile(path).GetEncryptValue("Config", "Password"));
        }
    }
}

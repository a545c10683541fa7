using System.Globalization;
using System.IO;
using BranoMex.Common;
using BranoMex.Localization;
using Xunit;

namespace Ralnetro.Tests.Localization
{
    public class LocalizationServiceTests
    {
        [Fact]
        public void GetStringReadsTheCultureFileAndFallsBackToTheDefault()
        {
            Directory.CreateDirectory(Paths.LocalizationFolder);
            // The file is named by the lower-case culture name. Its section and key match the
            // first LocalString below.
            File.WriteAllText(Path.Combine(Paths.LocalizationFolder, "de-de.lng"), "[Common]\nGreeting=Hallo {0}\n");
            var german = CultureInfo.GetCultureInfo("de-DE");

            using (var service = new LocalizationService())
            {
                Assert.Equal("Hallo Welt", service.GetString(new LocalString { Key = "Greeting", DefaultValue = "Hello {0}", Section = "Common" }, german, "Welt"));
                // "Farewell" is not in the file, so the DefaultValue is returned.
                Assert.Equal("Bye", service.GetString(new LocalString { Key = "Farewell", DefaultValue = "Bye", Section = "Common" }, german));
                Assert.Contains(german, service.GetLanguages());
            }
        }
    }
}

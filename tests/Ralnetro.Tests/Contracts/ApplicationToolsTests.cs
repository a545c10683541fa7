using System;
using System.Globalization;
using System.IO;
using System.Threading;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Localization;
using Xunit;
using Paths = BranoMex.Common.Paths;

namespace Ralnetro.Tests.Contracts
{
    internal sealed class TestTools : ApplicationTools
    {
        /// <summary>
        /// Exposes the base constructor; the event is never set in these tests.
        /// </summary>
        public TestTools(string applicationName) : base(new ManualResetEvent(false), applicationName)
        {
        }
    }

    public class ApplicationToolsTests
    {
        /// <summary>
        /// Section "ContractsTests" matches the section written to fr-ca.lng.
        /// </summary>
        private static readonly LocalString Greeting = new LocalString { Key = "Greeting", DefaultValue = "Hello {0}", Section = "ContractsTests" };
        /// <summary>
        /// Failed has no entry in the file, so its DefaultValue is used.
        /// </summary>
        private static readonly LocalString Failed = new LocalString { Key = "Failed", DefaultValue = "Job {0} failed", Section = "ContractsTests" };

        [Fact]
        public void GetStringReadsTheLanguageFileAndFormatsArguments()
        {
            Directory.CreateDirectory(Paths.LocalizationFolder);
            // "\r\n" written as two characters in the file becomes a real line break.
            File.WriteAllText(Path.Combine(Paths.LocalizationFolder, "fr-ca.lng"), "[ContractsTests]\nGreeting=Bonjour {0}\\r\\n{1}\n");

            using (var tools = new TestTools("RalnetroContractsTests"))
            {
                tools.Culture = CultureInfo.GetCultureInfo("fr-CA");
                // The translation may use more placeholders than the default; {1} takes the second
                // argument.
                Assert.Equal("Bonjour Marie\r\nau revoir", tools.GetString(Greeting, "Marie", "au revoir"));
                // Falls back to the default text: "Job {0} failed" with 7 gives "Job 7 failed".
                Assert.Equal("Job 7 failed", tools.GetString(Failed, 7));
            }
        }

        [Fact]
        public void LogExceptionWritesTheExceptionToTheLogFile()
        {
            // A unique name gives each run its own log file.
            var name = "RalnetroContractsTests-" + Guid.NewGuid().ToString("N");
            var logFile = Paths.Combine(Paths.LogsFolder, name + ".log");
            try
            {
                using (var tools = new TestTools(name))
                {
                    tools.LogException(new InvalidOperationException("disk is gone"));
                    // With a LocalString, the formatted text goes into the line: "Job 42 failed".
                    tools.LogException(new ArgumentException("bad"), Failed, 42);
                }

                var text = File.ReadAllText(logFile);
                // The file line carries the type and the message; exceptions are logged as warnings.
                Assert.Contains("Warn  - disk is gone", text);
                Assert.Contains("Warn  - Job 42 failed", text);
            }
            finally
            {
                // File.Delete does not throw when the file is missing, so the cleanup runs even if
                // logging failed.
                File.Delete(logFile);
            }
        }

        [Fact]
        public void LogDebugWritesOnlyWhileDebugOutputIsEnabled()
        {
            var name = "RalnetroContractsTests-" + Guid.NewGuid().ToString("N");
            var logFile = Paths.Combine(Paths.LogsFolder, name + ".log");
            try
            {
                using (var tools = new TestTools(name))
                {
                    // Debug output starts off, so the first line must be dropped.
                    Assert.False(tools.EnableDebugOutput);
                    tools.LogDebug("first debug line");
                    tools.EnableDebugOutput = true;
                    tools.LogDebug("second debug line");
                    // The LocalString overload follows the same switch.
                    tools.LogDebug(Failed, 3);
                    tools.EnableDebugOutput = false;
                    tools.LogDebug("third debug line");
                }

                var text = File.ReadAllText(logFile);
                Assert.DoesNotContain("first debug line", text);
                Assert.Contains("second debug line", text);
                Assert.Contains("Job 3 failed", text);
                Assert.DoesNotContain("third debug line", text);
            }
            finally
            {
                File.Delete(logFile);
            }
        }
    }
}

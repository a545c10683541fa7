using System;
using System.IO;
using Xunit;

namespace Ralnetro.Tests.GarnoTro
{
    /// <summary>
    /// The command line of GarnoTro.exe: help, and the checks Commands makes before it logs in
    /// (nothing listens at the configured server address).
    /// </summary>
    public class CommandLineTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test has its own folder and its own
        /// config file.
        /// </summary>
        private readonly GarnoTroRunner _runner = GarnoTroRunner.WithoutServer();

        public void Dispose() => _runner.Dispose();

        [Fact]
        public void HelpListsTheCommands()
        {
            var output = _runner.Run("HELP");

            Assert.Contains("Command Line Client provides access to the tasks of", output);
            Assert.Contains("For more information type HELP command-name.", output);
            // Command name and description are separated by two tabs.
            Assert.Contains("DEPLOY\t\tInstalls Ralnetro Enterprise Console remotely to computer.", output);
            Assert.Contains("PACKAGE\t\tCreates Ralnetro Enterprise Console package.", output);
            Assert.Contains("EXPORT\t\tExports computers.", output);
            Assert.Contains("JOB\t\t", output);
            Assert.Contains("CONFIG\t\t", output);
        }

        /// <summary>
        /// HELP with a command name gives that command's help whichever of the two comes first.
        /// </summary>
        [Theory]
        [InlineData("HELP", "DEPLOY")]
        [InlineData("DEPLOY", "HELP")]
        public void HelpOfOneCommandShowsItsExampleAndArguments(string first, string second)
        {
            var output = _runner.Run(first, second);

            Assert.Contains(@"DEPLOY PASSWORD=password LOCALUSER=user:password REMOTEUSER=WORKGROUP\user:password", output);
            Assert.Contains("REMOTEUSER=", output);
            Assert.Contains("User who has administrative privileges on remote computer", output);
            // The help for one command does not list the other commands.
            Assert.DoesNotContain("EXPORT\t\t", output);
        }

        [Fact]
        public void UnknownArgumentIsReported()
        {
            Assert.Contains("Unknown argument: BAD", _runner.Run("EXPORT", "PASSWORD=admin", "BAD=1"));
        }

        [Fact]
        public void UnknownCommandIsReported()
        {
            Assert.Contains("Unknown command: FOO", _runner.Run("FOO", "PASSWORD=admin"));
        }

        [Fact]
        public void MissingCommandIsReported()
        {
            Assert.Contains("Command was not specified", _runner.Run("PASSWORD=admin"));
        }

        [Fact]
        public void MissingRequiredArgumentsAreReported()
        {
            // Each missing required argument has its own message: ID for JOB, the target file and
            // the password for EXPORT.
            Assert.Contains("Argument not specified: ID", _runner.Run("JOB", "PASSWORD=admin"));
            Assert.Contains("File was not specified.", _runner.Run("EXPORT", "PASSWORD=admin"));
            Assert.Contains("Password was not specified", _runner.Run("EXPORT", "TARGETFILE=c.csv"));
        }

        [Fact]
        public void ArgumentWithoutValueIsReported()
        {
            // An argument given without "=" is reported as having no value.
            Assert.Contains("Value not specified for argument: PASSWORD", _runner.Run("EXPORT", "PASSWORD", "TARGETFILE=c.csv"));
        }

        [Fact]
        public void TwoCommandsAreMutuallyExclusive()
        {
            // Two command names in one run are rejected, and both are named.
            Assert.Contains("Two or more mutually exclusive arguments specified: EXPORT, JOB",
                            _runner.Run("EXPORT", "JOB", "PASSWORD=admin", "ID=1", "TARGETFILE=c.csv"));
        }

        [Fact]
        public void ArgumentTheCommandDoesNotTakeIsInvalid()
        {
            // Arguments EXPORT does not take are rejected even when they carry a value.
            Assert.Contains("Invalid argument: KEY", _runner.Run("EXPORT", "PASSWORD=admin", "TARGETFILE=c.csv", "KEY=1"));
            Assert.Contains("Invalid argument: LOG", _runner.Run("EXPORT", "PASSWORD=admin", "TARGETFILE=c.csv", "LOG=vq"));
        }

        [Fact]
        public void ServerThatDoesNotAnswerIsReported()
        {
            // All checks pass here, so the run gets as far as logging in. The target file lies in
            // the runner's folder, which Dispose removes.
            var output = _runner.Run("EXPORT", "PASSWORD=admin", "TARGETFILE=" + Path.Combine(_runner.Folder, "c.csv"));

            Assert.Contains("Executing command: EXPORT", output);
            Assert.Contains("Ralnetro Enterprise Console Server service is not available", output);
        }

        [Fact]
        public void ConfigKeepsValuesThatLaterRunsTake()
        {
            // CONFIG with no key=value argument has nothing to store.
            Assert.Contains("Config value was not specified", _runner.Run("CONFIG"));

            var targetFile = Path.Combine(_runner.Folder, "c.csv");
            // CONFIG writes into the runner's own exe.config, under the key "TargetFile".
            _runner.Run("CONFIG", "TARGETFILE=" + targetFile, "PASSWORD=admin");
            Assert.Contains("key=\"TargetFile\" value=\"" + targetFile + "\"", File.ReadAllText(_runner.ConfigPath));

            // Both missing arguments now come from the configuration file: the run goes on to log in.
            Assert.Contains("Server service is not available", _runner.Run("EXPORT"));

            // An empty value clears the stored target file, while the stored password stays.
            // EXPORT then misses only the file.
            _runner.Run("CONFIG", "TARGETFILE=");
            Assert.Contains("File was not specified.", _runner.Run("EXPORT"));
        }
    }
}

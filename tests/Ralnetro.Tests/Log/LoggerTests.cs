using System;
using System.IO;
using BranoMex.Log;
using BranoMex.Log.Outputs;
using Xunit;

namespace Ralnetro.Tests.Log
{
    public class LoggerTests
    {
        [Fact]
        public void LoggerWritesFormattedEntriesToAttachedFileOutput()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "test.log");
            using (var logger = new Logger("RalnetroTests", "Ralnetro Enterprise Console Events"))
            {
                logger.LogOutputDispatcher.AttachOutput(new FileOutput(path));
                logger.LogOutputDispatcher.Log(LogEntry.Info(() => "tests", "first message"));
                var entry = LogEntry.Exception(() => "tests", new InvalidOperationException("broken"), "it failed");
                // Details begins with the exception's message, its type in brackets, and then a
                // newline.
                Assert.StartsWith("broken (System.InvalidOperationException)" + Environment.NewLine, entry.Details);
                logger.LogOutputDispatcher.Log(entry);
            }

            // The file is read only after the logger's using block has ended.
            var text = File.ReadAllText(path);
            Assert.Contains("Info  - first message", text);
            // The exception entry is written at Warn level with its own text, not the exception's
            // message.
            Assert.Contains("Warn  - it failed", text);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using Valravia.Common;
using Valravia.Logger;
using LogContext = Valravia.Logger.Entity.LogContext;
using Xunit;

namespace Valravia.Tests
{
    public class LoggerTests : DatabaseTest
    {
        [Fact]
        public void Log_WritesTheKindsThatLogLevelLetsThrough()
        {
            // The tests' LogLevel is BestPractice: all but Debug.
            Log.Debug("Test", "debug {0}", 1);
            // Debug comes before this and is filtered out, so Info is the first row.
            Log.Info("Test", "info {0}", 2);
            Log.Error("Test", "error {0}", 3);
            // The Message of an Exception row is the exception's message, and the full text goes
            // into the Exception column.
            Log.Exception("Test", new InvalidOperationException("broken"));

            using (var db = new LogContext())
            {
                var logs = db.Logs.OrderBy(p => p.LogId).ToList();
                Assert.Equal(new[] { "Info", "Error", "Exception" }, logs.Select(p => p.Verb));
                Assert.Equal(new[] { "info 2", "error 3", "broken" }, logs.Select(p => p.Message));
                Assert.Contains("InvalidOperationException", logs[2].Exception);
            }
        }

        [Fact]
        public void Log_AnEntryTheDatabaseRefusesGoesToSystemLog()
        {
            // Deleted so the file only holds what this test writes.
            File.Delete("system.log");

            // The database refuses a 51-character task name. The entry goes to system.log, and
            // later entries still reach the table.
            Log.Info(new string('x', 51), "too long a task name");
            Log.Info("Test", "the next entry");

            using (var db = new LogContext())
            {
                Assert.Equal(new[] { "the next entry" }, db.Logs.Select(p => p.Message));
            }
            var text = File.ReadAllText("system.log");
            Assert.Contains("Write log failed", text);
            Assert.Contains("Message: too long a task name", text);
        }

        [Fact]
        public void LogRunInfo_ReadyStartsAfreshAndWriteSkipsKnownMessages()
        {
            File.WriteAllText("LogFile.txt", "an earlier run");

            // Ready empties the file that an earlier run left.
            LogRunInfo.Ready();
            Assert.Equal("", File.ReadAllText("LogFile.txt"));

            LogRunInfo.Write("started");
            LogRunInfo.Write("finished");
            // A message already written is skipped, so this second "started" adds nothing. Each
            // entry is written as "\n" + message + "\n".
            LogRunInfo.Write("started");
            Assert.Equal("\nstarted\n\nfinished\n", File.ReadAllText("LogFile.txt"));
        }
    }
}

using System.Linq;
using System.Threading;
using Valravia.Logger.Entity;
using Valravia.Task.Common;
using Valravia.Task.Common.Entity;
using Valravia.Task.Scheduler;
using Valravia.Task.Team;
using Valravia.Task.Team.Entity;
using Xunit;

namespace Valravia.Tests
{
    public class SchedulerTests : DatabaseTest
    {
        [Fact]
        public void GetAllTasks_TurnsTheShippedConfigurationIntoItsTasks()
        {
            // This reads the shipped configuration, and the tasks come back in its order.
            var tasks = SchedulerHelper.GetAllTasks().ToArray();

            Assert.Equal(new[] { "EmailSender", "ShelvesetFinder", "ShelvesetNofitier" }, tasks.Select(p => p.Name));
            Assert.IsType<EmailSender>(tasks[0]);
            Assert.IsType<ShelvesetFinder>(tasks[1]);
            Assert.IsType<ShelvesetNofitier>(tasks[2]);
            // The intervals are in milliseconds. The 6 s wait below relies on the mail sender's
            // 5000.
            Assert.Equal(new[] { 5000, 10000, 10000 }, tasks.Select(p => p.SleepInterval));
            Assert.Equal("127.0.0.1", (string)tasks[0].Bag.SmtpServer);
            Assert.Equal("file:///tmp/collection.xml", (string)tasks[1].Bag.TFSServer);
            Assert.Equal("http://127.0.0.1:8080", (string)tasks[2].Bag.Website);
        }

        [Fact]
        public void SchedulerService_RunsEveryTaskUntilItStops()
        {
            SmtpHelper.SendEmail("Queued", "Body", "from@example.com", "a@example.com");
            // Both the mail and the shelf are queued before the service starts, so each task has
            // work on its first run.
            var shelveset = AddShelveset("Fix login", "Bob");
            var service = new StartableService();

            // The listener is up before the tasks start, so the first send can succeed.
            using (new SmtpListener())
            {
                service.StartTasks();
                try
                {
                    Assert.True(WaitFor(() => Sent("Queued")));
                    Assert.True(WaitFor(() => Notified(shelveset.ShelvesetId)));
                    // ShelvesetFinder logs an Info row under its name each time it starts.
                    Assert.True(WaitFor(() => Logged("ShelvesetFinder")));
                }
                finally
                {
                    // Stopped in finally so that task threads never outlive a failed assertion and
                    // run into later tests.
                    service.StopTasks();
                }

                // Longer than the mail sender's interval.
                SmtpHelper.SendEmail("After the stop", "Body", "from@example.com", "a@example.com");
                // Longer than the sender's 5000 ms interval, so a running sender would have sent
                // the mail by now.
                Thread.Sleep(6000);
                Assert.False(Sent("After the stop"));
            }
        }

        private static bool Sent(string subject)
        {
            using (var db = new EmailContext())
            {
                return db.Emails.Any(p => p.Subject == subject && p.IsSent);
            }
        }

        private static bool Notified(int shelvesetId)
        {
            using (var db = new TfsAutoNotifyEntities())
            {
                return db.ShelveInfoes.Find(shelvesetId).IsCheck;
            }
        }

        private static bool Logged(string taskName)
        {
            using (var db = new LogContext())
            {
                return db.Logs.Any(p => p.TaskName == taskName);
            }
        }

        /// <summary>
        /// Starts and stops the service as the service host does.
        /// </summary>
        private class StartableService : SchedulerService
        {
            public void StartTasks()
            {
                // OnStart and OnStop are protected, hence this subclass.
                OnStart(new string[0]);
            }

            public void StopTasks()
            {
                OnStop();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Valravia.Task.Team.Entity;
using Xunit;

// One database file and the static logger are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valravia.Tests
{
    /// <summary>
    /// Each test gets a database made afresh from schema.sql, with Alice and Bob on the staff.
    /// </summary>
    public abstract class DatabaseTest
    {
        private static int logIds;

        protected DatabaseTest()
        {
            File.Delete("test.db");
            using (var db = new TfsAutoNotifyEntities())
            {
                db.Database.ExecuteSqlCommand(File.ReadAllText("schema.sql"));
                // The logger's one static context keeps the entries it wrote: new ids keep clear of
                // them.
                db.Database.ExecuteSqlCommand("INSERT INTO sqlite_sequence (name, seq) VALUES ('Log', @p0)", logIds += 1000);
                db.EmployeesInfoes.Add(new Employee { Alias = "alice", Name = "爱丽丝", EnglishName = "Alice", Pinyin = "ailisi", Email = "alice@example.com" });
                db.EmployeesInfoes.Add(new Employee { Alias = "bob", Name = "鲍勃", EnglishName = "Bob", Pinyin = "baobo", Email = "bob@example.com" });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Records a shelveset, by default owned by CORP\alice, as the finder does.
        /// </summary>
        protected static ShelveInfo AddShelveset(string name, string reviewer, bool reviewed = false, string owner = @"CORP\alice")
        {
            using (var db = new TfsAutoNotifyEntities())
            {
                var shelveset = new ShelveInfo { Name = name, Owner = owner, CreateTime = DateTime.Now, Comment = "Please review", CodeReviewer = reviewer, ApplyComment = "Before Code Review", AddToSQLTime = DateTime.Now, IsApproverCheck = reviewed };
                db.ShelveInfoes.Add(shelveset);
                db.SaveChanges();
                return shelveset;
            }
        }

        /// <summary>
        /// Runs a task's Execute once, as its thread does.
        /// </summary>
        protected static void Execute(Valravia.Task.Scheduler.Task task)
        {
            typeof(Valravia.Task.Scheduler.Task).GetMethod("Execute", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(task, null);
        }

        /// <summary>
        /// Waits up to 30 s for a condition.
        /// </summary>
        protected static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }
    }

    /// <summary>
    /// An SMTP listener on 127.0.0.1:25 that keeps the recipients of each message it receives.
    /// </summary>
    public sealed class SmtpListener : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 25);

        public readonly List<string[]> Recipients = new List<string[]>();

        public SmtpListener()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    using (var client = listener.AcceptTcpClient())
                    {
                        var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                        var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                        var to = new List<string>();
                        writer.WriteLine("220 localhost");
                        for (var line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                        {
                            if (line.StartsWith("RCPT"))
                            {
                                to.Add(line.Split('<', '>')[1]);
                            }
                            if (line.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 end with .");
                                while (reader.ReadLine() != ".")
                                {
                                }
                                lock (Recipients)
                                {
                                    Recipients.Add(to.ToArray());
                                }
                                to.Clear();
                            }
                            writer.WriteLine("250 OK");
                        }
                        writer.WriteLine("221 bye");
                    }
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}

/*
 * Static logger that filters calls by a level mask read once from the LogLevel app setting and
 * turns each accepted call into a Log row. Every row goes through Push, which saves it on one
 * shared LogContext under a lock and, if saving throws, appends its fields to system.log instead.
 */
using System;
using System.Collections.Generic;
using Valravia.Logger.Entity;
using System.Configuration;

namespace Valravia.Logger
{
    enum LogLevel
    {
        Debug = 1,
        Info = 2,
        Error = 4,
        Exception = 8,
        /// <summary>
        /// These values combine as flags: BestPractice is 2|4|8 = 14 and All is 15, so a
        /// BestPractice setting drops Debug calls because 14 &amp; 1 is 0.
        /// </summary>
        BestPractice = Info | Error | Exception,
        All = Debug | Info | Error | Exception
    }

    public static class Log
    {
        private static LogContext logDb = new LogContext();
        /// <summary>
        /// Enum.Parse accepts a name such as All or a comma list such as "Info, Error"; a missing
        /// or unknown setting makes it throw while the class initializes.
        /// </summary>
        private static LogLevel level = (LogLevel)Enum.Parse(typeof(LogLevel), ConfigurationManager.AppSettings["LogLevel"]);

        public static void Info(string task, string message, params object[] objs)
        {
            // A nonzero AND means this level's bit is set in the configured mask.
            if ((level & LogLevel.Info) != 0)
            {
                var log = new Entity.Log
                {
                    CreatedTime = DateTime.Now,
                    Verb = "Info",
                    TaskName = task,
                    Message = string.Format(message, objs)
                };
                Push(log);
            }
        }
        public static void Debug(string task, string message, params object[] objs)
        {
            if ((level & LogLevel.Debug) != 0)
            {
                var log = new Entity.Log
                {
                    CreatedTime = DateTime.Now,
                    Verb = "Debug",
                    TaskName = task,
                    Message = string.Format(message, objs)
                };
                Push(log);
            }
        }

        public static void Error(string task, string message, params object[] objs)
        {
            if ((level & LogLevel.Error) != 0)
            {
                var log = new Entity.Log
                {
                    CreatedTime = DateTime.Now,
                    Verb = "Error",
                    TaskName = task,
                    Message = string.Format(message, objs)
                };
                Push(log);
            }
        }

        public static void Exception(string task, Exception e)
        {
            if ((level & LogLevel.Exception) != 0)
            {
                var log = new Entity.Log
                {
                    CreatedTime = DateTime.Now,
                    Verb = "Exception",
                    TaskName = task,
                    Message = e.Message,
                    Exception = e.ToString()
                };
                Push(log);
            }
        }

        private static void Push(Entity.Log entity)
        {
            // One context is shared by every caller, so adds and saves are serialized on it.
            lock (logDb)
            {
                try
                {
                    logDb.Logs.Add(entity);
                    logDb.SaveChanges();
                }
                catch (Exception ex)
                {
                    // Taking the failed row out of the tracked set stops later SaveChanges calls
                    // on the shared context from trying to insert it again.
                    logDb.Logs.Local.Remove(entity);
                    // The fallback record goes to system.log, relative to the current directory: a
                    // timestamped reason line, then each field on its own tab-indented line.
                    System.IO.File.AppendAllText("system.log", string.Format("[{0}] Write log failed, reason: {1}{2}", DateTime.Now, ex.Message, Environment.NewLine));
                    System.IO.File.AppendAllText("system.log", string.Format("\tVerb: {0}{1}", entity.Verb, Environment.NewLine));
                    System.IO.File.AppendAllText("system.log", string.Format("\tTaskName: {0}{1}", entity.TaskName, Environment.NewLine));
                    System.IO.File.AppendAllText("system.log", string.Format("\tMessage: {0}{1}", entity.Message, Environment.NewLine));
                    System.IO.File.AppendAllText("system.log", string.Format("\tException: {0}{1}", entity.Exception, Environment.NewLine));
                }
            }
        }
    }
}

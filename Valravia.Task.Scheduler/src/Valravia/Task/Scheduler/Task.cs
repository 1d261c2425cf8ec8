using System;
using System.Threading;
using Valravia.Logger;

namespace Valravia.Task.Scheduler
{
    public abstract class Task
    {
        Thread taskThread;
        TimeSpan waitTime = new TimeSpan(0, 0, 30);
        bool running;

        public string Name { get; set; }
        /// <summary>
        /// Milliseconds, as passed to Thread.Sleep.
        /// </summary>
        public int SleepInterval { get; set; }
        public dynamic Bag { get; set; }
        protected abstract void Execute();

        protected Task()
        {
            // The thread is built once, and a Thread starts only once, so a second OnStart throws.
            taskThread = new Thread(() =>
            {
                while (running)
                {
                    try
                    {
                        Execute();
                    }
                    catch (Exception ex)
                    {
                        Log.Exception("Scheduler", ex);
                    }
                    // Rechecked so a stop during Execute skips the sleep; a stop during a sleep
                    // longer than 30 seconds ends in Abort.
                    if (running)
                        Thread.Sleep(SleepInterval);
                }
            });
        }
        public void OnStart()
        {
            running = true;
            taskThread.Start();
            Log.Debug("Scheduler", "Task {0} has been started.", Name);
        }
        public void OnStop()
        {
            running = false;
            if (!taskThread.Join(waitTime))
            {
                taskThread.Abort();
                taskThread.Join();
                Log.Debug("Scheduler", "Task {0} was terminated", Name);
            }
            else
            {
                Log.Debug("Scheduler", "Task {0}  stopped normally", Name);
            }
        }
    }
}

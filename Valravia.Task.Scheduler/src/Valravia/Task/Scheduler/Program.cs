using System.ServiceProcess;

namespace Valravia.Task.Scheduler
{
    /// <summary>
    /// Hands the scheduler to the service host.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            ServiceBase.Run(new SchedulerService());
        }
    }
}

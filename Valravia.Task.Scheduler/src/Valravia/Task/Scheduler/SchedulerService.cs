using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading.Tasks;
using Valravia.Logger;

namespace Valravia.Task.Scheduler
{
    public partial class SchedulerService : ServiceBase
    {
        IEnumerable<Task> tasklist;

        public SchedulerService()
        {
            InitializeComponent();
            // ToArray fixes the set, so OnStop reaches the same instances OnStart started instead
            // of enumerating again.
            tasklist = SchedulerHelper.GetAllTasks().ToArray();
        }

        protected override void OnStart(string[] args)
        {
            Parallel.ForEach(tasklist, t => { t.OnStart(); });
        }

        protected override void OnStop()
        {
            // Stops run in parallel, so each task's 30-second wait overlaps the others.
            Parallel.ForEach(tasklist, t => { t.OnStop(); });
        }
    }
}

/*
 * Scheduled task that runs FinderHelper against the TFS server taken from Bag, then stores
 * FinderHelper.pcguid as a constant named "PCGuid" if no constant with that name exists yet.
 */
using System.Linq;
using Valravia.Task.Team.Entity;
using Microsoft.TeamFoundation.Client;
using Valravia.Logger;
namespace Valravia.Task.Team
{
    /// <summary>
    /// Shelveset 签入请求 数据抓取
    /// </summary>
    public class ShelvesetFinder : Scheduler.Task
    {

        /// <summary>
        /// Shelveset 任务执行函数
        /// </summary>
        protected override void Execute()
        {
            Log.Info(Name, "开始执行ShelvesetFinder任务");
            FinderHelper helper = new FinderHelper(Bag.TFSServer);
            helper.Finder();

            TfsAutoNotifyEntities entities = new TfsAutoNotifyEntities();
            Constant pcguid = new Constant("PCGuid", FinderHelper.pcguid);
            // The match is by name only, so an existing PCGuid row keeps its stored value and is
            // never overwritten.
            if (entities.Constants.Count(p => p.Name == pcguid.Name) == 0)
            {
                entities.Constants.Add(pcguid);
            }
            entities.SaveChanges();
        }
    }
}

namespace Valravia.Task.Team
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.TeamFoundation.VersionControl.Client;
    using Microsoft.TeamFoundation.Client;
    using Valravia.Task.Team.Entity;
    using Microsoft.TeamFoundation.WorkItemTracking.Client;

    /// <summary>
    /// 查找基类
    /// </summary>
    internal class FinderBase
    {

        //创建要使用的dbcontext
        private static Tfs_AutoNotifyEntities tfsDB = new Tfs_AutoNotifyEntities();

        /// <summary>
        /// 进行查询发送的方法
        /// </summary>
        public static void Finder()
        {
            try
            {
                //获取server
                VersionControlServer server = CreateVersionControlServer();

                // The project list is fetched but not used further.
                List<TeamProject> teamProjects = new List<TeamProject>(server.GetAllTeamProjects(false));

                //获取sets
                Shelveset[] sets = server.QueryShelvesets("", "");

                // Saving runs before deletion, so shelvesets older than the cutoff are still
                // recorded once before they are removed from the server.
                SaveShelveSet(sets);

                //删除30天前的shelveset
                DeleteShelveSetIfMoreThan(sets, server, 30);
            }
            catch (Exception e)
            {
                // Any failure ends the whole run after only printing its message; records already
                // saved stay committed.
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 创建server
        /// </summary>
        /// <returns></returns>
        public static VersionControlServer CreateVersionControlServer()
        {
            //Get your TFS Server Uri
            Uri tfsUri = new Uri(@"http://tfs-server.example:8080/tfs/mylab");

            //Create TFS Configration Server
            TfsConfigurationServer configurationServer = TfsConfigurationServerFactory.GetConfigurationServer(tfsUri);

            //Create Registered Project Collection.
            List<RegisteredProjectCollection> collections;
            // The list always holds exactly one collection, so index 0 below cannot be out of
            // range.
            collections = new List<RegisteredProjectCollection>() { RegisteredTfsConnections.GetProjectCollection(tfsUri) };

            //Get first collection from the list
            RegisteredProjectCollection collection1 = collections[0];

            //Get Team Project Collections 通过RegisteredProjectCollection配置信息
            TfsTeamProjectCollection team = TfsTeamProjectCollectionFactory.GetTeamProjectCollection(collection1);

            //Get server from the collection
            VersionControlServer server = team.GetService<VersionControlServer>();

            return server;
        }
        /// <summary>
        /// 进行check in（申请）操作，
        /// 并且成功后，根据参数进行删除操作
        /// </summary>
        /// <param name="title"></param>
        /// <param name="name"></param>
        /// <param name="ifSuccessDelete"></param>
        /// <param name="server"></param>
        public static void CheckInIfApproved(string title, string name, bool ifSuccessDelete, VersionControlServer server)
        {
            /*
            * 当CheckIn一个Shelve集合到Source Control时，
            * 只要集合中的一个项目有冲突（不允许创建新的分支），
            * 该集合的CheckIn就会失败
            * */

            //创建一个check in操作，
            var pars = new ShelvesetCheckInParameters(title, name);

            // The shelveset is removed only when the check-in succeeds; a conflict on any item
            // fails the whole check-in.
            pars.DeleteShelveset = ifSuccessDelete;
            

            server.CheckInShelveset(pars);
        }


        /// <summary>
        /// 查询出更改的文件列表
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string CreateChangeList(Shelveset s)
        {
            // Opens a fresh server connection for every shelveset saved.
            VersionControlServer server = CreateVersionControlServer();

            string changeList = "";

            PendingSet[] pendingSets = server.QueryShelvedChanges(s);
            // Only the first pending set is read; First throws if the shelveset has none.
            int oneShelveSetFiles = pendingSets.First().PendingChanges.Count();

            if (oneShelveSetFiles == 0)
            {
                changeList = "UnChanged";
            }
            else
            {
                for (int m = 0; m < oneShelveSetFiles; ++m)
                {
                    PendingChange change = pendingSets.First().PendingChanges[m];
                    // Stored as "file,changeType;" per file, e.g. "A.cs,edit;B.cs,add;".
                    changeList += change.FileName + "," + change.ChangeTypeName + ";";
                }
            }
            return changeList;
        }
        /// <summary>
        /// 删除自一个月前的shelveset
        /// </summary>
        /// <param name="server"></param>
        public static void DeleteShelveSetIfMoreThan(Shelveset[] sets, VersionControlServer server,int timeDay)
        {
            foreach (Shelveset set in sets)
            {
                //比当前的时间要早timeDay天的时间
                DateTime toBeDeleted = DateTime.Now.AddDays(-timeDay);

                //如果该shelveset的创建时间比timeDay天前还要早
                if (set.CreationDate <= toBeDeleted)
                {
                    //进行删除操作
                    server.DeleteShelveset(set);
                }

            }


        }
        public static void SaveShelveSet(Shelveset[] sets)
        {
            foreach (Shelveset set in sets)
            {
                //does data base exist this or not
                if (!IsExist(set.Name, set.OwnerName, set.CreationDate))
                {
                    //create one
                    ShelveInfo shelveInfo = CreateShelveInfo(set);

                    if (shelveInfo != null)
                    {
                        //add item
                        tfsDB.ShelveInfos.Add(shelveInfo);
                    }
                }
                // Only a set that was not added above is added here, so the first set of an empty
                // table is not added twice before the save.
                else if (tfsDB.ShelveInfos.ToList().Count == 0)
                {
                    ShelveInfo shelveInfo = CreateShelveInfo(set);
                    if (shelveInfo != null)
                    {
                        //add item
                        tfsDB.ShelveInfos.Add(shelveInfo);
                    }

                }
                //save
                tfsDB.SaveChanges();
            }
        }

        /// <summary>
        /// 创建沙箱信息
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static ShelveInfo CreateShelveInfo(Shelveset s)
        {
            ShelveInfo info = new ShelveInfo();

            string workInfo = "";

            // With no work items the field stores "UnTouched", which the notifier checks for by
            // exact text.
            int shelveCount = s.WorkItemInfo.Count();
            if (shelveCount == 0)
            {
                workInfo = "UnTouched";
            }
            else
            {
                for (int m = 0; m < shelveCount; m++)
                {

                    WorkItem workItem = s.WorkItemInfo[m].WorkItem;
                    workInfo += workItem.Id + "," + workItem.Title + ";";
                }
            }

            // A shelveset with no check-in note named exactly "Code Reviewer" is not recorded.
            var reviewer = s.CheckinNote.Values.FirstOrDefault(p => p.Name == "Code Reviewer");
            if (reviewer == null)
            {
                return null;
            }

            info.Name = s.Name;
            info.Owner = s.OwnerName;
            info.CreateTime = s.CreationDate;
            info.Comment = s.Comment == null ? "Unwrite" : s.Comment;
            info.CodeReviewer = reviewer.Value;
            info.ChangeList = CreateChangeList(s);
            info.WorkItem = workInfo;
            info.IsApproved = false;

            //加入apply commend字段
            info.Apply_Comment = "Before Code Review";

            info.AddTime = DateTime.Now;

            info.IsCheck = false;

            //返回该实体
            return info;


        }

        /// <summary>
        /// 查询是否存在了这个shelveSet
        /// </summary>
        /// <param name="name"></param>
        /// <param name="owner"></param>
        /// <param name="createTime"></param>
        /// <returns></returns>
        public static bool IsExist(string name, string owner, DateTime createTime)
        {
            // A shelveset counts as known only when name, owner and creation time all match, so a
            // re-shelved set with a new time is stored again.
            return tfsDB.ShelveInfos.Count(p => p.Name == name && p.CreateTime == createTime && p.Owner == owner) >= 1;
        }
    }
}

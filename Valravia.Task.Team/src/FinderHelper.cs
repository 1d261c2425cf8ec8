/*
 * Mirrors the shelvesets of a TFS project collection into a database and acts on their stored
 * review state. Finder drives one pass through these steps. It reads every shelveset the query
 * returns and stores a record for each new one that carries a Code Reviewer check-in note, with
 * its pending changes and linked work items. It then deletes old shelvesets that no record still
 * holds back, checks in approved records, and mails applicants whose approved records ask for
 * feedback. All steps share one database context and the version control service set up in the
 * constructor, so the constructor must run first.
 */
using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.VersionControl.Client;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using System;
using System.Linq;
using Valravia.Task.Team.Entity;
using Valravia.Task.Common;
using Valravia.Logger;
namespace Valravia.Task.Team
{
    internal class FinderHelper
    {
        /// <summary>
        /// Obtained once in the constructor; CreateChangeList uses it directly, while the check-in
        /// and delete methods use the server passed to them, which Finder gives as this same
        /// instance.
        /// </summary>
        private VersionControlServer versionControl;
        /// <summary>
        /// Static, so every constructor call overwrites it and all instances see the collection id
        /// of the most recently constructed one.
        /// </summary>
        public static string pcguid { get; set; }
        /// <summary>
        /// One context per instance, shared by all methods; any SaveChanges call writes every
        /// pending change tracked in it, whichever method made that change.
        /// </summary>
        TfsAutoNotifyEntities tfsDB = new TfsAutoNotifyEntities();
        public FinderHelper(string uri)
        {
            //根据Uri获取实例
            TfsTeamProjectCollection tfs = TfsTeamProjectCollectionFactory.GetTeamProjectCollection(new Uri(uri));
            //根据TFS获取版本控制服务REFERENCE:http://msdn.microsoft.com/en-us/library/bb130170.aspx            
            versionControl = tfs.GetService<VersionControlServer>();
            //set members
            pcguid = tfs.InstanceId.ToString();

        }
        /// <summary>
        /// 两个核心，添加，删除
        /// </summary>
        public void Finder()
        {
            // The steps run in order, and an exception in any step skips the rest of this pass;
            // records already written persist, so the next pass starts from the stored state.
            try
            {
                //1 枚举Shelveset
                Shelveset[] sets = versionControl.QueryShelvesets("", "");
                //2 保存Shelveset
                SaveShelveSet(sets);
                //3 删除时间大于30天的
                DeleteShelveSetIfMoreThan(sets, versionControl, 30);
                //4 Checkin Shelveset
                if (tfsDB.ShelveInfoes.ToList().Count != 0)
                {
                    // Since check-in comes before the feedback step, a record approved before this
                    // pass is checked in and, if it wants feedback, mailed in the same pass.
                    if (tfsDB.ShelveInfoes.ToList().Where(p => p.IsApproved == true && p.IsAlreadyCheckin == false).Count() != 0)
                        CheckInIfApproved(tfsDB.ShelveInfoes.Where(p => p.IsApproved == true && p.IsAlreadyCheckin == false).ToArray(), false, versionControl);

                }
                //5 Approve后反馈给提交申请方
                if (tfsDB.ShelveInfoes.ToList().Count != 0)
                {
                    // Only approved records whose feedback is wanted and not yet sent are passed
                    // on, so from here FeedBackToApplicant always sees IsApproved true and sends
                    // the congratulation mail.
                    if (tfsDB.ShelveInfoes.ToList().Where(p => p.IsApproved == true && p.IsAlreadyFeedBackToAapplicant == false && p.IsNeedFeedBackToAapplicant == true).Count() != 0)
                        FeedBackToApplicant(tfsDB.ShelveInfoes.Where(p => p.IsApproved == true && p.IsAlreadyFeedBackToAapplicant == false && p.IsNeedFeedBackToAapplicant == true).ToArray());
                }
            }
            catch (ArgumentNullException ex)
            {
                Log.Exception("ArgumentNullException", ex);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a code reviewer name with no matching employee, is
                // logged by its message only and ends the pass.
                Log.Info("Finder Connect Error ", ex.Message);
            }
        }
        #region 核心函数
        /// <summary>
        /// Checks each record in as the shelveset found by its name and owner, marking and saving
        /// it right after a successful check-in so it is not retried. A CheckinException ends the
        /// loop silently: the failing record and those after it stay unmarked and are tried again
        /// on the next pass.
        /// </summary>
        public void CheckInIfApproved(ShelveInfo[] sets, bool ifSuccessDelete, VersionControlServer server)
        {
            try
            {
                if (sets.Length != 0)
                {
                    foreach (var item in sets)
                    {
                        ShelvesetCheckInParameters shelveParameter = new ShelvesetCheckInParameters(item.Name, item.Owner);
                        // When false, as Finder passes, the shelveset stays on the server after
                        // check-in; its record no longer holds it back, so the age-based deletion
                        // removes it later.
                        shelveParameter.DeleteShelveset = ifSuccessDelete;
                        server.CheckInShelveset(shelveParameter);
                        item.IsAlreadyCheckin = true;
                        tfsDB.SaveChanges();
                    }
                }
            }
            catch (CheckinException)
            {
            }
        }
        public void FeedBackToApplicant(ShelveInfo[] sets)
        {
            try
            {
                if (sets.Length != 0)
                {
                    foreach (var item in sets)
                    {
                        var isPass = item.IsApproved;
                        string FeedBackInfo = "";
                        if (isPass)
                            FeedBackInfo = "Yes";
                        else
                            FeedBackInfo = "No";
                        // The reviewer is matched by English name and must exist, or First throws;
                        // that error is not a CheckinException, so it reaches the caller and the
                        // remaining records wait for the next pass. The applicant is matched when
                        // the owner string contains an employee alias, for example an owner of
                        // DOMAIN\alias, and the first match wins.
                        var codeReviewerEmail = tfsDB.EmployeesInfoes.Where(p => p.EnglishName.Equals(item.CodeReviewer)).First().Email;
                        // get user email by item.Owner
                        var applicantEmail = tfsDB.EmployeesInfoes.Where(p => item.Owner.Contains(p.Alias)).Select(p => p.Email).FirstOrDefault();
                        // An applicant who is not on the staff gets no mail; the record is marked
                        // all the same.
                        if (applicantEmail != null)
                        {
                            if (isPass)
                                SmtpHelper.SendEmail("Your Shelve " + FeedBackInfo + "Pass", "Congratulations to you!", codeReviewerEmail, applicantEmail);
                            else
                                SmtpHelper.SendEmail("Your Shelve " + FeedBackInfo + "Pass", "You Should Reshelve.", codeReviewerEmail, applicantEmail);
                        }
                        item.IsAlreadyFeedBackToAapplicant = true;
                        tfsDB.SaveChanges();
                    }
                }
            }
            catch (CheckinException)
            {
                //抛出TF204031
                Log.Info("CheckinException", "TF204031");

            }
        }
        #endregion
        #region DeleteShelveSetIfMoreThan

        /// <summary>
        /// 删除时限大于30天的
        /// </summary>
        /// <param name="sets"></param>
        /// <param name="server"></param>
        /// <param name="timeDay"></param>
        public void DeleteShelveSetIfMoreThan(Shelveset[] sets, VersionControlServer server, int timeDay)
        {
            // A shelveset is deleted when its creation date is on or before now minus timeDay
            // days. For example, if timeDay is 30 and the current date is the 31st, anything
            // created on or before the 1st is deleted, unless its record still waits for review or
            // for its check-in. Server errors are not caught here, so they end Finder's run.
            foreach (var item in sets)
            {
                // Recomputed for each shelveset, so the cut-off moves forward slightly while the
                // loop runs.
                DateTime selectDay = DateTime.Now.AddDays(-timeDay);
                // A shelveset with no stored record, such as one skipped for lacking a Code
                // Reviewer note, is deleted by age alone.
                if (item.CreationDate <= selectDay && !tfsDB.ShelveInfoes.Any(p => p.Name == item.Name && p.Owner == item.OwnerName && p.CreateTime == item.CreationDate && !p.IsAlreadyCheckin && (!p.IsApproverCheck || p.IsApproved)))
                {
                    server.DeleteShelveset(item);
                }
            }
        }
        #endregion
        #region Save of ShelveSetINFO and CodeReviewInfo
        /// <summary>
        /// 存储数据到SQL Server后，同时添加日志信息。
        /// </summary>
        /// <param name="sets"></param>
        public void SaveShelveSet(Shelveset[] sets)
        {
            // Any exception stops the loop for the remaining shelvesets. Records saved before it
            // stay, and IsExist keeps them from being added again, so a shelveset whose record was
            // saved but whose changes or work items failed is not revisited.
            try
            {
                if (sets.Length != 0)
                {
                    //数组不为0
                    foreach (Shelveset s in sets)
                    {
                        // With an empty table no duplicate can exist, so this shelveset is added
                        // without the IsExist check and its own entity is passed on; continue
                        // skips the save at the end of the loop.
                        if (tfsDB.ShelveInfoes.ToList().Count == 0)
                        {
                            ShelveInfo first = CreateShelveInfo(s);
                            if (first != null)
                            {
                                tfsDB.ShelveInfoes.Add(first);
                                tfsDB.SaveChanges();
                                SaveWorkItemAndChangeset(first, s);
                            }
                            continue;
                        }
                        if (!IsExist(s.Name, s.OwnerName, s.CreationDate))
                        {
                            ShelveInfo shelve = CreateShelveInfo(s);
                            if (shelve != null)
                            {
                                tfsDB.ShelveInfoes.Add(shelve);
                                tfsDB.SaveChanges();
                                // Reads the row back by name, creation time and owner to get the
                                // ShelvesetId that the child rows need.
                                var record = tfsDB.ShelveInfoes.Where(p => p.Name == shelve.Name && p.CreateTime == shelve.CreateTime && p.Owner == shelve.Owner).First();//get shelveset id by database!
                                SaveWorkItemAndChangeset(record, s);
                            }
                        }
                        // Also writes anything else pending in the shared context, even when
                        // nothing was added for this shelveset.
                        tfsDB.SaveChanges();
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                Log.Exception("ArgumentNullException", ex);
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException DbEx)
            {
                // Joins the validation error entries with "!" and appends the inner exception and
                // the message, all in one log line.
                Log.Info("DbEntityValidationException", string.Join("!", DbEx.EntityValidationErrors) + DbEx.InnerException + DbEx.Message);
            }
            catch (Exception ex)
            {
                Log.Exception("SaveShelveSet", ex);
            }

        }
        /// <summary>
        /// Stores one row per pending change and one per linked work item under the record's
        /// ShelvesetId, saving after each row. Both lists always hold at least one entry, so every
        /// stored shelveset gets at least one row of each kind, a placeholder when it has none.
        /// </summary>
        public void SaveWorkItemAndChangeset(ShelveInfo shelveInfo, Shelveset shelveset)
        {
            var cinfos = CreateChangeList(shelveset);
            foreach (var item in cinfos)
            {
                tfsDB.ChangeSetInfoes.Add(new ChangesetInfo()
                {
                    ChangeType = item.ChangeType,
                    FileName = item.FileName,
                    ShelvesetId = shelveInfo.ShelvesetId,
                    LocalOrServerFolder = item.LocalOrServerFolder
                });
                tfsDB.SaveChanges();
            }
            var wsinfos = CreateWorkItemList(shelveset);
            foreach (var item in wsinfos)
            {
                tfsDB.WorkItemInfoes.Add(new WorkItemInfo()
                {
                    ShelvesetId = shelveInfo.ShelvesetId,
                    Title = item.Title,
                    WorkItemId = item.WorkItemId
                });
                tfsDB.SaveChanges();
            }
        }
        /// <summary>
        /// Returns null if the shelveset has no "Code Reviewer" check-in note, so SaveShelveSet
        /// skips it and goes on with the next one.
        /// </summary>
        public ShelveInfo CreateShelveInfo(Shelveset s)
        {
            ShelveInfo shelve = new ShelveInfo();

            // The reviewer comes from the check-in note field named exactly Code Reviewer; if
            // several match, the first is used.
            var note = s.CheckinNote.Values.FirstOrDefault(p => p.Name == "Code Reviewer");
            if (note == null)
            {
                return null;
            }
            string reviewer = note.Value;
            //Code Reviewer
            shelve.Name = s.Name;
            shelve.Owner = s.OwnerName;
            shelve.CreateTime = s.CreationDate;
            shelve.Comment = s.Comment == null ? "Unwrite" : s.Comment;
            shelve.CodeReviewer = reviewer;
            shelve.IsApproved = false;
            shelve.ApplyComment = "Before Code Review";
            shelve.AddToSQLTime = DateTime.Now;
            // A blank or whitespace-only reviewer marks the record as checked; for example, a note
            // value of two spaces gives IsCheck true, while any named reviewer leaves it false.
            if (reviewer.Trim().Length == 0)
            {
                shelve.IsCheck = true;
            }
            else
            {
                shelve.IsCheck = false;
            }
            return shelve;
        }
        public WorkItemInfo[] CreateWorkItemList(Shelveset s)
        {
            // With no linked work items, a single placeholder with id -1 is returned, so the
            // result is never empty.
            int objectCount = s.WorkItemInfo.Count();
            WorkItemInfo[] items;
            if (objectCount == 0)
            {
                //没有relateworkitem的情况
                items = new WorkItemInfo[objectCount + 1];
                items[0] = new WorkItemInfo()
                {
                    Title = "UnTouched",
                    WorkItemId = -1
                };
            }

            else
            {
                items = new WorkItemInfo[objectCount];
                for (int i = 0; i < objectCount; i++)
                {
                    WorkItem current = s.WorkItemInfo[i].WorkItem;
                    items[i] = new WorkItemInfo()
                    {
                        WorkItemId = current.Id,
                        Title = current.Title
                    };
                }
            }

            return items;
        }
        /// <summary>
        /// the changeset about code you modify
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public ChangesetInfo[] CreateChangeList(Shelveset s)
        {
            // Only the first pending set returned is read; an empty result makes First throw,
            // which SaveShelveSet catches and logs, ending that save pass.
            PendingSet[] currentChanges = versionControl.QueryShelvedChanges(s);
            int objCount = currentChanges.First().PendingChanges.Count();
            // No pending changes yields one placeholder named UnChanged with no change type or
            // folder, so an empty shelveset stores a single UnChanged row.
            if (objCount == 0)
            {
                //block內沒有changeset的情況    
                ChangesetInfo[] infos = new ChangesetInfo[objCount + 1];
                infos[0] = new ChangesetInfo()
                {
                    FileName = "UnChanged"
                };
                return infos;
            }
            ChangesetInfo[] items = new ChangesetInfo[objCount];
            for (int i = 0; i < objCount; i++)
            {
                PendingChange current = currentChanges.First().PendingChanges[i];
                items[i] = new ChangesetInfo()
                {
                    FileName = current.FileName,
                    ChangeType = current.ChangeTypeName,
                    LocalOrServerFolder = current.LocalOrServerFolder
                };
            }
            return items;
        }
        /// <summary>
        /// the shevleset is exist，for avioding duplication
        /// </summary>
        /// <param name="name"></param>
        /// <param name="owner"></param>
        /// <param name="createTime"></param>
        /// <returns></returns>
        public bool IsExist(string name, string owner, DateTime createTime)
        {
            // Returns true when at least one record matches all three of name, creation time and
            // owner, and false for an empty table or no match. Only ArgumentNullException is
            // caught; it logs a fixed TF204031 message and returns false.
            bool flag = false;
            try
            {
                if (tfsDB.ShelveInfoes.ToList().Count != 0)
                {
                    //只需要解释一次Name
                    if (tfsDB.ShelveInfoes.Where(p => p.Name == name && p.CreateTime == createTime && p.Owner == owner).ToList().Count != 0)
                    {
                        if (tfsDB.ShelveInfoes.Where(p => p.Name == name && p.CreateTime == createTime && p.Owner == owner).Count() >= 1) //should be math the three condition
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch (ArgumentNullException)
            {
                //抛出TF204031
                Log.Info("CheckinException", "TF204031");

            }
            return flag;
        }
        #endregion


    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Valravia.Task.Team.Entity;
using System.IO;
using System.Net;
using Valravia.Task.Common;
using Valravia.Logger;

namespace Valravia.Task.Team
{
    class NofitierHelper
    {
        TfsAutoNotifyEntities tfsDB = new TfsAutoNotifyEntities();

        public static string website;
        
        public  EmailTemplate Notify(Entity.ShelveInfo s)
        {
            return ReturnEmail(s);
        }
        //Returns a created email by the given shelve.
        public  EmailTemplate ReturnEmail(Entity.ShelveInfo s)
        {
            return CreateEmail(s);
        }
        //Create a email with a given shelve.
        public EmailTemplate CreateEmail(Entity.ShelveInfo s)
        {
            // Defaults to an empty template, so only the unknown-reviewer branch turns it into
            // null.
            EmailTemplate email = new EmailTemplate();
            using (TfsAutoNotifyEntities db = new TfsAutoNotifyEntities())
            {
                string link = "";
                string body = "";
                // If either template file cannot be read, the error is only logged and the empty
                // string stays as the template, so the mail is still built from empty text.
                try { 
                    //Read the .html as a string and save in the variable link and body.
                    link = File.ReadAllText(@"Link.html");
                    body = File.ReadAllText(@"Body.html");
                }
                catch(Exception ex){
                    Log.Info("读取文件错误",ex.Message);
                }
                // Stays empty when the shelf has no linked work items; only the trailing line
                // break is then added.
                string workItems = "";
                //Get the WorkItem List of the shelve,if a shelve has bug ,the WorkItem of the shelve will be saved in the db.
                var workItemList = tfsDB.WorkItemInfoes.Where(p => p.ShelvesetId == s.ShelvesetId).ToList();
                if (workItemList.Count != 0)
                {
                    //chenck if the workitem is a new workitem.
                    if (workItemList[0].WorkItemId == -1)
                    {
                        workItems = WebUtility.HtmlEncode(workItemList[0].Title);
                    }
                    else
                    {
                        int length = workItemList.Count;
                        for (int i = 0; i < length; i++)
                        {
                            var p = workItemList[i];
                            //if not ,then we write the link in the email.
                            string workItemLink = string.Format(link, FinderHelper.pcguid, p.WorkItemId, p.WorkItemId, WebUtility.HtmlEncode(p.Title));
                            // Separators go only between links, so three items give two ",<br />"
                            // joins.
                            if (i == length - 1)
                            {
                                workItems += workItemLink;
                            }
                            else
                            {
                                workItems += workItemLink + ",<br />";
                            }
                        }
                    }
                }
                // Appended in every case, so the body slot always gets at least one line break.
                workItems += "<br />";
                //Get the codereviewer name from the shelve
                var codeReviewer = s.CodeReviewer;
                //Get a codereviewer email according to the codereviewer name.
                var mailTo = QueryMailTo(codeReviewer);
                //if the codereviewer name is invalid.Then if we can't get the codereivewer email.
                if (mailTo == "")
                {
                    Log.Info("Email To", " You Type A Invalid Code Reviewer");
                    // A null result tells the caller to mark the shelf handled without sending the
                    // review mail.
                    email = null;
                    //Query the owner of the shelve
                    //send the exception email  to the owner.
                    var to = tfsDB.EmployeesInfoes.Where(p => s.Owner.Contains(p.Alias)).Select(p => p.Email).FirstOrDefault();
                    //An owner who is not on the staff gets no warning.
                    if (to != null)
                    {
                        SmtpHelper.SendEmail("You Type A Invailid Code Reviewer:" + codeReviewer,
                                      "You Type A Invailid Code Reviewer:" + WebUtility.HtmlEncode(codeReviewer)+"<Br/> You Should Delete The Invalid Shelve And Then Reshelve.Thanks!",
                                     "notifier-admin@example.com", to);
                    }
                  
                }
                else
                {
                   //if the codereviewer email is valid.
                   //Query the englishname of the codereviewer.
                    var codeReviewerEnglish = db.EmployeesInfoes.Where(p => p.Email == mailTo).First().EnglishName;
                    //Create the email body.
                    var newBody = string.Format(body, WebUtility.HtmlEncode(codeReviewerEnglish), WebUtility.HtmlEncode(s.Name), WebUtility.HtmlEncode(s.Owner.TrimStart()), WebUtility.HtmlEncode(codeReviewerEnglish.TrimStart()), workItems.TrimStart(), WebUtility.HtmlEncode(s.Comment.TrimStart()), website, s.ShelvesetId);
                    //Set the email variable.
                    email.Bcc = "notifier-admin@example.com";
                    email.Body = newBody;
                    //Query the owner; one who is not on the staff gets no copy and no reply.
                    var ownerInfo = db.EmployeesInfoes.Where(p => s.Owner.Contains(p.Alias)).FirstOrDefault() ?? new Employee { Email = "" };
                    //Set the email Ccs
                    email.Cc = "review-lead-one@example.com;review-lead-two@example.com;" + ownerInfo.Email;
                    email.CreatedTime = DateTime.Now;
                    email.From = "noreply@mailhost.example";
                    //set the ReplyTo as the owner's Email
                    email.ReplyTo = ownerInfo.Email;
                    email.Subject = "Code Review Request For  " + s.Name;
                    email.To = mailTo;
                }
            }
            return email;
        }

        //According to the passin codereiviewname to query the codereviewer email.
        public string QueryMailTo(string codeReviewer)
        {
            // Returned unchanged when no employee matches.
            string mailTo = "";
            using (TfsAutoNotifyEntities tfsDB = new TfsAutoNotifyEntities())
            {             
               // All staff records are loaded and matched in memory, since IsWho applies trimming
               // and case rules per field.
               var emps = tfsDB.EmployeesInfoes.ToList();            
                //For Each Employee in the db,we check if his englishname ,name,pinyin or alias contain the code reviewer name.
                foreach (var p in emps)
                {
                    // A blank or whitespace-only name matches no one, so the result stays empty.
                    if (codeReviewer.Trim().Length != 0)
                    {
                        //if one of the property equals the codereviewer name,then we regards him as the codereviewer and then get his email.
                        if (IsWho(p, codeReviewer))
                        {
                            // The loop does not stop at a match, so when several employees match,
                            // the last one in the list wins.
                            mailTo = p.Email;
                        }
                    }                        
                }
            }
            return mailTo;
        }
        //check if one of the property equals the codereviewer name
        public bool IsWho(Entity.Employee p,string codeReviewers)
        {
            bool flag = false;
            string codeReview = codeReviewers.Trim();
            // Case-sensitive, because Name is compared without case folding.
            if (p.Name.Trim().Contains(codeReview))
            {
                flag = true; 
            }
            if (p.EnglishName.Trim().Equals(codeReview, StringComparison.OrdinalIgnoreCase))
            {
                flag = true;
            }

            if (p.Pinyin.Trim().ToLower().Contains(codeReview.ToLower()))
            {
                flag = true;
            }

            if (p.Alias.Trim().ToUpper().Contains(codeReview.ToUpper()))
            {
                flag = true;
            }
            return flag;
        }       
    }
}

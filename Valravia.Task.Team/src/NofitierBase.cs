/*
 * Turns one stored shelveset record into a review-request email. ReturnEmail calls CreateEmail,
 * which reads link and body templates from text files, expands the record's work-item text into
 * links, and resolves the reviewer's address through QueryMailTo, which tests every employee row
 * with IsWho. ReturnEmail then returns null whenever that address was not found. Each lookup opens
 * its own TeamInfoEntities context and disposes it when done.
 */
namespace Valravia.Task.Team
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Valravia.Task.Team.Entity;
    using Valravia.Task.Common.Entity;

    /// <summary>
    /// 通知项目的基类
    /// </summary>
    internal class NofitierBase
    {
        //创建db
        private static Tfs_AutoNotifyEntities tfsDB = new Tfs_AutoNotifyEntities();


        /// <summary>
        /// 对单个shelveset进行通知
        /// </summary>
        /// <param name="s"></param>
        public static Email Notify(ShelveInfo s)
        {

            // Delegates entirely to ReturnEmail, so a caller gets the built email whenever a
            // recipient was resolved and null otherwise.
            return ReturnEmail(s);
        }

        public  static Email ReturnEmail(ShelveInfo s)
        {

            Email email = CreateEmail(s);

            

            Email newEmail = new Email(); 

            // To is only assigned after a reviewer's address is found, so an email without one is
            // not returned.
            if (email.To == null)
            {

                newEmail = null;
            }
            else
            {
                newEmail = email;
            }
            return newEmail;

 

        }

        /// <summary>
        /// 创建邮件
        /// </summary>
        /// <param name="s"></param>
        public static Email CreateEmail(ShelveInfo s)
        {
           
            Email email = new Email();
              // This context is disposed when the block ends; QueryMailTo opens and disposes a
              // separate one for its own scan.
              using (TeamInfoEntities db = new TeamInfoEntities())
              {
                  string link = "";
                  string body = "";
                  // If either file cannot be read, its template stays empty, so every link or body
                  // formatted from it comes out as an empty string.
                  try
                  {
                      //文本文件写入超链接
                      link = File.ReadAllText("Link.txt");

                      //文本文件写入邮件的内容
                      body = File.ReadAllText("Body.txt");

                  }
                  catch (Exception)
                  { }

                  string workItems = "";
                  // "UnTouched" is the marker CreateShelveInfo stores when a shelveset has no work
                  // items, and it is passed into the body as plain text.
                  if (s.WorkItem.Equals("UnTouched"))
                  {
                      workItems = s.WorkItem;
                  }
                  else
                  {
                      // Example: "12,Fix login;15,Add test;" gives two entries, because
                      // RemoveEmptyEntries drops the empty piece after the trailing semicolon. The
                      // result is link(12) + ",<br />" + link(15).
                      string[] workItemList = s.WorkItem.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                      for (int i = 0; i < workItemList.Length; i++)
                      {
                          string[] workItemAtt = workItemList[i].Split(new char[] { ',' }, 2);
                          // The link template gets the id twice and the title once; only the first
                          // comma separates them, so a title keeps its own commas.
                          string oneLink = String.Format(link, workItemAtt[0], workItemAtt[0], workItemAtt[1]);

                          if (i == workItemList.Length - 1)
                          {
                              workItems += oneLink;
                          }
                          else
                          {
                              workItems += oneLink + ",<br />";
                          }
                      }
                  }

                  // A blank reviewer marks the email as sent. QueryMailTo also returns "" for a
                  // blank name, so To stays unset and ReturnEmail discards this email.
                  if (s.CodeReviewer.Trim().Length == 0)
                {
                    email.IsSent = true; 
                }
                else
                {
                    email.IsSent = false;
                }

                //查询通知对象
                
                string mailTo = QueryMailTo(s.CodeReviewer);
                if (mailTo == "")
                { 
                }
                else
                {
                    // mailTo was copied from an EmployeesInfoes row's Email, so this looks that
                    // row up again to get its English name for the greeting and the body.
                    string englishName = db.EmployeesInfoes.First(p => p.Email == mailTo).EnglishName;

                    // Body placeholders: {0} and {3} are the reviewer's English name, {1} the
                    // shelveset name, {2} the owner, {4} the work-item links and {5} the comment.
                    string emailBody = String.Format(body, englishName, s.Name, s.Owner.TrimStart(), englishName.TrimStart(), workItems.TrimStart(), s.Comment.TrimStart());

                    email.Bcc = "review-archive@mail.example";
                    email.Body = emailBody;
                    //通过程序存储调用代码
                    // An owner who is not on the staff gets no copy and no reply.
                    var p = db.EmployeesInfoes.FirstOrDefault(p1 => s.Owner.Contains(p1.Ad4Account)) ?? new EmployeesInfo();
                    email.Cc = "lead.one@mail.example;lead.two@mail.example;"+p.Email;
                    email.CreatedTime = DateTime.Now;
                    email.From = @"noreply@tfs-server.example";
                    email.ReplyTo = p.Email;
                    email.Subject = "Code Review Request For  " + s.Name;

                    email.To = mailTo;


                }
               
            }
            return email;
        }


        /// <summary>
        /// 查询通知人
        /// </summary>
        /// <param name="codeReviewer"></param>
        /// <returns></returns>
        public static string QueryMailTo(string codeReviewer)
        {
            // Every employee is tested and mailTo is overwritten on each match, so when several
            // rows match, the last one in list order wins. A blank reviewer never matches and
            // yields "".
            string mailTo = "";
            using (TeamInfoEntities db = new TeamInfoEntities())
            {
                List<EmployeesInfo> employeeInfos = db.EmployeesInfoes.ToList();
                foreach (EmployeesInfo p in employeeInfos)
                {

                    //防止为空
                    if (codeReviewer.Trim().Length != 0)
                    {
                        if (IsWho(p, codeReviewer))
                        {
                            mailTo = p.Email;
                        }
                    }
                }
            }
            return mailTo;
        }


        /// <summary>
        /// 判断是否是同一个人
        /// </summary>
        /// <param name="p"></param>
        /// <param name="codeReviewers"></param>
        /// <returns></returns>
        public static bool IsWho(EmployeesInfo p, string codeReviewers)
        {
            // A row matches if any one of four tests holds. Name must contain the trimmed reviewer
            // text case-sensitively, while EnglishName must equal it ignoring case. PinYin and
            // Ad4Account only need to contain it, ignoring case. Example: "li" matches an account
            // "DOMAIN\LILY", because both are uppercased before Contains.
            bool inIsWho = false;
            string codeReview = codeReviewers.Trim();
            if (p.Name.Trim().Contains(codeReview))
            {
                inIsWho = true;
            }
            if (p.EnglishName.Trim().Equals(codeReview, StringComparison.OrdinalIgnoreCase))
            {
                inIsWho = true;
            }
            if (p.PinYin.Trim().ToLower().Contains(codeReview.ToLower()))
            {
                inIsWho = true;
            }
            if (p.Ad4Account.Trim().ToUpper().Contains(codeReview.ToUpper()))
            {
                inIsWho = true;
            }
            return inIsWho;
        }

    }
}

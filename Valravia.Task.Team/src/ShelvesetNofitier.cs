using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Valravia.Task.Scheduler;
using Valravia.Logger;
using Valravia.Task.Team.Entity;
using System.Net.Mail;
using Valravia.Task.Common;
using Microsoft.TeamFoundation.VersionControl.Client;

namespace Valravia.Task.Team
{
    /// <summary>
    /// Sends one review mail per unchecked shelf and marks each shelf checked, whether or not a
    /// mail went out.
    /// </summary>
    public class ShelvesetNofitier : Task.Scheduler.Task
    {
        protected override void Execute()
        {
            try
            {
                TfsAutoNotifyEntities tfsDB = new TfsAutoNotifyEntities();
                //read the the configuration in TaskConfiguration.
               // Must be set before the helper builds any mail, because the body template reads
               // this static field.
               NofitierHelper.website = this.Bag.Website;

                //query out the unsend Shelves.
                ShelveInfo[] sets = null;
                if (tfsDB.ShelveInfoes.Where(p => p.IsCheck == false).Count() != 0)
                {
                    // Stays null when there are no unchecked shelves, and the loop below is then
                    // skipped.
                    sets = tfsDB.ShelveInfoes.Where(p => p.IsCheck == false).ToArray();
                }
                //Check if there are some shelves to send.
                if (sets != null)
                {
                     NofitierHelper nh = new  NofitierHelper();
                    //For each shelve send the email.
                     foreach (var item in sets)
                     {
                         //Get the create email
                         EmailTemplate email = nh.Notify(item);
                         if (email != null)
                         {
                             //Send the email  .
                             SmtpHelper.SendEmail(
                              email.Subject,
                              email.Body,
                              email.From,
                              SplitStr(';',email.To).ToArray(),
                              SplitStr(';', email.Cc).ToArray(),
                              SplitStr(';', email.Bcc).ToArray(),
                              SplitStr(';',email.ReplyTo).ToArray(),
                             MailPriority.Normal);
                             //Set the shelve with the isCheck=true.
                             var s = tfsDB.ShelveInfoes.Where(p => p.Name == item.Name && p.Owner == item.Owner && p.CreateTime == item.CreateTime).First();
                             s.IsCheck = true;
                             // Replaces the typed reviewer text with the matched person's English
                             // name. Because email.To is compared as a whole, this finds the
                             // record only while To holds a single address.
                             s.CodeReviewer = tfsDB.EmployeesInfoes.Where(p => p.Email == email.To).First().EnglishName;
                             //Save change to the db.
                             tfsDB.SaveChanges();
                         }
                         else
                         {
                             //If the email is invalid,set the isCheck  as true.
                             var s = tfsDB.ShelveInfoes.Where(p => p.Name == item.Name && p.Owner == item.Owner && p.CreateTime == item.CreateTime).First();
                             s.IsCheck = true;
                             tfsDB.SaveChanges();
                         }
                     }
                }
            }
            catch (Exception ex)
            {
                // Because the catch is outside the loop, one failing shelf stops the rest of the
                // run; the remaining shelves stay unchecked and are picked up on the next run.
                Log.Exception(this.Name, ex);
            }
        }

        /// <summary>
        /// Returns null for null input. Empty pieces are kept, so "a;b;" gives "a", "b" and "".
        /// </summary>
        public static List<string> SplitStr(char separator,string str)
        {
            List<string> pieces = new List<string>();
            if (str==null)
            {
                pieces = null;
            }
            else
            {
                var strs = str.Split( separator);
                foreach (var p in strs)
                {
                    if (p!=null)
                    {
                        pieces.Add(p);
                    }                
                }
            }
            return pieces;
        }
    }
}

using System;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Valravia.Task.Common.Entity;
using Valravia.Task.Team;
using Valravia.Task.Team.Entity;
using Xunit;

namespace Valravia.Tests
{
    public class TeamTests : DatabaseTest
    {
        /// <summary>
        /// The finder should store this id from the collection root as the PCGuid constant.
        /// </summary>
        private const string InstanceId = "6f0c7a3e-2b1d-4c55-9a8e-0d4c2f1b7e11";

        [Fact]
        public void Finder_RecordsANewShelvesetOnceWithItsChangesAndWorkItems()
        {
            WriteCollection(
                Shelveset("Fix login", 1, "Bob", "<workitem id='42' title='Login fails' /><workitem id='43' title='Logout fails' /><change file='Login.cs' type='edit' folder='$/Valravia/src' />"),
                Shelveset("Bare", 2, "Bob", ""));

            Execute(Finder());
            // The second run must add no rows: a shelf already recorded is not recorded again.
            Execute(Finder());

            using (var db = new TfsAutoNotifyEntities())
            {
                Assert.Equal(2, db.ShelveInfoes.Count());
                var fix = db.ShelveInfoes.Single(p => p.Name == "Fix login");
                Assert.Equal(@"CORP\alice", fix.Owner);
                Assert.Equal("Bob", fix.CodeReviewer);
                Assert.False(fix.IsCheck);
                var change = db.ChangeSetInfoes.Single(p => p.ShelvesetId == fix.ShelvesetId);
                Assert.Equal(new[] { "Login.cs", "edit", "$/Valravia/src" }, new[] { change.FileName, change.ChangeType, change.LocalOrServerFolder });
                Assert.Equal(new[] { 42, 43 }, db.WorkItemInfoes.Where(p => p.ShelvesetId == fix.ShelvesetId).OrderBy(p => p.WorkItemId).Select(p => p.WorkItemId));
                var bare = db.ShelveInfoes.Single(p => p.Name == "Bare");
                // A shelf with no changes gets one placeholder change named "UnChanged".
                Assert.Equal("UnChanged", db.ChangeSetInfoes.Single(p => p.ShelvesetId == bare.ShelvesetId).FileName);
                // A shelf with no work items gets one placeholder row with WorkItemId -1.
                Assert.Equal(-1, db.WorkItemInfoes.Single(p => p.ShelvesetId == bare.ShelvesetId).WorkItemId);
                Assert.Equal(InstanceId, db.Constants.Single(p => p.Name == "PCGuid").Value);
            }
        }

        [Fact]
        public void Finder_DeletesShelvesetsOlderThan30DaysFromTheServer()
        {
            // 31 and 40 days are past the 30-day limit, and 29 is not.
            WriteCollection(Shelveset("Old work", 31, "Bob", ""), Shelveset("Old waiting", 40, "Bob", ""), Shelveset("New work", 29, "Bob", ""));

            // Recorded, but still waiting for review: none is deleted.
            Execute(Finder());
            using (var db = new TfsAutoNotifyEntities())
            {
                Assert.Equal(3, db.ShelveInfoes.Count());
                // Only "Old work" is marked reviewed. "Old waiting" is older but unreviewed, so it
                // stays on the server.
                db.ShelveInfoes.Single(p => p.Name == "Old work").IsApproverCheck = true;
                db.SaveChanges();
            }
            Execute(Finder());

            // The remaining elements keep their document order.
            Assert.Equal(new[] { "Old waiting", "New work" }, XDocument.Load("collection.xml").Root.Elements("shelveset").Select(p => (string)p.Attribute("name")));
        }

        [Fact]
        public void Finder_ChecksInAnApprovedShelvesetAndMailsTheApplicant()
        {
            // The owner of the first is not on the staff: no mail tells her.
            WriteCollection(Shelveset("Carol work", 2, "Bob", "").Replace(@"CORP\alice", @"CORP\carol"), Shelveset("Fix login", 1, "Bob", ""));
            Execute(Finder());
            using (var db = new TfsAutoNotifyEntities())
            {
                foreach (var shelveset in db.ShelveInfoes)
                {
                    // Both shelves are approved and ask for feedback. Only the owner who is on the
                    // staff can get a mail.
                    shelveset.IsApproved = true;
                    shelveset.IsNeedFeedBackToAapplicant = true;
                }
                db.SaveChanges();
            }

            Execute(Finder());

            // Both shelves are checked in, and "Fix login" comes second in the file, so its
            // checkin is the last one.
            var checkin = XDocument.Load("collection.xml").Root.Elements("checkin").Last();
            Assert.Equal(new[] { "Fix login", @"CORP\alice" }, new[] { (string)checkin.Attribute("name"), (string)checkin.Attribute("owner") });
            using (var db = new TfsAutoNotifyEntities())
            {
                Assert.True(db.ShelveInfoes.All(p => p.IsAlreadyCheckin && p.IsAlreadyFeedBackToAapplicant));
            }
            using (var db = new EmailContext())
            {
                var mail = db.Emails.Single();
                // The mail comes from the reviewer and goes to the applicant, both looked up among
                // the staff.
                Assert.Equal(new[] { "bob@example.com", "alice@example.com" }, new[] { mail.From, mail.To });
                Assert.Equal("Your Shelve YesPass", mail.Subject);
            }
        }

        [Fact]
        public void Finder_DoesNotRecordAShelvesetWithoutACodeReviewerNote()
        {
            // A shelf without a 'Code Reviewer' note is skipped, while the other is still
            // recorded.
            WriteCollection(Shelveset("No reviewer", 1, null, ""), Shelveset("Fix login", 2, "Bob", ""));

            Execute(Finder());

            using (var db = new TfsAutoNotifyEntities())
            {
                Assert.Equal(new[] { "Fix login" }, db.ShelveInfoes.Select(p => p.Name));
            }
        }

        [Fact]
        public void Notifier_MailsTheReviewerOfANewShelveset()
        {
            // The owner of the first is not on the staff: the reviewer is mailed all the same.
            AddShelveset("Carol's work", "bob", owner: @"CORP\carol");
            var shelveset = AddShelveset("Fix login", "bob");
            using (var db = new TfsAutoNotifyEntities())
            {
                db.WorkItemInfoes.Add(new WorkItemInfo { ShelvesetId = shelveset.ShelvesetId, WorkItemId = 42, Title = "Login fails" });
                db.SaveChanges();
            }

            Execute(Notifier());

            using (var db = new EmailContext())
            {
                // Carol is not on the staff, so her mail has an empty ReplyTo.
                Assert.Equal("", db.Emails.Single(p => p.Subject.EndsWith("Carol's work")).ReplyTo);
                var mail = db.Emails.Single(p => p.Subject.EndsWith("Fix login"));
                Assert.Equal("bob@example.com", mail.To);
                Assert.Contains("alice@example.com", mail.Cc.Split(';'));
                Assert.Equal("alice@example.com", mail.ReplyTo);
                // The details link is built from the Website in the bag followed by the shelf's
                // id.
                foreach (var text in new[] { "Dear Bob", "Fix login", @"CORP\alice", "id=42\">42: Login fails</a>", "http://site.test/Check/Details/" + shelveset.ShelvesetId })
                {
                    Assert.Contains(text, mail.Body);
                }
            }
            using (var db = new TfsAutoNotifyEntities())
            {
                Assert.True(db.ShelveInfoes.Single(p => p.Name == "Carol's work").IsCheck);
                var notified = db.ShelveInfoes.Single(p => p.Name == "Fix login");
                Assert.True(notified.IsCheck);
                Assert.Equal("Bob", notified.CodeReviewer);
            }
        }

        [Fact]
        public void Notifier_WarnsTheOwnerOfAnUnknownReviewer()
        {
            // An owner who is not on the staff gets no warning.
            AddShelveset("Carol's work", "nobody", owner: @"CORP\carol");
            AddShelveset("Fix login", "nobody");

            Execute(Notifier());

            using (var db = new EmailContext())
            {
                var mail = db.Emails.Single();
                Assert.Equal("alice@example.com", mail.To);
                Assert.Equal("You Type A Invailid Code Reviewer:nobody", mail.Subject);
            }
            using (var db = new TfsAutoNotifyEntities())
            {
                // Shelves whose warning could not be mailed are still marked checked.
                Assert.True(db.ShelveInfoes.All(p => p.IsCheck));
            }
        }

        private static string Shelveset(string name, int daysOld, string reviewer, string children)
        {
            // With no reviewer, no note is written, which gives a shelf without a code reviewer.
            var note = reviewer == null ? "" : "<note name='Code Reviewer' value='" + reviewer + "' />";
            // {1:s} writes a sortable ISO date that the stub's DateTime cast of the created
            // attribute can read.
            return string.Format(@"<shelveset name='{0}' owner='CORP\alice' created='{1:s}' comment='Please review'>{2}{3}</shelveset>", name, DateTime.Now.AddDays(-daysOld), note, children);
        }

        private static void WriteCollection(params string[] shelvesets)
        {
            File.WriteAllText("collection.xml", "<collection instanceId='" + InstanceId + "'>" + string.Concat(shelvesets) + "</collection>");
        }

        private static ShelvesetFinder Finder()
        {
            dynamic bag = new ExpandoObject();
            // An absolute file: URI. The stub opens the file at its local path.
            bag.TFSServer = new Uri(Path.GetFullPath("collection.xml")).AbsoluteUri;
            return new ShelvesetFinder { Name = "ShelvesetFinder", Bag = bag };
        }

        private static ShelvesetNofitier Notifier()
        {
            dynamic bag = new ExpandoObject();
            // The notifier puts this into NofitierHelper.website for the mail's details link.
            bag.Website = "http://site.test";
            return new ShelvesetNofitier { Name = "ShelvesetNofitier", Bag = bag };
        }
    }
}

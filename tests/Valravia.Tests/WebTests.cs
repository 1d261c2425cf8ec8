using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Valravia.Task.Team.Entity;
using Valravia.Task.TFSWeb.Controllers;
using Xunit;

namespace Valravia.Tests
{
    public class WebTests : DatabaseTest
    {
        [Fact]
        public void Check_ListsPickTheSignedInUsersShelvesetsByReviewState()
        {
            AddShelveset("Waiting", "Bob");
            AddShelveset("Reviewed", "Bob", true);
            AddShelveset("For Alice", "Alice");

            Assert.Equal(new[] { "Waiting" }, Names(SignedIn("bob").Index()));
            Assert.Equal(new[] { "Reviewed" }, Names(SignedIn("bob").ICheckHistory()));
            // The lowercase name and the domain-qualified name must still resolve to the users
            // given to AddShelveset as "Bob" and "Alice".
            Assert.Equal(new[] { "Waiting", "For Alice" }, Names(SignedIn(@"CORP\alice").IShelve()));
            Assert.Equal(new[] { "Reviewed" }, Names(SignedIn(@"CORP\alice").IShelveHistory()));
            // Bob sees nothing here, so this list must not include shelvesets he only has to
            // review.
            Assert.Empty(Names(SignedIn("bob").IShelve()));
        }

        [Fact]
        public void Check_DetailsHandsOverChangesWorkItemsAndPCGuid()
        {
            var id = AddShelveset("Fix login", "Bob").ShelvesetId;
            using (var db = new TfsAutoNotifyEntities())
            {
                db.ChangeSetInfoes.Add(new ChangesetInfo { ShelvesetId = id, FileName = "Login.cs" });
                db.ChangeSetInfoes.Add(new ChangesetInfo { ShelvesetId = id, FileName = "Logout.cs" });
                // This row belongs to the next shelveset id and must not show up among this
                // shelveset's changes.
                db.ChangeSetInfoes.Add(new ChangesetInfo { ShelvesetId = id + 1, FileName = "Other.cs" });
                db.WorkItemInfoes.Add(new WorkItemInfo { ShelvesetId = id, WorkItemId = 42, Title = "Login fails" });
                db.Constants.Add(new Constant("PCGuid", "6f0c7a3e-2b1d-4c55-9a8e-0d4c2f1b7e11"));
                db.SaveChanges();
            }

            var result = (ViewResult)SignedIn("bob").Details(id);

            Assert.Equal("Fix login", ((ShelveInfo)result.Model).Name);
            Assert.Equal(new[] { "Login.cs", "Logout.cs" }, ((List<ChangesetInfo>)result.ViewBag.Changes).Select(p => p.FileName));
            Assert.Equal(42, ((List<WorkItemInfo>)result.ViewBag.Items).Single().WorkItemId);
            // "change" and "item" are counts of the filtered rows: 2 files and 1 work item.
            Assert.Equal(new object[] { 2, 1, "6f0c7a3e-2b1d-4c55-9a8e-0d4c2f1b7e11" }, new[] { result.ViewData["change"], result.ViewData["item"], result.ViewData["PCGuid"] });
        }

        [Fact]
        public void Check_ApprovePostApprovesOrRejectsAndMarksTheReviewDone()
        {
            var approved = AddShelveset("Good", "Bob").ShelvesetId;
            var rejected = AddShelveset("Bad", "Bob").ShelvesetId;
            var alices = AddShelveset("Alice's to review", "Alice").ShelvesetId;

            Approve(approved, "1", "Looks good");
            Approve(rejected, "0", "Needs tests");
            var form = new FormCollection { { "Approve", "1" } };
            // Bob posting an approval for Alice's shelveset gets 403, and the shelveset stays
            // unchecked.
            Assert.Equal(403, ((HttpStatusCodeResult)SignedIn("bob", form).Approve(alices, form)).StatusCode);

            using (var db = new TfsAutoNotifyEntities())
            {
                var good = db.ShelveInfoes.Find(approved);
                // IsAlreadyCheckin stays false even though the form posted "true".
                Assert.True(good.IsApproved && good.IsApproverCheck && good.IsNeedFeedBackToAapplicant && !good.IsAlreadyCheckin);
                Assert.Equal("Looks good", good.ApplyComment);
                var bad = db.ShelveInfoes.Find(rejected);
                Assert.True(!bad.IsApproved && bad.IsApproverCheck);
                Assert.Equal("Needs tests", bad.ApplyComment);
                Assert.False(db.ShelveInfoes.Find(alices).IsApproverCheck);
            }
        }

        [Fact]
        public void Help_ListsTheStaffByName()
        {
            using (var db = new TfsAutoNotifyEntities())
            {
                db.EmployeesInfoes.Add(new Employee { Alias = "carol", Name = "Carol", EnglishName = "Carol", Pinyin = "carol", Email = "carol@example.com" });
                db.SaveChanges();
            }

            var model = (IEnumerable<Employee>)((ViewResult)new HelpController().Index()).Model;

            // The expected order is by Name, which puts Carol ahead of the two names this test
            // does not add.
            Assert.Equal(new[] { "Carol", "爱丽丝", "鲍勃" }, model.Select(p => p.Name));
        }

        private static void Approve(int id, string approve, string comment)
        {
            // IsAlreadyCheckin is not on the form, and is not taken from it.
            var form = new FormCollection { { "Approve", approve }, { "ApplyComment", comment }, { "IsNeedFeedBackToAapplicant", "true" }, { "IsAlreadyCheckin", "true" } };
            var result = (RedirectToRouteResult)SignedIn("bob", form).Approve(id, form);
            // A successful approval redirects to the Index action.
            Assert.Equal("Index", result.RouteValues["action"]);
        }

        private static IEnumerable<string> Names(ActionResult result)
        {
            return ((IEnumerable<ShelveInfo>)((ViewResult)result).Model).Select(p => p.Name);
        }

        /// <summary>
        /// A controller whose request comes from a signed-in user, with a posted form.
        /// </summary>
        private static CheckController SignedIn(string user, FormCollection form = null)
        {
            var controller = new CheckController();
            form = form ?? new FormCollection();
            // Empty route data is enough because the actions are called directly, not routed.
            controller.ControllerContext = new ControllerContext(new Context(user, form), new RouteData(), controller);
            // Model binding reads from the value provider, so the same form is also exposed here,
            // besides Request.Form.
            controller.ValueProvider = form.ToValueProvider();
            return controller;
        }

        private class Context : HttpContextBase
        {
            private readonly IPrincipal user;
            private readonly HttpRequestBase request;

            public Context(string user, NameValueCollection form)
            {
                this.user = new GenericPrincipal(new GenericIdentity(user), new string[0]);
                request = new Request(form);
            }

            public override IPrincipal User
            {
                get { return user; }
                // The setter is ignored, so the principal given to the constructor cannot be
                // replaced.
                set { }
            }

            public override HttpRequestBase Request
            {
                get { return request; }
            }
        }

        private class Request : HttpRequestBase
        {
            private readonly NameValueCollection form;

            public Request(NameValueCollection form)
            {
                this.form = form;
            }

            public override NameValueCollection Form
            {
                get { return form; }
            }
        }
    }
}

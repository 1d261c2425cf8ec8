/*
 * Serves web pages for reviewing shelvesets, all of which require a signed-in user. Each action
 * first resolves the signed-in user to an Employee row through ReturnWorker, then uses that row to
 * filter ShelveInfoes. It filters by reviewer English name (Index, ICheckHistory) or by owner
 * alias (IShelve, IShelveHistory). The POST Approve sets IsApproverCheck, which moves a shelveset
 * from the pending lists to the history lists. One context per controller instance is shared by
 * all actions and released in Dispose.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Valravia.Task.Team.Entity;

namespace Valravia.Task.TFSWeb.Controllers
{
    [Authorize]
    public class CheckController : Controller
    {
        /// <summary>
        /// Created with the controller and disposed in Dispose, so queries and SaveChanges within
        /// one request use the same tracked entities.
        /// </summary>
        TfsAutoNotifyEntities TfsDB = new TfsAutoNotifyEntities();

        //
        // GET: /Check/

        public ActionResult Index()
        {
            var worker = ReturnWorker();
            // Pending review: the worker is the reviewer and IsApproverCheck is still false;
            // ICheckHistory below is the same filter with the flag set.
            var data = TfsDB.ShelveInfoes.Where(p => p.CodeReviewer == worker.EnglishName && !p.IsApproverCheck).ToList();
            return View(data);
        }
        public ActionResult ICheckHistory()
        {
            var worker = ReturnWorker();
            var data = TfsDB.ShelveInfoes.Where(p => p.CodeReviewer == worker.EnglishName && p.IsApproverCheck).ToList();
            return View(data);
        }


        public ActionResult IShelve()
        {
            var worker = ReturnWorker();
            // Owner is matched by substring, so an Owner value holding several names lists the
            // shelveset for each alias it contains.
            var data = TfsDB.ShelveInfoes.Where(p => p.Owner.Contains(worker.Alias) && !p.IsApproverCheck).ToList();
            return View(data);
        }
        public ActionResult IShelveHistory()
        {
            var worker = ReturnWorker();
            var data = TfsDB.ShelveInfoes.Where(p => p.Owner.Contains(worker.Alias) && p.IsApproverCheck).ToList();
            return View(data);
        }
        //
        // GET: /Check/Details/5

        public ActionResult Details(int id)
        {
            var changes=TfsDB.ChangeSetInfoes.Where(p=>p.ShelvesetId==id).ToList();
            ViewBag.Changes = changes;
            var workitems = TfsDB.WorkItemInfoes.Where(p => p.ShelvesetId == id).ToList();
            ViewBag.Items = workitems;
            ViewData["change"] = changes.Count;
            ViewData["item"] = workitems.Count;
            // First throws if no Constants row is named "PCGuid", so this page fails without that
            // row.
            ViewData["PCGuid"] = TfsDB.Constants.First(p => p.Name == "PCGuid").Value;
            // Find returns null for an unknown id, and the view then gets a null model.
            var data= TfsDB.ShelveInfoes.Find(id);
            return View(data);
        }

        //
        // GET: /Check/Create

        public ActionResult Create()
        {
            return View();
        }

        //
        // POST: /Check/Create

        [HttpPost]
        public ActionResult Create(FormCollection collection)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        //
        // GET: /Check/Edit/5

        public ActionResult Edit(int id)
        {
            return View();
        }

        //
        // POST: /Check/Edit/5

        [HttpPost]
        public ActionResult Edit(int id, FormCollection collection)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        //
        // GET: /Check/Delete/5

        public ActionResult Delete(int id)
        {
            return View();
        }

        //
        // POST: /Check/Delete/5

        [HttpPost]
        public ActionResult Delete(int id, FormCollection collection)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        public ActionResult Approve(int id)
        {
            var data = TfsDB.ShelveInfoes.Find(id);
            return View(data);
        }

        [HttpPost]
        public ActionResult Approve(int id, FormCollection collection)
        {
            try
            {
                var shelve = TfsDB.ShelveInfoes.Find(id);
                // Only the shelveset's reviewer may approve or reject it.
                if (shelve.CodeReviewer != ReturnWorker().EnglishName)
                {
                    // Checked before any form binding, so a non-reviewer changes nothing.
                    return new HttpStatusCodeResult(403);
                }
                // Only the form's own fields are taken from the request.
                if (TryUpdateModel(shelve, new[] { "ApplyComment", "IsNeedFeedBackToAapplicant" }))
                {
                    string value = Request.Form["Approve"];
                    // Only "1" approves; any other value rejects.
                    if (value.Equals("1"))
                    {
                        shelve.IsApproved = true;
                    }
                    else
                    {
                        shelve.IsApproved = false;
                    }
                    // Setting this removes the shelveset from Index and IShelve and shows it in
                    // the two history lists.
                    shelve.IsApproverCheck = true;
                    shelve.ApplyComment = Request.Form["ApplyComment"];

                    TfsDB.SaveChanges();

                    return RedirectToAction("Index");
                }
                return RedirectToAction("Index");
            }
            catch
            {
                // Any exception, including the store failing in SaveChanges, renders the view with
                // no model.
                return View();
            }
        }

        public Valravia.Task.Team.Entity.Employee ReturnWorker()
        {
            string name = User.Identity.Name.ToLower();
            // Matches case-insensitively on English name, name, pinyin or email, or when the login
            // contains the alias: login "corp\abc" matches alias "abc". First takes the first
            // match and throws if none match.
            return TfsDB.EmployeesInfoes.First(p => p.EnglishName.ToLower().Equals(name) || name.Contains(p.Alias.ToLower()) || p.Name.ToLower().Equals(name.ToLower()) || p.Pinyin.ToLower().Equals(name.ToLower()) || p.Email.ToLower().Equals(name.ToLower()));
        }

        /// <summary>
        /// Disposes the database context with the controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TfsDB.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

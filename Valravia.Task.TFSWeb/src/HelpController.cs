/*
 * Lists every employee ordered by name, using a context opened and disposed within the request.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Valravia.Task.Team.Entity;

namespace Valravia.Task.TFSWeb.Controllers
{
    public class HelpController:Controller
    {
        public ActionResult Index()
        {
            using (TfsAutoNotifyEntities TfsDB = new TfsAutoNotifyEntities())
            {
                // ToList runs the query before the using block disposes the context.
                var data = TfsDB.EmployeesInfoes.OrderBy(p => p.Name).ToList();
                return View(data);      
            }
        }
    }
}

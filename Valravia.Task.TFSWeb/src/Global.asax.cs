using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Valravia.Task.TFSWeb
{
    /// <summary>
    /// The review web site; its default page is Check/Index.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Check", action = "Index", id = UrlParameter.Optional });
        }
    }
}

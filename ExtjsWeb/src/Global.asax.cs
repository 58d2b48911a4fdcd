using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace ExtjsWeb
{
    // Note: For instructions on enabling IIS6 or IIS7 classic mode, 
    // visit http://go.microsoft.com/?LinkId=9394801

    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd handler resources skip MVC routing so they reach their own
            // handlers.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // With these defaults an empty path resolves to Home/Index with an empty id.
            routes.MapRoute(
                "Default",                                              // Route name
                "{controller}/{action}/{id}",                           // URL with parameters
                new { controller = "Home", action = "Index", id = "" }  // Parameter defaults
            );

        }

        protected void Application_Start()
        {
            // Routes must be registered once at startup, before any request is routed.
            RegisterRoutes(RouteTable.Routes);
        }
    }
}

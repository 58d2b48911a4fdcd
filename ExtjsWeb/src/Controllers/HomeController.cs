/*
 * Serves the home and about views, passing a welcome message to the home view.
 */
using System.Web.Mvc;

namespace ExtjsWeb.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewData["Message"] = "Welcome to ASP.NET MVC!";

            return View();
        }

        public ActionResult About()
        {
            return View();
        }
    }
}

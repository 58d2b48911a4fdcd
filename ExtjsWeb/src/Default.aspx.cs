using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;

namespace ExtjsWeb
{
    /// <summary>
    /// Very simple demo. We simply keep original url, and rewrite url to MVC application.
    /// So that we can have a nice deep-link to many different view or action in MVC..
    /// </summary>
    public partial class _Default : System.Web.UI.Page
    {
        public void Page_Load(object sender, EventArgs e)
        {
            //Rewrite URL
            string path = Request.Path;
            // MVC routes on the rewritten path, so the request is pointed at the application root
            // and the default route picks the controller.
            HttpContext.Current.RewritePath(Request.ApplicationPath, false);

            IHttpHandler httpHandler = new MvcHttpHandler();
            // The MVC handler runs inside this page's request, writing its output to the same
            // response.
            httpHandler.ProcessRequest(HttpContext.Current);

            //Reset Url.
            HttpContext.Current.RewritePath(path, false);
        }
    }
}

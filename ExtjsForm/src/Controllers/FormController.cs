using System.Web.Mvc;

namespace ExtjsForm.Controllers
{
    /// <summary>
    /// Serves the script that the factory's generator makes for the schema.
    /// </summary>
    public class FormController : Controller
    {
        protected IGeneratorFactory factory;

        public ActionResult Generate(string schemaName, string formType)
        {
            return Content(factory.GetGenerator(formType).Generate(schemaName, Request.QueryString), "text/javascript");
        }
    }
}

using System.Web;
using System.Web.Mvc;
using ExtjsForm.ExtForm;
using ExtjsForm.SchemaProvider;
using ExtjsForm.Controllers;

namespace ExtjsWeb.Controllers{
    /// <summary>
    /// Admin controller. We use schema file to generate form automatically.
    /// </summary>
    public class AdminController : FormController
    {
        public AdminController()
        {
            // Form schemas are read from the "Schema" location and built into Ext controls; the
            // factory field set here is used by the FormController base.
            var schemaProvider = new XmlSchemaProvider("Schema", new ExtControlFactory());
            this.factory = new ExtGeneratorFactory(schemaProvider);
        }
    }
}

/*
 * Loads the schema, adds the panel keys, turns on fileUpload when any column's control needs it,
 * then wraps each top-level column's rendered field in a column-layout cell; nested columns are
 * not rendered.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace ExtjsForm.ExtForm
{
    /// <summary>
    /// Generates an Ext.form.FormPanel with one column layout item per schema column, in Order.
    /// </summary>
    public class ExtFormGenerator : IFormGenerator
    {
        public ISchemaProvider SchemaProvider { get; set; }

        public string Generate(string schemaName, NameValueCollection config)
        {
            var schema = SchemaProvider.GetSchema(schemaName, config);
            var panel = new List<string>();
            panel.Add("title: " + ExtControl.Quote(schema.Title));
            panel.Add("url: " + ExtControl.Quote(schema.SubmitUrl));
            panel.Add("detailsUrl: " + ExtControl.Quote(schema.DetailsUrl));
            if (schema.Columns.Any(c => c.Control.FileUpload))
            {
                panel.Add("fileUpload: true");
            }
            panel.Add("layout: 'column'");
            var items = new List<string>();
            foreach (var column in schema.Columns.OrderBy(c => c.Order))
            {
                // Either the column or its control can ask for a full row and get width 1;
                // otherwise .5, so two fields share a row, and a TextArea always gets 1.
                var width = column.EntireRow || column.Control.EntireRow ? "1" : ".5";
                items.Add("{columnWidth: " + width + ", layout: 'form', items: [" + column.Control.Render(column) + "]}");
            }
            panel.Add("items: [" + string.Join(", ", items.ToArray()) + "]");
            // Form attributes are appended raw after items.
            return "new Ext.form.FormPanel(" + ExtControl.ToObject(panel, schema.FormAttributes) + ")";
        }
    }
}

/*
 * Walks the columns sorted by Order once, building the store's field list and the grid's column
 * configs side by side so both follow the same order. The store posts to QueryUrl and reads rows
 * from rows and the count from total, the names ExtJsonReaderObject uses.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace ExtjsForm.ExtForm
{
    /// <summary>
    /// Generates an Ext.grid.GridPanel whose store reads the rows and total of the schema's QueryUrl.
    /// </summary>
    public class ExtGridGenerator : IFormGenerator
    {
        public ISchemaProvider SchemaProvider { get; set; }

        public string Generate(string schemaName, NameValueCollection config)
        {
            var schema = SchemaProvider.GetSchema(schemaName, config);
            var fields = new List<string>();
            var columns = new List<string>();
            foreach (var column in schema.Columns.OrderBy(c => c.Order))
            {
                // The grid uses the list data index, which may differ from the form's detail index
                // for the same column.
                fields.Add(ExtControl.Quote(column.DataIndexInList));
                var header = new List<string>();
                header.Add("header: " + ExtControl.Quote(column.Label));
                header.Add("dataIndex: " + ExtControl.Quote(column.DataIndexInList));
                // Each column's list attributes follow header and dataIndex, raw, e.g. width: 80.
                columns.Add(ExtControl.ToObject(header, column.ListAttributes));
            }
            var panel = new List<string>();
            panel.Add("title: " + ExtControl.Quote(schema.Title));
            panel.Add("deleteUrl: " + ExtControl.Quote(schema.DeleteUrl));
            panel.Add("store: new Ext.data.JsonStore({proxy: new Ext.data.HttpProxy({url: " + ExtControl.Quote(schema.QueryUrl) + ", method: 'POST'}), root: 'rows', totalProperty: 'total', fields: [" + string.Join(", ", fields.ToArray()) + "]})");
            panel.Add("columns: [" + string.Join(", ", columns.ToArray()) + "]");
            return "new Ext.grid.GridPanel(" + ExtControl.ToObject(panel, schema.GridAttributes) + ")";
        }
    }
}

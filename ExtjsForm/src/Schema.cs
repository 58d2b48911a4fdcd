/*
 * The root of a form definition: panel title, the URLs the generated panels post to, and attribute
 * collections the grid and form generators append raw to their panel configs; top-level columns
 * come from the container base.
 */
using System.Collections.Generic;
using Everest.Library;
using System.Collections.Specialized;

namespace ExtjsForm
{
    public class Schema : ColumnContainer, ISchema
    {
        public Schema()
        {
            // Start empty so a schema file without attribute elements still renders.
            GridAttributes = new NameValueCollection();
            FormAttributes = new NameValueCollection();
        }

        public string Name { get; set; }
        public string Title { get; set; }
        public string UserName { get; set; }
        public string QueryUrl { get; set; }
        public string DetailsUrl { get; set; }
        public string SubmitUrl { get; set; }
        public string DeleteUrl { get; set; }
        public string GridType { get; set; }
        public string FormType { get; set; }
        public IEnumerable<SchemaRefrence> SchemaRefrences { get; set; }
        public NameValueCollection GridAttributes { get; set; }
        public NameValueCollection FormAttributes { get; set; }
    }
}

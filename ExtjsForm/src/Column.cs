/*
 * One schema column: the settings the XML schema provider copies from a column element, the
 * control that renders it, and attribute collections for grid and form; being a column container,
 * it can also hold nested columns.
 */
using System.Collections.Specialized;

namespace ExtjsForm
{
    public class Column : ColumnContainer, IColumn
    {
        public Column()
        {
            // Both collections start empty so renderers can enumerate them when a schema gives no
            // attributes.
            ListAttributes = new NameValueCollection();
            DetailAttributes = new NameValueCollection();
        }

        public bool Queryable { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public int Length { get; set; }
        public bool AllowNull { get; set; }
        public string Description { get; set; }
        public string DefaultValue { get; set; }
        public string Items { get; set; }
        public IControlType Control { get; set; }
        public int Order { get; set; }
        public bool EntireRow { get; set; }
        public string DataIndexInList { get; set; }
        public string DataIndexInDetail { get; set; }
        public bool Modifiable { get; set; }
        public NameValueCollection ListAttributes { get; set; }
        public NameValueCollection DetailAttributes { get; set; }
    }
}

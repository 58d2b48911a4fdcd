/*
 * Builds a schema by reading an XML file and copying each attribute of the root and of every
 * column element onto the property of the same name by reflection; column elements nested in a
 * column become that column's children. Each call reads the file again and returns new objects.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ExtjsForm.SchemaProvider
{
    /// <summary>
    /// Reads the schema from &lt;path&gt;/&lt;name&gt;.xml, the path taken from the application root.
    /// </summary>
    public class XmlSchemaProvider : ISchemaProvider
    {
        private string path;
        private IControlTypeFactory controlFactory;

        public XmlSchemaProvider(string path, IControlTypeFactory controlFactory)
        {
            this.path = path;
            this.controlFactory = controlFactory;
        }

        public ISchema GetSchema(string name, NameValueCollection nameValues)
        {
            // The path is taken under the application base directory unless it is absolute, e.g.
            // path Schema and name User give Schema/User.xml there.
            var root = XElement.Load(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path), name + ".xml"));
            var schema = new Schema();
            SetProperties(schema, root);
            ReadAttributes(schema.GridAttributes, root.Element("GridAttributes"));
            ReadAttributes(schema.FormAttributes, root.Element("FormAttributes"));
            ReadColumns(schema, root);
            return schema;
        }

        private void ReadColumns(IColumnContainer container, XElement element)
        {
            foreach (var child in element.Elements("column"))
            {
                // Defaults come before SetProperties so the XML can override them; without a
                // Control attribute the column renders as TextField.
                var column = new Column() { AllowNull = true, Modifiable = true, Control = controlFactory.ResolveControl((string)child.Attribute("Control") ?? "TextField") };
                SetProperties(column, child);
                // Label and both data indexes fall back to Name when not given.
                column.Label = column.Label ?? column.Name;
                column.DataIndexInList = column.DataIndexInList ?? column.Name;
                column.DataIndexInDetail = column.DataIndexInDetail ?? column.Name;
                ReadAttributes(column.ListAttributes, child.Element("ListAttributes"));
                ReadAttributes(column.DetailAttributes, child.Element("DetailAttributes"));
                ReadColumns(column, child);
                container.AddColumn(column);
            }
        }

        private static void SetProperties(object target, XElement element)
        {
            // Control names a control type, not a text property, and was resolved already.
            foreach (var attribute in element.Attributes().Where(a => a.Name != "Control"))
            {
                var property = target.GetType().GetProperty(attribute.Name.LocalName);
                // Attribute names must match properties exactly; Convert.ChangeType turns text
                // such as true or 5 into the property's bool or int.
                property.SetValue(target, Convert.ChangeType(attribute.Value, property.PropertyType), null);
            }
        }

        private static void ReadAttributes(NameValueCollection values, XElement element)
        {
            if (element != null)
            {
                foreach (var attribute in element.Attributes())
                {
                    values.Add(attribute.Name.LocalName, attribute.Value);
                }
            }
        }
    }
}

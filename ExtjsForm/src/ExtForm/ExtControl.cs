/*
 * Base for the built-in controls: Render builds the field config as a list of "key: value"
 * strings, lets a subclass append its own through AddConfig, then joins them with the column's
 * detail attributes into one object literal. Text values go through Quote, while attribute values
 * are appended exactly as written, so they must already be valid script.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;

namespace ExtjsForm.ExtForm
{
    /// <summary>
    /// Renders a column as the ExtJS 3 form field config of its xtype; the type's class name is its name.
    /// </summary>
    public abstract class ExtControl : IControlType
    {
        private string xtype;

        protected ExtControl(string xtype)
        {
            this.xtype = xtype;
        }

        public string Name
        {
            get { return GetType().Name; }
        }

        public virtual bool EntireRow
        {
            get { return false; }
        }

        public virtual bool FileUpload
        {
            get { return false; }
        }

        public string Render(IColumn column)
        {
            var config = new List<string>();
            config.Add("xtype: '" + xtype + "'");
            config.Add("name: " + Quote(column.DataIndexInDetail));
            config.Add("fieldLabel: " + Quote(column.Label));
            config.Add("allowBlank: " + (column.AllowNull ? "true" : "false"));
            // A zero or negative Length leaves out maxLength, meaning no limit.
            if (column.Length > 0)
            {
                config.Add("maxLength: " + column.Length);
            }
            if (column.DefaultValue != null)
            {
                config.Add("value: " + Quote(column.DefaultValue));
            }
            // The schema provider defaults Modifiable to true, so readOnly appears only when a
            // column sets it false.
            if (!column.Modifiable)
            {
                config.Add("readOnly: true");
            }
            // Subclass keys follow the shared ones and come before the detail attributes.
            AddConfig(config, column);
            return ToObject(config, column.DetailAttributes);
        }

        protected virtual void AddConfig(List<string> config, IColumn column)
        {
        }

        /// <summary>
        /// JSON-escapes the text and wraps it in double quotes; null gives an empty quoted string,
        /// as the grid test's deleteUrl shows.
        /// </summary>
        public static string Quote(string value)
        {
            return HttpUtility.JavaScriptStringEncode(value, true);
        }

        /// <summary>
        /// Joins the config into an object literal, each attribute pair appended as written.
        /// </summary>
        public static string ToObject(List<string> config, NameValueCollection attributes)
        {
            foreach (string name in attributes)
            {
                config.Add(name + ": " + attributes[name]);
            }
            return "{" + string.Join(", ", config.ToArray()) + "}";
        }
    }
}

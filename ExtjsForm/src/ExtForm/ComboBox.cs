/*
 * Adds a remote store to the shared field config, so the combo loads its choices by POST from the
 * column's Items.
 */
using System.Collections.Generic;

namespace ExtjsForm.ExtForm
{
    /// <summary>
    /// Items is the URL of a JSON list of {Text, Value} items.
    /// </summary>
    public class ComboBox : ExtControl
    {
        public ComboBox()
            : base("combo")
        {
        }

        protected override void AddConfig(List<string> config, IColumn column)
        {
            config.Add("store: new Ext.data.JsonStore({proxy: new Ext.data.HttpProxy({url: " + Quote(column.Items) + ", method: 'POST'}), fields: ['Text', 'Value']})");
            config.Add("displayField: 'Text'");
            config.Add("valueField: 'Value'");
            // hiddenName submits the selected Value under the detail data index instead of the
            // shown Text.
            config.Add("hiddenName: " + Quote(column.DataIndexInDetail));
            config.Add("triggerAction: 'all'");
        }
    }
}

/*
 * Renders one box per comma-separated item, all submitted under the column's detail data index;
 * the protected constructor lets CheckboxGroup reuse this with other xtypes.
 */
using System.Collections.Generic;

namespace ExtjsForm.ExtForm
{
    /// <summary>
    /// Items is a comma-separated list; each item is one box of the group.
    /// </summary>
    public class RadioGroup : ExtControl
    {
        private string itemXType;

        public RadioGroup()
            : this("radiogroup", "radio")
        {
        }

        protected RadioGroup(string xtype, string itemXType)
            : base(xtype)
        {
            this.itemXType = itemXType;
        }

        protected override void AddConfig(List<string> config, IColumn column)
        {
            var items = new List<string>();
            // Each item is trimmed and used as both label and value, e.g. "Male, Female" gives
            // boxes Male and Female; Items must not be null.
            foreach (var item in column.Items.Split(','))
            {
                items.Add("{xtype: '" + itemXType + "', name: " + Quote(column.DataIndexInDetail) + ", boxLabel: " + Quote(item.Trim()) + ", inputValue: " + Quote(item.Trim()) + "}");
            }
            config.Add("items: [" + string.Join(", ", items.ToArray()) + "]");
        }
    }
}

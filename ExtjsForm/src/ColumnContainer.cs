/*
 * Keeps columns in the order they are added; Columns returns a new array each time, so changes go
 * through AddColumn.
 */
using System.Collections.Generic;

namespace ExtjsForm
{
    public class ColumnContainer : IColumnContainer
    {
        private List<IColumn> columns = new List<IColumn>();

        public IColumn[] Columns
        {
            get { return columns.ToArray(); }
        }

        public void AddColumn(IColumn column)
        {
            columns.Add(column);
        }
    }
}

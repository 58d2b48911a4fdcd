/*
 * Describes one field of a form or grid: its name, label, length, nullability, default, order and
 * the control that renders it. List and detail views each get their own data index and attributes.
 */
using System.Collections.Specialized;
namespace ExtjsForm
{
    /// <summary>
    /// Because a column is also a column container, a column can hold child columns.
    /// </summary>
    public interface IColumn : IColumnContainer
    {
        bool Queryable { get; set; }
        string Name { get; set; }
        string Label { get; set; }
        int Length { get; set; }
        bool AllowNull { get; set; }
        string Description { get; set; }
        string DefaultValue { get; set; }
        string Items { get; set; }
        IControlType Control { get; set; }
        int Order { get; set; }
        /// <summary>
        /// 占满一行
        /// </summary>
        bool EntireRow { get; set; }
        string DataIndexInList { get; set; }
        string DataIndexInDetail { get; set; }
        /// <summary>
        /// 可修改
        /// </summary>
        bool Modifiable { get; set; }

        NameValueCollection ListAttributes { get; set; }
        NameValueCollection DetailAttributes { get; set; }
    }
}

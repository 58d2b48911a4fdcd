/*
 * Shared by schemas and columns to expose and add child columns.
 */
namespace ExtjsForm
{
    public interface IColumnContainer
    {
        IColumn[] Columns { get; }

        void AddColumn(IColumn column);
    }
}

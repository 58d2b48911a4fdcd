/*
 * Names a control kind and renders a given column as a string.
 */
namespace ExtjsForm
{
    public interface IControlType
    {
        string Name { get; }
        bool EntireRow { get; }
        bool FileUpload { get; }
        string Render(IColumn column);
    }
}

// Stand-in for Everest.Library, the outside library that can't be had.
namespace Everest.Library
{
    public class SchemaRefrence
    {
    }
}

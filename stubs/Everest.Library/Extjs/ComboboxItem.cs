// Stand-in for Everest.Library, the outside library that can't be had.
namespace Everest.Library.Extjs
{
    public class ComboboxItem
    {
        public ComboboxItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }
        public string Value { get; set; }
    }
}

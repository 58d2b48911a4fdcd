/*
 * A field rendered as an ExtJS numberfield with only the shared config.
 */
namespace ExtjsForm.ExtForm
{
    public class NumberField : ExtControl
    {
        public NumberField()
            : base("numberfield")
        {
        }
    }
}

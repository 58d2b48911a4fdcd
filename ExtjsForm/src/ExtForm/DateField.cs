/*
 * A field rendered as an ExtJS datefield with only the shared config.
 */
namespace ExtjsForm.ExtForm
{
    public class DateField : ExtControl
    {
        public DateField()
            : base("datefield")
        {
        }
    }
}

/*
 * A textarea that always asks the form generator for a full-width row.
 */
namespace ExtjsForm.ExtForm
{
    public class TextArea : ExtControl
    {
        public TextArea()
            : base("textarea")
        {
        }

        public override bool EntireRow
        {
            get { return true; }
        }
    }
}

/*
 * The default control: a plain ExtJS textfield with the shared config.
 */
namespace ExtjsForm.ExtForm
{
    public class TextField : ExtControl
    {
        public TextField()
            : base("textfield")
        {
        }
    }
}

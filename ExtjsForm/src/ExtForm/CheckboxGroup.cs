/*
 * A radio group whose group and item xtypes are checkboxgroup and checkbox.
 */
namespace ExtjsForm.ExtForm
{
    public class CheckboxGroup : RadioGroup
    {
        public CheckboxGroup()
            : base("checkboxgroup", "checkbox")
        {
        }
    }
}

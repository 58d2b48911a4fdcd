/*
 * A textfield with inputType file that reports FileUpload, which makes the form generator set
 * fileUpload on the whole panel.
 */
using System.Collections.Generic;

namespace ExtjsForm.ExtForm
{
    public class File : ExtControl
    {
        public File()
            : base("textfield")
        {
        }

        public override bool FileUpload
        {
            get { return true; }
        }

        protected override void AddConfig(List<string> config, IColumn column)
        {
            config.Add("inputType: 'file'");
        }
    }
}

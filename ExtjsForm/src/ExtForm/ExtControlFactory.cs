/*
 * Maps control names to types and creates a fresh instance on each resolve; the constructor
 * registers the eight built-in controls under their class names, which is also what
 * ExtControl.Name reports.
 */
using System;
using System.Collections.Generic;

namespace ExtjsForm.ExtForm
{
    /// <summary>
    /// Starts with the Ext control types, each registered under its name.
    /// </summary>
    public class ExtControlFactory : IControlTypeFactory
    {
        private IDictionary<string, Type> controlTypes = new Dictionary<string, Type>();

        public ExtControlFactory()
        {
            foreach (var type in new Type[] { typeof(TextField), typeof(TextArea), typeof(NumberField), typeof(DateField), typeof(ComboBox), typeof(RadioGroup), typeof(CheckboxGroup), typeof(File) })
            {
                RegisterControlType(type.Name, type);
            }
        }

        public void RegisterControlType(string name, Type controlType)
        {
            // Assigning by key replaces an existing entry, so a built-in control can be swapped
            // for another type.
            controlTypes[name] = controlType;
        }

        public IControlType ResolveControl(string controlName)
        {
            // An unknown name throws KeyNotFoundException.
            return (IControlType)Activator.CreateInstance(controlTypes[controlName]);
        }

        public IDictionary<string, Type> ResolveAllControlType()
        {
            return controlTypes;
        }
    }
}

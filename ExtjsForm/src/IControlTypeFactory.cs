/*
 * Registers control types under names, resolves a name to a control instance and lists every
 * registered name and type.
 */
using System;
using System.Collections.Generic;

namespace ExtjsForm
{
    public interface IControlTypeFactory
    {
        void RegisterControlType(string name, Type controlType);
        IControlType ResolveControl(string controlName);
        IDictionary<string, Type> ResolveAllControlType();
    }
}

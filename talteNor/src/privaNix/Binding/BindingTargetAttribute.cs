using System;

namespace privaNix.Binding
{
    /// <summary>
    /// Marks the property of a control that a binder reads and writes when the control is bound without naming a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class BindingTargetAttribute : Attribute
    {
    }
}

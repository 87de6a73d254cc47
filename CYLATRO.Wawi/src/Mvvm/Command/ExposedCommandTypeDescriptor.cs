/*
 * Adds command properties to the descriptor of a view model type. The binding engine calls
 * GetProperties and gets the parent's properties plus one ExposedCommandPropertyDescriptor per
 * marked method, then reads the commands through those descriptors.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace CYLATRO.Mvvm.Command
{
    /// <summary>
    /// The properties of a view model as its parent describes them, and a command property for each public method
    /// marked with <see cref="ExposeAsCommandAttribute" />.
    /// </summary>
    internal sealed class ExposedCommandTypeDescriptor : CustomTypeDescriptor
    {
        private readonly Type _type;

        public ExposedCommandTypeDescriptor(ICustomTypeDescriptor parent, Type type)
            : base(parent)
        {
            _type = type;
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return WithCommands(base.GetProperties());
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return WithCommands(base.GetProperties(attributes));
        }

        private PropertyDescriptorCollection WithCommands(PropertyDescriptorCollection properties)
        {
            // Public instance methods include inherited ones, and the inherit flag lets the
            // attribute count when it is declared on an overridden base method.
            var commands = _type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.IsDefined(typeof(ExposeAsCommandAttribute), true))
                .Select(m => (PropertyDescriptor)new ExposedCommandPropertyDescriptor(_type, m));
            // A new collection is built on each call, but the commands themselves are still kept
            // per instance by the property descriptor.
            return new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>().Concat(commands).ToArray());
        }
    }
}

using System;
using System.ComponentModel;

namespace CYLATRO.Mvvm.Command
{
    /// <summary>
    /// Hands out the commands of the methods that a view model marks with <see cref="ExposeAsCommandAttribute" />: the
    /// type descriptor of a view model names, beside its properties, <c>&lt;Method&gt;Command</c> for each such method,
    /// which a view binds like any property (<c>{Binding AddNewNavigatorCommand}</c>).
    /// </summary>
    public sealed class ExposedCommandTypeDescriptionProvider : TypeDescriptionProvider
    {
        public ExposedCommandTypeDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof(object)))
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new ExposedCommandTypeDescriptor(base.GetTypeDescriptor(objectType, instance), objectType);
        }
    }
}

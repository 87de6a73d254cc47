using System;

namespace CYLATRO.Mvvm.Command
{
    /// <summary>
    /// Marks a public method of a view model that its view calls as a command: the view binds it as
    /// <c>&lt;Method&gt;Command</c> (<see cref="ExposedCommandTypeDescriptionProvider" />).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExposeAsCommandAttribute : Attribute
    {
    }
}

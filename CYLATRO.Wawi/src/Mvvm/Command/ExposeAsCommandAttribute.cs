using System;

namespace CYLATRO.Mvvm.Command
{
    /// <summary>
    /// Marks a public method of a view model that its view calls as a command.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExposeAsCommandAttribute : Attribute
    {
    }
}

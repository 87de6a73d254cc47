using System;

namespace drariLin.Annotations
{
    /// <summary>
    /// Marks a member that is used only through reflection, such as a controller action that
    /// Handler.Run calls by name.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}

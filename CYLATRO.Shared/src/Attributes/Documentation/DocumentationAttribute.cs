using System;

namespace CYLATRO.Shared.Attributes.Documentation
{
    /// <summary>
    /// Marks a class whose public members belong to the documented surface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DocumentationAttribute : Attribute
    {
    }
}

/*
 * Declares an empty internal marker attribute, with compiler warnings disabled here.
 */
#pragma warning disable

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : global::System.Attribute { }
}

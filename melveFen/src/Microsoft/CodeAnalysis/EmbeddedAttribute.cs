/*
 * Empty, sealed internal marker attribute in the Microsoft.CodeAnalysis namespace; it carries no
 * data, so only its presence on a target matters.
 */
#pragma warning disable

using System;

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}

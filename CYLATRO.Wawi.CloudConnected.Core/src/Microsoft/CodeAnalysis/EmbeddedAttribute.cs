/*
 * Declares Microsoft.CodeAnalysis.EmbeddedAttribute, allowed on any target, repeatable and not
 * inherited.
 */
namespace Microsoft.CodeAnalysis
{
  [global::System.AttributeUsage(global::System.AttributeTargets.All, AllowMultiple = true, Inherited = false)]
  internal sealed class EmbeddedAttribute
      : global::System.Attribute { }
}

namespace CYLATRO.Framework.Api.Attributes
{
    /// <summary>
    /// Marks an API operation as supporting idempotent repetition.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class SupportsIdempotencyAttribute : Attribute
    {
    }
}

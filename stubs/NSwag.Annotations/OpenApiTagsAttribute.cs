// Stand-in for NSwag.Annotations: the tags of an API operation.
namespace NSwag.Annotations;

/// <summary>
/// Sets the tags of an API operation in the API description.
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
public sealed class OpenApiTagsAttribute : Attribute
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OpenApiTagsAttribute"/> class.
    /// </summary>
    public OpenApiTagsAttribute(params string[] tags)
    {
        Tags = tags;
    }

    /// <summary>Gets the tags.</summary>
    public string[] Tags { get; }
}

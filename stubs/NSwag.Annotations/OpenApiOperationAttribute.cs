// Stand-in for NSwag.Annotations: the operation id, summary and description of an API operation.
namespace NSwag.Annotations;

/// <summary>
/// Sets the operation id, summary and description of an API operation in the API description.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class OpenApiOperationAttribute : Attribute
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OpenApiOperationAttribute"/> class.
    /// </summary>
    public OpenApiOperationAttribute(string operationId, string summary, string description)
    {
        OperationId = operationId;
        Summary = summary;
        Description = description;
    }

    /// <summary>Gets the operation id.</summary>
    public string OperationId { get; }

    /// <summary>Gets the summary.</summary>
    public string Summary { get; }

    /// <summary>Gets the description.</summary>
    public string Description { get; }
}

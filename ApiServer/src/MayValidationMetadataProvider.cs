using CYLATRO.Shared.Patterns.Maybe;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;

namespace ApiServer;

/// <summary>
/// Keeps MVC's validation out of <see cref="May{T}"/> values, whose Value throws when there is none.
/// </summary>
internal sealed class MayValidationMetadataProvider : IValidationMetadataProvider
{
    /// <inheritdoc />
    public void CreateValidationMetadata(ValidationMetadataProviderContext context)
    {
        if (context.Key.ModelType.IsGenericType && context.Key.ModelType.GetGenericTypeDefinition() == typeof(May<>))
        {
            context.ValidationMetadata.ValidateChildren = false;
        }
    }
}

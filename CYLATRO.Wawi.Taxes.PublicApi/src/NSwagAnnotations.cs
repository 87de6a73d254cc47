// NSwag.Annotations also declares a SwaggerResponseAttribute, which would make the module's own [SwaggerResponse]
// (CYLATRO.Framework.Api.Swashbuckle.Attributes) ambiguous where both namespaces are imported: the package is referenced
// under an alias, and the attributes the controllers use are imported from it by name.
extern alias NSwagAnnotations;

global using OpenApiOperationAttribute = NSwagAnnotations::NSwag.Annotations.OpenApiOperationAttribute;
global using OpenApiTagsAttribute = NSwagAnnotations::NSwag.Annotations.OpenApiTagsAttribute;

namespace NSwag.Annotations
{
}

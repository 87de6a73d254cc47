// The identity abstractions of the API modules: the generated DTOs import this namespace, none of its types is used.
namespace CYLATRO.Identity.Abstractions
{
}

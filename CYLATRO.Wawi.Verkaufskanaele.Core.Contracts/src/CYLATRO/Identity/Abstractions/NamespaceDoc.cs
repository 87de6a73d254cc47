// The identity abstractions: SalesChannelId imports this namespace, none of its types is used here.
namespace CYLATRO.Identity.Abstractions
{
}

// The API core contracts: the generated DTOs import this namespace, none of its types is used.
namespace CYLATRO.WawiApi.Core.Contracts
{
}

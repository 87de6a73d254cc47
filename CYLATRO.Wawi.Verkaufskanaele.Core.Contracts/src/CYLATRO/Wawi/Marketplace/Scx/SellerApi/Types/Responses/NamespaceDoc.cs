// The responses of the SCX seller API: IScxSellerImportOrchestratorService imports this namespace, none of its types is used here.
namespace CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Responses
{
}

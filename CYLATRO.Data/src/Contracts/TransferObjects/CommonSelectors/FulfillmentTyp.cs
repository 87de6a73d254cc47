/*
 * Numbers four kinds by order, Null 0 to Hermes 3; unset fields default to Null.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.CommonSelectors
{
    public enum FulfillmentTyp
    {
        Null,
        Amazon,
        Dhl,
        Hermes
    }
}

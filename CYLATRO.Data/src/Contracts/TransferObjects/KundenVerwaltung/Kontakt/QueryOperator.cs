/*
 * Numbers two match operators by order: StringEquals is 0, StringContains is 1.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung.Kontakt
{
    public enum QueryOperator
    {
        StringEquals,
        StringContains
    }
}

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Umlagerung
{
    /// <summary>
    /// Who prepares the articles of an FBA transfer's position (nPrepOwner). No file numbers them: chosen.
    /// </summary>
    public enum UmlagerungPrepOwnerType
    {
        Seller = 0,
        Amazon = 1
    }
}

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Umlagerung
{
    /// <summary>
    /// Who labels the articles of an FBA transfer's position (nLabelOwner). No file numbers them: chosen.
    /// </summary>
    public enum UmlagerungLabelOwnerType
    {
        Seller = 0,
        Amazon = 1
    }
}

namespace CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services
{
    /// <summary>
    /// Repairs the characters of a text that a marketplace sends back broken (an SKU of Amazon's reports), so it matches
    /// the text as stored.
    /// </summary>
    public interface IMarktplatzCharacterRepairService
    {
        string RepairCharacters(string value);
    }
}

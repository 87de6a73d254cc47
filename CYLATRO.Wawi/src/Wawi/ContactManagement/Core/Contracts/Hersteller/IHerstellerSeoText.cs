namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller
{
    /// <summary>
    /// The texts of a manufacturer in one language (tHerstellerSprache).
    /// </summary>
    public interface IHerstellerSeoText
    {
        string Beschreibung { get; set; }

        string Metabeschreibung { get; set; }

        string Metakeywords { get; set; }

        string Metatitel { get; set; }
    }
}

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Preise
{
    /// <summary>
    /// A customer as the article details' customer prices show it.
    /// </summary>
    public interface IKunde
    {
        int KundeId { get; }

        string Kundennummer { get; }

        string Name { get; }

        string Vorname { get; }

        string Firma { get; }
    }
}

using CYLATRO.Data.Contracts.Models.WarenLager;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Contracts.ArtikelSelector
{
    /// <summary>
    /// The warehouses of a transfer for which the article lookup chooses articles: from the source into the target warehouse.
    /// </summary>
    public class UmlagerungsOptions
    {
        public UmlagerungsOptions(LagerKey quellLager, LagerKey zielLager)
        {
            QuellLager = quellLager;
            ZielLager = zielLager;
        }

        public LagerKey QuellLager { get; }

        public LagerKey ZielLager { get; }
    }
}

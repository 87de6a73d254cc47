namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using prireTec.classes.Models.Artikeldetails;

    /// <summary>
    /// What the dialog for copying article details shows: the source article, the detail areas that can be copied
    /// (each with its mode) and the target articles with the state of their copy.
    /// </summary>
    internal class ArtikelDetailsKopierenViewModel
    {
        public ArtikelDetailsKopierenViewModel(IArtikel sourceArtikel, IEnumerable<IArtikelDetailCopyStrategy> strategies)
        {
            SourceArtikel = sourceArtikel;
            Strategies = new List<IArtikelDetailCopyStrategy>(strategies);
        }

        public IArtikel SourceArtikel { get; }

        public IReadOnlyList<IArtikelDetailCopyStrategy> Strategies { get; }

        public BindingList<ArtikelDetailsKopierenTargetArtikelColumnDefinition> TargetArtikel { get; } = new BindingList<ArtikelDetailsKopierenTargetArtikelColumnDefinition>();
    }
}

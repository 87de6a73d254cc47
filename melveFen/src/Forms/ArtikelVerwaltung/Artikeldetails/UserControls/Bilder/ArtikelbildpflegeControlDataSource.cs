/*
 * Gathers what the article image control needs into one object. The constructor reads the article
 * aggregate and its image list from the context once and stores them with the platform settings.
 * All properties are get-only.
 */
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using prireTec.Collections;
using prireTec.classes.solsaTec.cylatroPlattform;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder
{
    /// <summary>
    /// DataSource for the <see cref="ArtikelbildpflegeControl"/>
    /// </summary>
    internal sealed class ArtikelbildpflegeControlDataSource
    {
        public ArtikelbildpflegeControlDataSource(IArtikelDetailsContext context, PlattformTyp plattform,
            int plattformtyp = 0, bool istConnectorWebShop = false)
        {
            Artikel = context.ArtikelAggregate;
            // The list is read only here, so a list that the context swaps in later is not seen.
            Artikelbilder = context.Artikel.Bilder;
            InternerPlattformTyp = plattform;
            // The optional plattformtyp argument is 0 when omitted and is stored as
            // InternePlattformNummer.
            InternePlattformNummer = plattformtyp;
            IstConnectorWebShop = istConnectorWebShop;
        }

        public IArtikeldetailsAggregate Artikel { get; }
        public SimpleDeltaBindingList<IArtikelbild> Artikelbilder { get; }

        public PlattformTyp InternerPlattformTyp { get; }
        public int InternePlattformNummer { get; }
        public bool IstConnectorWebShop { get; }
    }
}

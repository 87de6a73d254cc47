/*
 * Holds one shared, ordered list of the statistics filter items that the templates can offer. The
 * private constructor creates one instance of each filter item class as a readonly field and
 * appends each one to the underlying Collection in a fixed order. It then calls ValidiereFilter,
 * which drops every item whose Typ BaukastenVerfuegbareFilter.UnterstuetztFilter does not accept.
 * Instance builds the list on first access and returns the same object afterwards, so the support
 * check runs once. Every caller sees the same list and can change it through the public Add and
 * Remove that Collection provides.
 */
using System.Linq;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter.KeyModels;
using melveFen.Forms.Statistik.Schablonen.Filter.Artikel;
using melveFen.Forms.Statistik.Schablonen.Filter.Bestellung;
using melveFen.Forms.Statistik.Schablonen.Filter.Einkauf;
using melveFen.Forms.Statistik.Schablonen.Filter.Kunden;
using melveFen.Forms.Statistik.Schablonen.Filter.Lieferadresse;
using melveFen.Forms.Statistik.Schablonen.Filter.Mahnungen;
using melveFen.Forms.Statistik.Schablonen.Filter.Rechnungsadresse;
using melveFen.Forms.Statistik.Schablonen.Filter.Rechnungskorrektur;
using melveFen.Forms.Statistik.Schablonen.Filter.Retouren;
using System.Collections.ObjectModel;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;

namespace melveFen.Forms.Statistik.Schablonen
{
    /// <summary>
    /// Collection&lt;IAuswahlFilter&gt; keeps insertion order, so callers enumerate the items in
    /// the constructor's Add order, not in the order the fields are declared below.
    /// </summary>
    public class FilterSchablone : Collection<IAuswahlFilter>
    {
        #region Fields

        /// <summary>
        /// Null until Instance is first read; after that it is the single list every caller shares.
        /// </summary>
        private static FilterSchablone _instance;

        #region Artikel

        /// <summary>
        /// Each field is added to the collection exactly once in the constructor. The fields keep
        /// their instances even after ValidiereFilter removes some of them from the list.
        /// </summary>
        private readonly FilterItemArtikelArtikelauswahl _artikelAuswahlFilter = new FilterItemArtikelArtikelauswahl();
        private readonly FilterItemArtikelHersteller _artikelHerstellerFilter = new FilterItemArtikelHersteller();
        private readonly FilterItemArtikelArtikeltyp _artikelTypFilter = new FilterItemArtikelArtikeltyp();
        private readonly FilterItemArtikelWarengruppe _artikelWarengruppeFilter = new FilterItemArtikelWarengruppe();
        private readonly FilterItemArtikelArtikelzustand _artikelZustandFilter = new FilterItemArtikelArtikelzustand();
        private readonly FilterItemArtikelAttribute _artikelAttributeFilter = new FilterItemArtikelAttribute();
        private readonly FilterItemArtikelEigeneFelder _artikelEigeneFelderFilter = new FilterItemArtikelEigeneFelder();

        #endregion

        #region Bestellung

        /// <summary>
        /// Order filters. The constructor adds two of them away from this block:
        /// _bestellungMehrwertsteuer (a FilterItemMehrwertsteuer) comes after EbayBenutzer, and
        /// _bestellungVersandland comes after the Kunden items.
        /// </summary>
        private readonly FilterItemBestellungAmazonAccount _bestellungAmazonAccount = new FilterItemBestellungAmazonAccount();
        private readonly FilterItemBestellungBenutzer _bestellungBenutzer = new FilterItemBestellungBenutzer();
        private readonly FilterItemBestellungEbayBenutzer _bestellungEbayBenutzer = new FilterItemBestellungEbayBenutzer();
        private readonly FilterItemBestellungFarbkodierung _bestellungFarbkodierung = new FilterItemBestellungFarbkodierung();
        private readonly FilterItemBestellungFirma _bestellungFirma = new FilterItemBestellungFirma();
        private readonly FilterItemMehrwertsteuer _bestellungMehrwertsteuer = new FilterItemMehrwertsteuer();
        private readonly FilterItemBestellungPlattformen _bestellungPlattform = new FilterItemBestellungPlattformen();
        private readonly FilterItemBestellungPlattformTyp _bestellungPlattformTyp = new FilterItemBestellungPlattformTyp();
        private readonly FilterItemBestellungPositionstypen _bestellungPositionstypen = new FilterItemBestellungPositionstypen();
        private readonly FilterItemBestellungShop _bestellungShop = new FilterItemBestellungShop();
        private readonly FilterItemBestellungSprachen _bestellungSprachen = new FilterItemBestellungSprachen();
        private readonly FilterItemBestellungVersandart _bestellungVersandart = new FilterItemBestellungVersandart();
        private readonly FilterItemBestellungVersandland _bestellungVersandland = new FilterItemBestellungVersandland();
        private readonly FilterItemBestellungZahlungsart _bestellungZahlungsart = new FilterItemBestellungZahlungsart();

        #endregion

        #region Einkauf

        private readonly FilterItemEinkaufBenutzer _einkaufBenutzer = new FilterItemEinkaufBenutzer();
        private readonly FilterItemEinkaufFirma _einkaufFirma = new FilterItemEinkaufFirma();
        private readonly FilterItemEinkaufLaeger _einkaufLaeger = new FilterItemEinkaufLaeger();
        private readonly FilterItemEinkaufLieferant _einkaufLieferant = new FilterItemEinkaufLieferant();
        private readonly FilterItemEinkaufSprache _einkaufSprache = new FilterItemEinkaufSprache();
        private readonly FilterItemEinkaufStatus _einkaufStatus = new FilterItemEinkaufStatus();

        #endregion

        #region Kunden

        private readonly FilterItemKundenauswahl _kundenauswahl = new FilterItemKundenauswahl();
        private readonly FilterItemKundengruppen _kundengruppen = new FilterItemKundengruppen();
        private readonly FilterItemKundenkategorien _kundenkategorien = new FilterItemKundenkategorien();
        /// <summary>
        /// Country filters for delivery and billing addresses, declared under Kunden and added
        /// right after the three customer selection items.
        /// </summary>
        private readonly LieferadresseLandFilter _kundenLieferadresseLand = new LieferadresseLandFilter();
        private readonly RechnungsadresseLandFilter _kundenRechnungsLand = new RechnungsadresseLandFilter();

        #endregion

        #region Mahnungen

        private readonly FilterItemMahnungenMahnstufen _mahnungenMahnstufen = new FilterItemMahnungenMahnstufen();

        #endregion

        #region Rechnungskorrektur

        private readonly FilterItemRechnungskorrekturBenutzer _rechnungskorrekturBenutzer = new FilterItemRechnungskorrekturBenutzer();
        private readonly FilterItemRechnungskorrekturFirma _rechnungskorrekturFirma = new FilterItemRechnungskorrekturFirma();
        private readonly FilterItemRechnungskorrekturSprache _rechnungskorrekturSprache = new FilterItemRechnungskorrekturSprache();
        private readonly FilterItemRechnungskorrekturStatus _rechnungskorrekturStatus = new FilterItemRechnungskorrekturStatus();
        private readonly FilterItemRechnungskorrekturWaehrung _rechnungskorrekturWaehrung = new FilterItemRechnungskorrekturWaehrung();
        private readonly FilterItemRechnungskorrekturMehrwertsteuer _rechnungskorrekturMehrwertsteuer = new FilterItemRechnungskorrekturMehrwertsteuer();

        #endregion

        #region Retouren

        private readonly FilterItemRetourenAbholadresse _retoureAbholadresse = new FilterItemRetourenAbholadresse();
        private readonly FilterItemRetourenBenutzer _retoureBenutzer = new FilterItemRetourenBenutzer();
        private readonly FilterItemRetourenFirma _retoureFirma = new FilterItemRetourenFirma();
        private readonly FilterItemRetourengrund _retourengrund = new FilterItemRetourengrund();
        private readonly FilterItemRetourenposZustand _retourenposZustand = new FilterItemRetourenposZustand();
        private readonly FilterItemRetourenHerkunft _retourenHerkunft = new FilterItemRetourenHerkunft();
        private readonly FilterItemRetourenWarenlager _retoureWarenlager = new FilterItemRetourenWarenlager();

        #endregion

        #region Stornos

        /// <summary>
        /// Storno-reason filters. Their GruppeTyp values differ: the Auftrag item reports
        /// Bestellung, while the Gutschrift item reports Rechnungskorrektur.
        /// </summary>
        private readonly FilterItemAuftragStornogrund _auftragStornogrund = new FilterItemAuftragStornogrund();
        private readonly FilterItemRechnungStornogrund _rechnungStornogrund = new FilterItemRechnungStornogrund();
        private readonly FilterItemGutschriftStornogrund _gutschriftStornogrund = new FilterItemGutschriftStornogrund();

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so Instance is the only way to obtain the list and to trigger ValidiereFilter.
        /// </summary>
        private FilterSchablone()
        {
            // The Add order defines the list order that callers see: 49 items, mostly grouped by
            // area, with a few placed apart from their field region.
            Add(_artikelAuswahlFilter);
            Add(_artikelTypFilter);
            Add(_artikelZustandFilter);
            Add(_artikelHerstellerFilter);
            Add(_artikelWarengruppeFilter);
            Add(_artikelAttributeFilter);
            Add(_artikelEigeneFelderFilter);
            Add(_bestellungAmazonAccount);
            Add(_bestellungBenutzer);
            Add(_bestellungFarbkodierung);
            Add(_bestellungFirma);
            Add(_bestellungPlattform);
            Add(_bestellungPlattformTyp);
            Add(_bestellungPositionstypen);
            Add(_bestellungShop);
            Add(_bestellungSprachen);
            Add(_bestellungZahlungsart);
            Add(_bestellungVersandart);
            Add(_bestellungEbayBenutzer);
            Add(_bestellungMehrwertsteuer);
            Add(_einkaufBenutzer);
            Add(_einkaufFirma);
            Add(_einkaufLaeger);
            Add(_einkaufLieferant);
            Add(_einkaufSprache);
            Add(_einkaufStatus);
            Add(_kundenauswahl);
            Add(_kundengruppen);
            Add(_kundenkategorien);
            Add(_kundenLieferadresseLand);
            Add(_kundenRechnungsLand);
            Add(_bestellungVersandland);
            Add(_retoureWarenlager);
            Add(_retoureAbholadresse);
            Add(_retoureFirma);
            Add(_retoureBenutzer);
            Add(_retourenHerkunft);
            Add(_mahnungenMahnstufen);
            Add(_retourengrund);
            Add(_retourenposZustand);
            Add(_rechnungskorrekturWaehrung);
            Add(_rechnungskorrekturStatus);
            Add(_rechnungskorrekturSprache);
            Add(_rechnungskorrekturFirma);
            Add(_rechnungskorrekturBenutzer);
            Add(_rechnungskorrekturMehrwertsteuer);
            Add(_auftragStornogrund);
            Add(_rechnungStornogrund);
            Add(_gutschriftStornogrund);

            // Runs last, after every item is in the list, so unsupported items are gone before
            // Instance returns the list; an item added after this call is never checked.
            ValidiereFilter();
        }

        public static FilterSchablone Instance
        {
            get
            {
                // Lazy creation: the first read runs the constructor, including ValidiereFilter,
                // and later reads return the cached object unchanged.
                if (_instance == null)
                {
                    _instance = new FilterSchablone();
                }

                return _instance;
            }
        }

        #endregion

        /// <summary>
        /// Removes every item whose Typ is not supported. For example, if UnterstuetztFilter
        /// rejects RetoureWarenlagerfilter, the list loses that one item and the remaining items
        /// keep their relative order.
        /// </summary>
        private void ValidiereFilter()
        {
            // ToList takes a snapshot so that Remove can change the collection inside the loop;
            // enumerating the Collection directly while removing from it would throw
            // InvalidOperationException.
            foreach (var filter in this.ToList())            
            {
                if (!BaukastenVerfuegbareFilter.UnterstuetztFilter(filter.Typ))
                {
                    // Collection.Remove drops the first matching reference. Each item is a
                    // distinct instance, so exactly this item is removed.
                    Remove(filter);
                }
            }
        }
    }
}

using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using prireTec.classes.solsaTec;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models
{
    /// <summary>
    /// Repräsentiert eine einzelne Position einer Lieferantenbestellung (Preisanfrageposition)
    /// für die Anzeige im ListView.
    /// Die ViewModel-Properties dienen als Anzeigeadapter: sie kapseln den Zugriff auf die
    /// Business-Objekte (cylatroLieferantenbestellungpos, jallaZa) und stellen die Daten
    /// mit den erforderlichen Spaltenattributen fuer das ListView bereit.
    /// </summary>
    public class PositionViewModel : IListViewCustomRendering
    {
        /// <summary>
        /// Business-Objekt der Lieferantenbestellungposition.
        /// </summary>
        private readonly cylatroLieferantenbestellungpos _lieferantenbestellungpos;

        /// <summary>
        /// Der zugehoerige Artikel (aus der Navigation-Property des Business-Objekts).
        /// </summary>
        private readonly jallaZa _artikel;

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="PositionViewModel"/>.
        /// </summary>
        public PositionViewModel(cylatroLieferantenbestellungpos lieferantenbestellungpos)
        {
            // The business object is kept rather than copied, so every column reads its current
            // value at render time instead of a snapshot taken here.
            _lieferantenbestellungpos = lieferantenbestellungpos;
            // The article is read once from the navigation property and never checked; a position
            // without an article would fail later in the column getters such as NettoEkMittelwert,
            // Han and kArtikel, not here.
            _artikel = lieferantenbestellungpos.Artikel;
        }

        /// <summary>
        /// Schluessel der Lieferantenbestellungposition.
        /// </summary>
        public int LieferantenbestellungposKey => _lieferantenbestellungpos.kLieferantenBestellungPos;

        /// <summary>
        /// Artikelnummer der Position.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Artikelnummer")]
        [ListViewColumn("Artikelnummer", DisplayIndex = 1, Width = 120)]
        public string Artikelnummer => _lieferantenbestellungpos.cArtNr;

        /// <summary>
        /// Artikelnummer des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferant_Artikelnummer")]
        [ListViewColumn("Artikelnummer Lieferant", DisplayIndex = 2, Width = 124)]
        public string ArtikelnummerLieferant => _lieferantenbestellungpos.cLieferantenArtNr;

        /// <summary>
        /// Artikelname der Position.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Artikelname")]
        [ListViewColumn("Artikelname", DisplayIndex = 3, Width = 241)]
        public string Artikelname => _lieferantenbestellungpos.cName;

        /// <summary>
        /// Bestellmenge der Position.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bestellmenge")]
        [ListViewColumn("Bestellmenge", DisplayIndex = 4, Width = 90, ValueType = ListViewValueType.Quantity3)]
        public decimal Bestellmenge => _lieferantenbestellungpos.Menge;

        /// <summary>
        /// Netto-Einkaufspreis der Position.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Netto")]
        [ListViewColumn("Netto-EK", DisplayIndex = 5, Width = 55, ValueType = ListViewValueType.Currency)]
        public double NettoEK => _lieferantenbestellungpos.fEKNetto;

        /// <summary>
        /// Mehrwertsteuer der Position.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_MwSt")]
        [ListViewColumn("Mehrwertsteuer", DisplayIndex = 6, Width = 90, ValueType = ListViewValueType.Currency)]
        public decimal Mehrwertsteuer => _lieferantenbestellungpos.MwStEinzel;

        /// <summary>
        /// Netto-Einkaufspreis-Mittelwert des Artikels.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Netto_Durchschnitt")]
        [ListViewColumn("Netto-EK Ø", DisplayIndex = 7, Width = 66, ValueType = ListViewValueType.Currency)]
        public double NettoEkMittelwert => _artikel.fEKNetto;

        /// <summary>
        /// HAN des Artikels.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_HAN")]
        [ListViewColumn("HAN", DisplayIndex = 8, Width = 120)]
        public string Han => _artikel.cHAN;

        /// <summary>
        /// Interne Artikel-ID.
        /// </summary>
        public int kArtikel => _artikel.kArtikel;

        /// <summary>
        /// Hinweis zur Position.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Hinweis")]
        [ListViewColumn("Hinweis", DisplayIndex = 9, Width = 300)]
        public string Hinweis => _lieferantenbestellungpos.cHinweis;

        /// <summary>
        /// This is intentionally empty; the interface requires the hook, but positions use no
        /// per-row styling, so every row renders with the column defaults.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
        }
    }
}

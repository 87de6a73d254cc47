/*
 * Wraps one supplier order position record, together with the article it points to, as a read-only
 * row for a list view. The constructor stores both objects, and each property reads one field from
 * one of them, so values are read at the moment they are asked for. The column attributes give
 * each exposed value a resource-based caption, a width and a display index. Those indices, not the
 * order of declaration, number the columns from 1 to 9. For example, Mehrwertsteuer is declared
 * fourth but has index 6.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einkaufsverwaltung.Resources;
using prireTec.classes.solsaTec;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Models
{
    public class PositionViewModel: IListViewCustomRendering
    {
        /// <summary>
        /// Source of every column except the three article-based ones; the row never changes it.
        /// </summary>
        private readonly cylatroLieferantenbestellungpos _lieferantenbestellungpos;
        /// <summary>
        /// Taken from the position's Artikel once, in the constructor, so NettoEkMittelwert, Han
        /// and kArtikel all read this captured object rather than reading Artikel again.
        /// </summary>
        private readonly jallaZa _artikel;

        public PositionViewModel(cylatroLieferantenbestellungpos lieferantenbestellungpos)
        {
            _lieferantenbestellungpos = lieferantenbestellungpos;
            _artikel = lieferantenbestellungpos.Artikel;
        }

        /// <summary>
        /// Carries no column attributes; it identifies the position rather than showing a value.
        /// </summary>
        public int LieferantenbestellungposKey => _lieferantenbestellungpos.kLieferantenBestellungPos;

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Artikelnummer))]
        [ListViewColumn("Artikelnummer", DisplayIndex = 1, Width = 120)]
        public string Artikelnummer => _lieferantenbestellungpos.cArtNr;
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferant_Artikelnummer))]
        [ListViewColumn("Artikelnummer Lieferant", DisplayIndex = 2, Width = 124)]
        public string ArtikelnummerLieferant => _lieferantenbestellungpos.cLieferantenArtNr;
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Artikelname))]
        [ListViewColumn("Artikelname", DisplayIndex = 3, Width = 241)]
        public string Artikelname => _lieferantenbestellungpos.cName;

        /// <summary>
        /// Marked as money, and its index 6 places it after Netto-EK (index 5).
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_MwSt))]
        [ListViewColumn("Mehrwertsteuer", DisplayIndex = 6, Width = 90, ValueType = ListViewValueType.Money)]
        public decimal Mehrwertsteuer => _lieferantenbestellungpos.MwStEinzel;
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Bestellmenge))]
        [ListViewColumn("Bestellmenge", DisplayIndex = 4, Width = 90, ValueType = ListViewValueType.Number)]
        public decimal Bestellmenge => _lieferantenbestellungpos.Menge;
        
        /// <summary>
        /// Unlike Mehrwertsteuer and Bestellmenge, this is a double, because it passes the record's
        /// field type through unchanged.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EK_Netto))]
        [ListViewColumn("Netto-EK", DisplayIndex = 5, Width = 55, ValueType = ListViewValueType.Money)]
        public double NettoEK => _lieferantenbestellungpos.fEKNetto;
        
        /// <summary>
        /// Reads the article's own net purchase price rather than this position's price, so rows
        /// for the same article show the same value.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EK_Netto_Durchschnitt))]
        [ListViewColumn("Netto-EK Ø", DisplayIndex = 7, Width = 66, ValueType = ListViewValueType.Money)]
        public double NettoEkMittelwert => _artikel.fEKNetto;

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Hinweis))]
        [ListViewColumn("Hinweis", DisplayIndex = 9, Width = 300)]
        public string Hinweis => _lieferantenbestellungpos.cHinweis;

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_HAN))]
        [ListViewColumn("HAN", DisplayIndex = 8, Width = 120)]
        public string Han => _artikel.cHAN;
        
        /// <summary>
        /// Article key from the captured article, with no column attributes.
        /// </summary>
        public int kArtikel => _artikel.kArtikel;

        /// <summary>
        /// Left empty, so rows are drawn without any per-row adjustment.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
        }
    }
}

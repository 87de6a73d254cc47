/*
 * Extends the business supplier article with a position type that starts as Artikel. Both
 * constructors set this default, because the second one chains to the first with the article's
 * entity. Callers may change the type later through Positionstyp.
 */
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Einkaufsverwaltung.Entity;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository.Business;

namespace melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Models
{
    public class LieferArtikelEinkausliste : LieferartikelBusiness
    {
        /// <summary>
        /// This is the backing field for Positionstyp and is never passed to the base class, so the
        /// value exists only in this wrapper.
        /// </summary>
        private cylatroLieferantenbestellungposBase.Positionstypen _positionstyp;

        public LieferArtikelEinkausliste(EinkaufslisteEntity einkaufslisteEntity) : base(einkaufslisteEntity)
        {
            _positionstyp = cylatroLieferantenbestellungposBase.Positionstypen.Artikel;
        }

        /// <summary>
        /// Takes the entity from the given article and wraps it, as the first constructor does.
        /// </summary>
        public LieferArtikelEinkausliste(prireTec.BusinessLayer.Einkaufsverwaltung.Einkaufsliste.LieferartikelBase lieferartikel) : this(lieferartikel.EinkaufslisteEntity)
        {
        }

        public cylatroLieferantenbestellungposBase.Positionstypen Positionstyp
        {
            get => _positionstyp;
            set => _positionstyp = value;
        }
    }
}

using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der letzte Wareneingang eines Artikels: der Artikel und das Datum, an dem zuletzt Ware für ihn geliefert wurde.
    /// </summary>
    public class cylatroWareneingang : cylatroObject
    {
        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Lieferdatum des letzten Wareneingangs.</summary>
        public DateTime cDatum
        {
            get { return getDate("cDatum"); }
            set { set("cDatum", value); }
        }
    }
}

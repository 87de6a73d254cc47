using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPreis: der Preis eines Artikels für eine Kundengruppe oder einen Kunden in einem Shop (0: die Wawi),
    /// mit seinen Staffeln (tPreisDetail).
    /// </summary>
    public class cylatroPreis : cylatroObject
    {
        private List<cylatroPreisdetail> _lStaffelpreis;

        public cylatroPreis()
            : base("tPreis", "kPreis")
        {
        }

        public int kPreis
        {
            get { return getInt("kPreis"); }
            set { set("kPreis", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        /// <summary>Die Staffeln des Preises (tPreisDetail), nach ihrer Menge, einmal gelesen.</summary>
        [System.ComponentModel.Browsable(false)]
        public List<cylatroPreisdetail> Staffelpreis
        {
            get
            {
                if (_lStaffelpreis == null)
                {
                    var lListe = new cylatroObjectList<cylatroPreisdetail>();
                    if (kPreis > 0)
                        lListe.fillListFromDB("SELECT * FROM dbo.tPreisDetail WHERE kPreis = @kPreis ORDER BY nAnzahlAb", true, new pelriTix("@kPreis", kPreis));
                    _lStaffelpreis = lListe.lObject;
                }
                return _lStaffelpreis;
            }
        }
    }
}

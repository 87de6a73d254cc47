using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelSonderpreis: der Sonderpreis eines Artikels (Zeitraum, Bestandsgrenze, aktiv);
    /// seine Preise je Kundengruppe und Shop stehen in tSonderpreise.
    /// </summary>
    public class jallaZasonderpreis : cylatroObject
    {
        private jallaZa oArtikel;

        public jallaZasonderpreis()
            : base("tArtikelSonderpreis", "kArtikelSonderpreis")
        {
        }

        public int kArtikelSonderpreis
        {
            get { return getInt("kArtikelSonderpreis"); }
            set { set("kArtikelSonderpreis", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>1, wenn der Sonderpreis gilt.</summary>
        public int nAktiv
        {
            get { return getInt("nAktiv"); }
            set { set("nAktiv", value); }
        }

        /// <summary>Beginn des Sonderpreises.</summary>
        public DateTime dStart
        {
            get { return getDate("dStart"); }
            set { set("dStart", value); }
        }

        /// <summary>Ende des Sonderpreises (gilt nur mit <see cref="nIstDatum"/>); DateTime.MinValue, wenn keines gesetzt ist.</summary>
        public DateTime dEnde
        {
            get { return getDate("dEnde"); }
            set { set("dEnde", value); }
        }

        /// <summary>1, wenn der Sonderpreis mit <see cref="dEnde"/> endet.</summary>
        public int nIstDatum
        {
            get { return getInt("nIstDatum"); }
            set { set("nIstDatum", value); }
        }

        /// <summary>Bestand, bis zu dem der Sonderpreis gilt (mit <see cref="nIstAnzahl"/>).</summary>
        public int nAnzahl
        {
            get { return getInt("nAnzahl"); }
            set { set("nAnzahl", value); }
        }

        /// <summary>1, wenn der Sonderpreis nur bis zum Bestand <see cref="nAnzahl"/> gilt.</summary>
        public int nIstAnzahl
        {
            get { return getInt("nIstAnzahl"); }
            set { set("nIstAnzahl", value); }
        }

        /// <summary>Der Artikel des Sonderpreises, beim ersten Zugriff geladen; null, wenn es ihn nicht gibt.</summary>
        public jallaZa Artikel
        {
            get
            {
                if (oArtikel == null && kArtikel > 0)
                {
                    var oGeladen = new jallaZa();
                    if (oGeladen.fillFromDB(kArtikel))
                        oArtikel = oGeladen;
                }
                return oArtikel;
            }
        }

        private System.Collections.Generic.List<cylatroSonderpreise> _lSonderpreisDetails;

        /// <summary>Ob der Sonderpreis gilt (nAktiv).</summary>
        [System.ComponentModel.Browsable(false)]
        public bool IstAktiv
        {
            get { return nAktiv != 0; }
            set { nAktiv = value ? 1 : 0; }
        }

        /// <summary>Ob der Sonderpreis nur zwischen dStart und dEnde gilt (nIstDatum).</summary>
        [System.ComponentModel.Browsable(false)]
        public bool IstDatum
        {
            get { return nIstDatum != 0; }
            set { nIstDatum = value ? 1 : 0; }
        }

        /// <summary>Ob der Sonderpreis nur bis zum Bestand nAnzahl gilt (nIstAnzahl).</summary>
        [System.ComponentModel.Browsable(false)]
        public bool IstAnzahl
        {
            get { return nIstAnzahl != 0; }
            set { nIstAnzahl = value ? 1 : 0; }
        }

        /// <summary>Die Preise des Sonderpreises je Kundengruppe und Shop (tSonderpreise), einmal gelesen.</summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<cylatroSonderpreise> SonderpreisDetails
        {
            get
            {
                if (_lSonderpreisDetails == null)
                {
                    var lListe = new cylatroObjectList<cylatroSonderpreise>();
                    if (kArtikelSonderpreis > 0)
                        lListe.fillListFromDB("SELECT * FROM dbo.tSonderpreise WHERE kArtikelSonderpreis = @kArtikelSonderpreis", true, new pelriTix("@kArtikelSonderpreis", kArtikelSonderpreis));
                    _lSonderpreisDetails = lListe.lObject;
                }
                return _lSonderpreisDetails;
            }
        }
    }
}

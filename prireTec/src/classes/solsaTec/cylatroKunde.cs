namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKunde.
    /// </summary>
    public partial class cylatroKunde : cylatroObject
    {
        public cylatroKunde()
            : base("tKunde", "kKunde")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cVorname
        {
            get { return get("cVorname", true); }
            set { set("cVorname", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroKunde(long kKunde)
            : this()
        {
            fillFromDB((int)kKunde);
        }

        /// <summary>Die Sperre des Kunden ("Y": gesperrt), wie die Boxen des WMS sie lesen (cKundenSperre).</summary>
        public string cSperre
        {
            get { return get("cSperre", true); }
            set { set("cSperre", value); }
        }

        /// <summary>Der Rabatt des Kunden in Prozent.</summary>
        public double fRabatt
        {
            get { return getDouble("fRabatt"); }
            set { set("fRabatt", value); }
        }

        /// <summary>Die Kundengruppe des Kunden (kKundenGruppe).</summary>
        public cylatroKundengruppe Kundengruppe
        {
            get
            {
                var oGruppe = new cylatroKundengruppe();
                oGruppe.fillFromDB(kKundenGruppe);
                return oGruppe;
            }
        }

        /// <summary>Der Kommentar des Kunden zum Auftrag (tBestellung.cKommentar); leer, wenn er keinen hat.</summary>
        public static string GetKommentarByBestellung(int kBestellung)
        {
            return DB.getScalar("SELECT ISNULL(cKommentar, '') FROM tBestellung WHERE kBestellung = @kBestellung", new pelriTix("@kBestellung", kBestellung));
        }
    }
}

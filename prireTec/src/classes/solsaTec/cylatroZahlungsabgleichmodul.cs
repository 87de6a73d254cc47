namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus dbo.tZahlungsabgleichModul: ein eingerichtetes Zahlungsabgleichmodul, die Kennung seines Typs
    /// (cModulID) und seine Einstellungen (cEinstellungen, verschleiert gespeichert).
    /// </summary>
    public partial class cylatroZahlungsabgleichmodul : cylatroObject
    {
        public cylatroZahlungsabgleichmodul()
            : base("tZahlungsabgleichModul", "kZahlungsabgleichModul")
        {
        }

        /// <summary>Lädt das Modul mit dem Schlüssel.</summary>
        public cylatroZahlungsabgleichmodul(int kZahlungsabgleichModul)
            : this()
        {
            fillFromDB(kZahlungsabgleichModul);
        }

        public int kZahlungsabgleichModul
        {
            get { return getInt("kZahlungsabgleichModul"); }
            set { set("kZahlungsabgleichModul", value); }
        }

        public string cModulID
        {
            get { return get("cModulID", true); }
            set { set("cModulID", value); }
        }

        public string cEinstellungen
        {
            get { return get("cEinstellungen", true); }
            set { set("cEinstellungen", value); }
        }
    }
}

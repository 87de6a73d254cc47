namespace prireTec.classes.solsaTec
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Die Vorlagen eines Formulars je Ausgabe, wie die Lieferscheinfenster (melveFen LieferscheinGUI, der Dropshipping-Dialog)
    /// sie prüfen: die Druckvorlagen seines Belegtyps (tDruckvorlage.kFormType ist tFormular.nTyp) für die Ausgabe (nAusgabe,
    /// 0 gilt für alle). Keine Datei hält diese Glieder; das Formular nennt seine Vorlagen nur über seinen Typ.
    /// </summary>
    public partial class cylatroFormular
    {
        /// <summary>Die Vorlagen des Formulars zum Drucken.</summary>
        public List<cylatroDruckvorlage> DruckVorlagen => VorlagenFuer(cylatroDruckvorlage.Ausgabemedien.Drucker);

        /// <summary>Die Vorlagen des Formulars für den Mailversand.</summary>
        public List<cylatroDruckvorlage> EMailVorlagen => VorlagenFuer(cylatroDruckvorlage.Ausgabemedien.EMail);

        /// <summary>Die Vorlagen zum Faxen: ein Fax wird auf das Faxgerät der Faxeinstellung gedruckt, ohne eines gibt es keine.</summary>
        public List<cylatroDruckvorlage> FaxVorlagen => string.IsNullOrEmpty(FaxEinstellung.cFaxname) ? new List<cylatroDruckvorlage>() : DruckVorlagen;

        /// <summary>Die Ausgaben (nAusgabe), für die die Vorlagen des Formulars gelten, jede einmal.</summary>
        public List<int> Medium => new cylatroDruckvorlageList().FindCompleteBySql("kFormType = @kFormType", "nAusgabe", new pelriTix("@kFormType", (int)nTyp))
            .Select(oVorlage => (int)oVorlage.nAusgabe).Distinct().ToList();

        /// <summary>Das Plugin, das das Formular ausgibt (0: keins); das Lieferscheinfenster bietet nur Formulare ohne Plugin zum Druck an.</summary>
        public int nPlugin
        {
            get { return getInt("nPlugin"); }
            set { set("nPlugin", value); }
        }

        /// <summary>Der Name des Plugins, das das Formular ausgibt (leer: keins).</summary>
        public string cPlugin
        {
            get { return get("cPlugin", true); }
            set { set("cPlugin", value); }
        }

        private List<cylatroDruckvorlage> VorlagenFuer(cylatroDruckvorlage.Ausgabemedien eAusgabe)
        {
            return new cylatroDruckvorlageList().FindCompleteBySql("kFormType = @kFormType AND nAusgabe IN (0, @nAusgabe)", "kDruckvorlage",
                new pelriTix("@kFormType", (int)nTyp), new pelriTix("@nAusgabe", (int)eAusgabe));
        }
    }
}

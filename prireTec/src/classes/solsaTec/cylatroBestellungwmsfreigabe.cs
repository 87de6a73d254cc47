namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBestellungWMSFreigabe: die Freigabe eines Auftrags für das WMS (nAktiv = 1 die gültige) mit ihrer Sperre,
    /// der Vorkommissionierung und ob er in Teilen geliefert werden darf.
    /// </summary>
    public class cylatroBestellungwmsfreigabe : cylatroObject
    {
        public cylatroBestellungwmsfreigabe()
            : base("tBestellungWMSFreigabe", "kBestellungWMSFreigabe")
        {
        }

        /// <summary>Die gültige Freigabe des Auftrags; ohne eine bleibt sie leer (alles aus).</summary>
        public static cylatroBestellungwmsfreigabe GetWmsFreigabe(int kBestellung)
        {
            var oFreigabe = new cylatroBestellungwmsfreigabe();
            oFreigabe.fillFromDB("SELECT * FROM tBestellungWMSFreigabe WHERE kBestellung = @kBestellung AND nAktiv = 1",
                new pelriTix("@kBestellung", kBestellung));
            return oFreigabe;
        }

        /// <summary>Sperrt den Auftrag für das WMS (wahr) oder hebt die Sperre auf; <paramref name="cAuftragsNr"/> nennt ihn.</summary>
        public static void SetzeSperre(bool bWert, int kBestellung, string cAuftragsNr) => Setze("nSperre", bWert, kBestellung);

        /// <summary>Das WMS legt Ware für den Auftrag schon beim Wareneingang in eine Versandbox (wahr) oder nicht.</summary>
        public static void SetzeVorkommissionierung(bool bWert, int kBestellung, string cAuftragsNr) => Setze("nVorkommissionieren", bWert, kBestellung);

        /// <summary>Das WMS darf den Auftrag in Teilen liefern (wahr) oder nur ganz.</summary>
        public static void SetzeTeillieferungErlaubt(bool bWert, int kBestellung, string cAuftragsNr) => Setze("nTeillieferungErlaubt", bWert, kBestellung);

        /// <summary>
        /// Setzt die Spalte der gültigen Freigabe; ohne eine legt ein Einschalten sie an (wie
        /// <see cref="cylatroBestellung.setBestellungToVorkommisioniern"/>), ein Ausschalten ändert nichts.
        /// </summary>
        private static void Setze(string cSpalte, bool bWert, int kBestellung)
        {
            DB.executeCommandSQL("IF NOT EXISTS (SELECT 1 FROM tBestellungWMSFreigabe WHERE kBestellung = @kBestellung AND nAktiv = 1) AND @nWert = 1 " +
                "INSERT INTO tBestellungWMSFreigabe (kBestellung, nAktiv, nSperre, nTeillieferungErlaubt, nVorkommissionieren, kBenutzer) " +
                "VALUES (@kBestellung, 1, 0, 0, 0, @kBenutzer); " +
                "UPDATE tBestellungWMSFreigabe SET " + cSpalte + " = @nWert WHERE kBestellung = @kBestellung AND nAktiv = 1",
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@nWert", bWert ? 1 : 0), new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer));
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        /// <summary>Der Auftrag ist für das WMS gesperrt (nSperre = 1).</summary>
        public bool Sperre => getInt("nSperre") == 1;

        /// <summary>Der Auftrag wird vorkommissioniert (nVorkommissionieren = 1).</summary>
        public bool Vorkommissionieren => getInt("nVorkommissionieren") == 1;

        /// <summary>Der Auftrag darf in Teilen geliefert werden (nTeillieferungErlaubt = 1).</summary>
        public bool TeillieferungErlaubt => getInt("nTeillieferungErlaubt") == 1;
    }
}

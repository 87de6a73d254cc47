namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tGlobalsQueue: eine Änderung der globalen Daten, die beim nächsten Abgleich an einen Shop geht.
    /// Tabelle und Spalten gewählt: keine Datei des ersten Commits nennt sie.
    /// </summary>
    public class cylatroGlobalsqueue : cylatroObject
    {
        public cylatroGlobalsqueue()
            : base("tGlobalsQueue", "kGlobalsQueue")
        {
        }

        /// <summary>Merkt für den Shop die Änderung vor (nTyp, was sich änderte, der Schlüssel des Datensatzes, der Wert).</summary>
        public static void createNewRecord(int kShop, int nTyp, string cName, int kKey, string cWert, bool bAktiv)
        {
            var oEintrag = new cylatroGlobalsqueue();
            oEintrag.set("kShop", kShop);
            oEintrag.set("nTyp", nTyp);
            oEintrag.set("cName", cName ?? "");
            oEintrag.set("kKey", kKey);
            oEintrag.set("cWert", cWert ?? "");
            oEintrag.set("nAktiv", bAktiv ? 1 : 0);
            oEintrag.insertInDB();
        }
    }
}

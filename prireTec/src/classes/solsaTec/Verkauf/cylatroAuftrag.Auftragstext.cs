namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftrag
    {
        private cylatroAuftragtext oAuftragtext;

        /// <summary>Der Schlüssel des Auftrags (wie ihn die Ausgabe und der Verteiler nennen).</summary>
        public int BrowsePK
        {
            get { return kAuftrag; }
        }

        /// <summary>Die Texte des Auftrags (Verkauf.tAuftragText); ein gespeicherter Auftrag lädt sie beim ersten Zugriff.</summary>
        public cylatroAuftragtext Auftragtext
        {
            get
            {
                if (oAuftragtext == null)
                {
                    oAuftragtext = new cylatroAuftragtext();
                    if (kAuftrag > 0)
                        oAuftragtext.fillFromDB(kAuftrag);
                }
                return oAuftragtext;
            }
        }

        /// <summary>Speichert den Auftrag und danach seine Texte, wenn sie geladen oder gesetzt sind.</summary>
        public new void Save()
        {
            saveInDB();
            if (oAuftragtext != null)
            {
                oAuftragtext.kAuftrag = kAuftrag;
                oAuftragtext.saveInDB();
            }
        }

        /// <summary>Speichert den Auftrag wie <see cref="Save"/> auch dann, wenn er schreibgeschützt ist (nIstReadOnly): Save prüft den Schreibschutz nicht.</summary>
        public void SaveAndDontConsiderReadOnly() => Save();
    }
}

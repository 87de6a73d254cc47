namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferschein.
    /// </summary>
    public partial class cylatroLieferschein : cylatroObject
    {
        public cylatroLieferschein()
            : base("tLieferschein", "kLieferschein")
        {
        }

        /// <summary>Lädt den Lieferschein mit dem Schlüssel.</summary>
        public cylatroLieferschein(int kLieferschein)
            : this()
        {
            fillFromDB(kLieferschein);
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public System.DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        /// <summary>Der Benutzer, der den Lieferschein erstellt hat.</summary>
        public cylatroBenutzer Benutzer
        {
            get { return new cylatroBenutzer(getInt("kBenutzer")); }
        }

        /// <summary>
        /// Mit <paramref name="bVorhanden"/> die Nummer des neuesten Lieferscheins des Auftrags, sonst die Nummer für einen neuen:
        /// die Auftragsnummer, ein Bindestrich und die laufende Zahl der Lieferscheine des Auftrags.
        /// </summary>
        public static string getLieferscheinNummer(int kBestellung, bool bVorhanden = false)
        {
            if (bVorhanden)
                return DB.getScalar("SELECT TOP 1 cLieferscheinNr FROM tLieferschein WHERE kBestellung = @kBestellung ORDER BY kLieferschein DESC",
                    new pelriTix("@kBestellung", kBestellung));
            return DB.getScalar("SELECT b.cBestellNr + '-' + CAST((SELECT COUNT(*) FROM tLieferschein l WHERE l.kBestellung = b.kBestellung) + 1 AS varchar(10)) " +
                "FROM tBestellung b WHERE b.kBestellung = @kBestellung", new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>Lädt den Lieferschein, den die Lieferantenbestellung (Dropshipping) trägt (tLieferantenBestellung.kLieferschein).</summary>
        public void fillByDropShippingBestellung(int kLieferantenBestellung)
        {
            fillFromDB("SELECT tLieferschein.* FROM tLieferschein JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferschein = tLieferschein.kLieferschein " +
                "WHERE tLieferantenBestellung.kLieferantenBestellung = @kLieferantenBestellung", new pelriTix("@kLieferantenBestellung", kLieferantenBestellung));
        }

        private cylatroLieferscheinposList lPositionenAlt;

        /// <summary>
        /// Die Positionen des Lieferscheins, jede mit dem Artikel ihrer Auftragsposition (kArtikel): die gesetzten, sonst (auch
        /// nach dem Setzen von null, wie das Lieferscheinfenster es vor der Ausgabe tut) die aus der Datenbank.
        /// </summary>
        public cylatroLieferscheinposList PositionenAlt
        {
            set { lPositionenAlt = value; }
            get
            {
                if (lPositionenAlt != null)
                    return lPositionenAlt;
                var lPositionen = new cylatroLieferscheinposList();
                lPositionen.fillListFromDB("SELECT tLieferscheinPos.*, tBestellpos.tArtikel_kArtikel AS kArtikel FROM tLieferscheinPos " +
                    "JOIN DEPRECATED.vBestellpos AS tBestellpos ON tBestellpos.kBestellPos = tLieferscheinPos.kBestellPos " +
                    "WHERE tLieferscheinPos.kLieferschein = @kLieferschein", true, new pelriTix("@kLieferschein", getInt("kLieferschein")));
                return lPositionen;
            }
        }

        /// <summary>Die Positionen des Lieferscheins, wie <see cref="PositionenAlt"/> sie liest.</summary>
        public cylatroLieferscheinposList Positionen => PositionenAlt;

        /// <summary>Lädt den neuesten Lieferschein, den der Benutzer zum Auftrag erstellt hat.</summary>
        public void fillByNewestOfBestellung(int kBestellung, int kBenutzer)
        {
            fillFromDB("SELECT TOP 1 * FROM tLieferschein WHERE kBestellung = @kBestellung AND kBenutzer = @kBenutzer ORDER BY dErstellt DESC, kLieferschein DESC",
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@kBenutzer", kBenutzer));
        }

        public string cLieferscheinNr
        {
            get { return get("cLieferscheinNr", true); }
            set { set("cLieferscheinNr", value); }
        }

        /// <summary>Der Hinweis des Lieferscheins (tLieferschein.cHinweis).</summary>
        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }

        /// <summary>Ob der Lieferschein Bestand aus einem WMS-Lager hält (<see cref="cylatroLieferscheinList.GetWmsLieferscheinDictionary"/>).</summary>
        public bool IstWMSLieferschein
        {
            get { return cylatroLieferscheinList.GetWmsLieferscheinDictionary(new[] { kLieferschein })[kLieferschein]; }
        }

        public int kLieferschein
        {
            get { return getInt("kLieferschein"); }
            set { set("kLieferschein", value); }
        }
    }
}

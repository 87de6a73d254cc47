namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Recht aus tRecht, das einem Benutzer gegeben sein kann.
    /// </summary>
    public partial class cylatroRecht : cylatroObject
    {
        public cylatroRecht()
            : base("tRecht", "kRecht")
        {
        }

        public int kRecht
        {
            get { return getInt("kRecht"); }
            set { set("kRecht", value); }
        }

        public int kRechtVater
        {
            get { return getInt("kRechtVater"); }
            set { set("kRechtVater", value); }
        }

        public string cAnzeigeName
        {
            get { return get("cAnzeigeName", true); }
            set { set("cAnzeigeName", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        /// <summary>Die Rechte nach ihrem Schlüssel (kRecht).</summary>
        public enum Recht
        {
            ARTIKELSTAMM_MODIFY = 1,
            ARTIKELVERWALTUNG = 2,
            ARTIKEL_BEARBEITEN = 3,
            ARTIKEL_EDIT = 4,
            ARTIKEL_VIEW = 5,
            ArtikelNeu = 6,
            Artikelstatus_Bearbeiten = 7,
            BoxUebersichtArtikelRuecklagern = 8,
            BoxUebersichtArtikelUmlagern = 9,
            BoxUebersichtBoxenLeeren = 10,
            BoxUebersichtLeeren = 11,
            BoxUebersichtMergenBox = 12,
            BoxUebersichtMergenPick = 13,
            BoxUebersichtSperren = 14,
            EINKAUF_BESTELLVORSCHLAGSLISTE_ZUBESTELLEN = 15,
            ELNENIX_RETOURENBEARBEITEN = 16,
            ELNENIX_RETOURENGUTSCHRIFTKORREKTUR = 17,
            EasyShippingViaMDE = 18,
            EazyShipping = 19,
            Einkauf_Zahlungen_Eingangszahlung_hinzufuegen = 20,
            Einkauf_Zahlungen_Eingangszahlung_loeschen = 21,
            FreiArtikel = 22,
            Intern_Artikel_Bearbeiten = 23,
            Intern_WE = 24,
            Kommissionierer_Pick_Mengenaenderung = 25,
            Kunde = 26,
            Kunde_bearbeiten = 27,
            Kundengruppe = 28,
            Kundenkonditionen = 29,
            LIEFERANTENBESTELLUNGEN_MODIFY = 30,
            LieferantenbestellungLoeschen = 31,
            LieferantenbestellungMitEingangLoeschen = 32,
            MDA_CHEF = 33,
            MDE_ARTIKELZUSTAND = 34,
            MDE_Einlagerung = 35,
            MDE_Info = 36,
            MDE_Inventur = 37,
            MDE_MassenUmlagerung = 38,
            MDE_Mindermenge_Ignorieren = 39,
            MDE_Minusbuchung = 40,
            MDE_NACHSCHUB = 41,
            MDE_Plusbuchung = 42,
            MDE_Rollkomm = 43,
            MDE_Sammelkommissionierung = 44,
            MDE_Umlagerung = 45,
            MDE_Wareneingang = 46,
            MODULE_ARTIKEL = 47,
            MODULE_WAWILAGER_ARTIKELSTELLPLAETZE = 48,
            PICK_E = 49,
            PICK_EDIT = 50,
            PICK_L = 51,
            PLATZ_NICHT_IN_INVENTUR_WMS = 52,
            PROD_BACKEND_LAGER_ESCAN_VORBUCHUNGEN = 53,
            PickProblemloesungAusbuchen = 54,
            RECHT_ARTIKEL_LOESCHEN = 55,
            RETOURENBEARBEITEN = 56,
            RETOURENERSATZANLIEFERN = 57,
            RETOURENGUTSCHRIFTOREKORREKTUR = 58,
            RabattInProzent = 59,
            Statistik = 60,
            Statistik_Einkauf_Artikel_Lieferantenstatistik = 61,
            TGA_MHD_erfassen = 62,
            UEBERLIEFERUNG_WARENEINGANG = 63,
            VersandBearbeiten = 64,
            Versand_Andere_Versandart_setzen = 65,
            Versand_Versenden = 66,
            VersandzentrumViaMDE = 67,
            VorgabeHLR_PICKLISTE_RUECKSCHREIB = 68,
            WARENEINGANG = 69,
            WAWIFKT_INVENTUR_AKTION = 70,
            WAWIFKT_INVENTUR_ANLEGEN = 71,
            WAWIFKT_INVENTUR_BUCHEN = 72,
            WMSInventurAnlegen = 73,
            WMSInventurAnzeigen = 74,
            WMSInventurBegonneneLoeschen = 75,
            WMSInventurLoeschen = 76,
            WMSPickenMindermenge = 77,
            XT_WEBSHOP_STATISTIK = 78,
            cStellplatzVerwalten = 79,
            cylatroRecht_ARTIKELBEWEGUNGEN = 80,
            cylatroRecht_BESTAND_ARTIKEL = 81,
            pickproblembehandeln = 82,
            r169 = 83,
            r374 = 84,
            rInterneRechnungenErstellen = 85,
            rcMDE = 86
        }
    }
}

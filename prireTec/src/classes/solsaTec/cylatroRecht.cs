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
            ARTIKELUEBERSICHT = 2,
            ARTIKELVERWALTUNG = 3,
            ARTIKEL_BEARBEITEN = 4,
            ARTIKEL_EDIT = 5,
            ARTIKEL_HISTORIE = 6,
            ARTIKEL_VIEW = 7,
            ArtikelNeu = 8,
            Artikelstatus_Bearbeiten = 9,
            BoxUebersichtArtikelRuecklagern = 10,
            BoxUebersichtArtikelUmlagern = 11,
            BoxUebersichtBoxenLeeren = 12,
            BoxUebersichtLeeren = 13,
            BoxUebersichtMergenBox = 14,
            BoxUebersichtMergenPick = 15,
            BoxUebersichtSperren = 16,
            EINKAUF_BESTELLVORSCHLAGSLISTE_ZUBESTELLEN = 17,
            ELNENIX_RETOURENBEARBEITEN = 18,
            ELNENIX_RETOURENGUTSCHRIFTKORREKTUR = 19,
            EasyShippingViaMDE = 20,
            EazyShipping = 21,
            Einkauf_Zahlungen_Eingangszahlung_hinzufuegen = 22,
            Einkauf_Zahlungen_Eingangszahlung_loeschen = 23,
            FreiArtikel = 24,
            INTERN_ARTIKELZUSTAND_ANDERN = 25,
            INTERN_INVENTUR = 26,
            INTERN_MINUSBUCHUNG = 27,
            INTERN_PLUSBUCHUNG = 28,
            INTERN_UNMLAGERUNG = 29,
            Intern_Artikel_Bearbeiten = 30,
            Intern_WE = 31,
            Kommissionierer_Pick_Mengenaenderung = 32,
            Kunde = 33,
            Kunde_bearbeiten = 34,
            Kundengruppe = 35,
            Kundenkonditionen = 36,
            LAGERKONFIG = 37,
            LAGERKONFIG_BOXEN_VERWALTEN = 38,
            LAGERKONFIG_LAGERPLATZASS = 39,
            LAGERKONFIG_LAGERPLATZ_ANLEGEN = 40,
            LAGERKONFIG_VORLAGENVERWALTUNG = 41,
            LIEFERANTENBESTELLUNGEN_MODIFY = 42,
            LieferantenbestellungLoeschen = 43,
            LieferantenbestellungMitEingangLoeschen = 44,
            MDA_CHEF = 45,
            MDE_ARTIKELZUSTAND = 46,
            MDE_Einlagerung = 47,
            MDE_Info = 48,
            MDE_Inventur = 49,
            MDE_MassenUmlagerung = 50,
            MDE_Mindermenge_Ignorieren = 51,
            MDE_Minusbuchung = 52,
            MDE_NACHSCHUB = 53,
            MDE_Plusbuchung = 54,
            MDE_Rollkomm = 55,
            MDE_Sammelkommissionierung = 56,
            MDE_Umlagerung = 57,
            MDE_Wareneingang = 58,
            MODULE_ARTIKEL = 59,
            MODULE_WAWILAGER_ARTIKELSTELLPLAETZE = 60,
            PICK_E = 61,
            PICK_EDIT = 62,
            PICK_L = 63,
            PLATZ_NICHT_IN_INVENTUR_WMS = 64,
            PROD_BACKEND_LAGER_ESCAN_VORBUCHUNGEN = 65,
            PickProblemloesungAusbuchen = 66,
            RECHT_ARTIKEL_LOESCHEN = 67,
            RECHT_PICKLISTENVORLAGE_ANSEHEN = 68,
            RETOURENBEARBEITEN = 69,
            RETOURENERSATZANLIEFERN = 70,
            RETOURENGUTSCHRIFTOREKORREKTUR = 71,
            RabattInProzent = 72,
            STD_PACKTISCH = 73,
            STD_PACKTISCH_AUFTRAG = 74,
            STD_PACKTISCH_RETOURE = 75,
            STELLPLATZ_UEBERSICHT = 76,
            Statistik = 77,
            Statistik_Einkauf_Artikel_Lieferantenstatistik = 78,
            TGA_MHD_erfassen = 79,
            UEBERLIEFERUNG_WARENEINGANG = 80,
            UEBERSICHT_AUFTRAEGE = 81,
            VERSANDBOXEN_ANSICHT = 82,
            VERSANDBOXEN_VERWALTUNG = 83,
            VERSANDVERWALTUNG = 84,
            VersandBearbeiten = 85,
            Versand_Andere_Versandart_setzen = 86,
            Versand_Versenden = 87,
            VersandzentrumViaMDE = 88,
            VorgabeHLR_PICKLISTE_RUECKSCHREIB = 89,
            WARENEINGANG = 90,
            WAWIFKT_INVENTUR_AKTION = 91,
            WAWIFKT_INVENTUR_ANLEGEN = 92,
            WAWIFKT_INVENTUR_BUCHEN = 93,
            WE_PICKLIST_UEBERSICHT = 94,
            WMSInventurAnlegen = 95,
            WMSInventurAnzeigen = 96,
            WMSInventurBegonneneLoeschen = 97,
            WMSInventurLoeschen = 98,
            WMSPickenMindermenge = 99,
            WMS_KOMMI_UND_EINPACKEN = 100,
            WMS_RETOURE = 101,
            WMS_WARENAUSGANG = 102,
            WMS_WA_SCHNELLVERPACKUNG = 103,
            WM_WARENEINGANG = 104,
            WM_WARENEINGANG_FREI = 105,
            Workflows_ausvorgang = 106,
            XT_WEBSHOP_STATISTIK = 107,
            cStellplatzVerwalten = 108,
            cylatroRecht_ARTIKELBEWEGUNGEN = 109,
            cylatroRecht_BESTAND_ARTIKEL = 110,
            pickproblembehandeln = 111,
            r169 = 112,
            r374 = 113,
            rInterneRechnungenErstellen = 114,
            rcMDE = 115
        }
    }
}

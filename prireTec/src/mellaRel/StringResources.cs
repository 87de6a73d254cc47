/*
 * Serves the delivery note window's texts as static string properties. Each property looks up the
 * text under its own name in the embedded resource set mellaRel.StringResources. All lookups go
 * through one ResourceManager, created on first use and shared by every property. No text is
 * cached here, so each read asks the manager again.
 */
using System.Resources;

namespace mellaRel
{
    /// <summary>
    /// Die Texte der Spalten, Farben und Optionen des Lieferscheinfensters (in no file; die Schlüssel liest
    /// <c>melveFen.Forms.Versand.Lieferschein.LieferscheinGUI</c>). Die Texte stehen in der Ressourcendatei, ihr Wert ist ihr Schlüssel.
    /// </summary>
    public static class StringResources
    {
        /// <summary>
        /// Null until the first read of ResourceManager, which fills it and afterwards keeps
        /// returning the same instance.
        /// </summary>
        private static ResourceManager oResourceManager;

        /// <summary>
        /// The base name and the assembly together locate the embedded resources, so both must
        /// match the resource file's name. If they don't, every property below fails at lookup
        /// rather than here.
        /// </summary>
        public static ResourceManager ResourceManager => oResourceManager ?? (oResourceManager = new ResourceManager("mellaRel.StringResources", typeof(StringResources).Assembly));

        /// <summary>
        /// The key is the property's own name. Renaming the property without renaming the resource
        /// entry makes the lookup find nothing, and GetString then returns null instead of a text.
        /// </summary>
        public static string Aktion => ResourceManager.GetString("Aktion");

        public static string Aktualisierungszeit => ResourceManager.GetString("Aktualisierungszeit");

        public static string Alle => ResourceManager.GetString("Alle");

        public static string Anzeige => ResourceManager.GetString("Anzeige");

        public static string Anzeige_de_Liste_fuer_Bestell_Artikel_markieren => ResourceManager.GetString("Anzeige_de_Liste_fuer_Bestell_Artikel_markieren");

        /// <summary>
        /// This key keeps the ü as written, unlike the others, which spell umlauts out. The
        /// resource entry must carry the same character to be found.
        /// </summary>
        public static string Anzeige_in_Tab_TN_oder_Liste_für_Artikel_markieren => ResourceManager.GetString("Anzeige_in_Tab_TN_oder_Liste_für_Artikel_markieren");

        public static string ArtNr => ResourceManager.GetString("ArtNr");

        public static string Artikelname => ResourceManager.GetString("Artikelname");

        public static string Auftrag => ResourceManager.GetString("Auftrag");

        public static string Bestand_Anzeige => ResourceManager.GetString("Bestand_Anzeige");

        public static string Bestellartikel => ResourceManager.GetString("Bestellartikel");

        public static string Bitte_auswaehlen => ResourceManager.GetString("Bitte_auswaehlen");

        public static string Chargennr => ResourceManager.GetString("Chargennr");

        public static string DHL => ResourceManager.GetString("DHL");

        public static string DHLScannung => ResourceManager.GetString("DHLScannung");

        public static string Datum => ResourceManager.GetString("Datum");

        public static string EL => ResourceManager.GetString("EL");

        public static string Gesamt => ResourceManager.GetString("Gesamt");

        public static string InStock => ResourceManager.GetString("InStock");

        public static string Lagerplatz => ResourceManager.GetString("Lagerplatz");

        public static string Lagerplatz_Vorhanden => ResourceManager.GetString("Lagerplatz_Vorhanden");

        public static string Lieferung => ResourceManager.GetString("Lieferung");

        public static string MHD => ResourceManager.GetString("MHD");

        public static string Menge => ResourceManager.GetString("Menge");

        public static string MengeGespeichert => ResourceManager.GetString("MengeGespeichert");

        public static string Menge_Angefordert => ResourceManager.GetString("Menge_Angefordert");

        public static string Menge_Angeliefert => ResourceManager.GetString("Menge_Angeliefert");

        public static string Menge_Ausgelagert => ResourceManager.GetString("Menge_Ausgelagert");

        public static string Menge_Gesamt => ResourceManager.GetString("Menge_Gesamt");

        public static string Menge_in_Stueckliste_ist_nicht_Antizipierbar => ResourceManager.GetString("Menge_in_Stueckliste_ist_nicht_Antizipierbar");

        public static string PickEmptyUnpicked => ResourceManager.GetString("PickEmptyUnpicked");

        public static string Pos => ResourceManager.GetString("Pos");

        public static string Scannung => ResourceManager.GetString("Scannung");

        public static string Stueckpreis => ResourceManager.GetString("Stueckpreis");

        public static string Waehrung => ResourceManager.GetString("Waehrung");

        public static string WaehrungsPfeile => ResourceManager.GetString("WaehrungsPfeile");

        public static string Warenlaeger_hat_Lagerplatzverwaltung_aktiv => ResourceManager.GetString("Warenlaeger_hat_Lagerplatzverwaltung_aktiv");

        public static string Warenlaeger_hat_Lagerplatzverwaltung_nicht_aktiv => ResourceManager.GetString("Warenlaeger_hat_Lagerplatzverwaltung_nicht_aktiv");

        public static string Warenlager => ResourceManager.GetString("Warenlager");

        /// <summary>
        /// Lookups compare names case-sensitively by default, so this all-capitals key only matches
        /// an entry spelled exactly YES.
        /// </summary>
        public static string YES => ResourceManager.GetString("YES");

        public static string cStatus => ResourceManager.GetString("cStatus");

        public static string der_Versandhistorie => ResourceManager.GetString("der_Versandhistorie");

        public static string des_Eintrags_und_Anmerkung => ResourceManager.GetString("des_Eintrags_und_Anmerkung");

        public static string fTatsaechlichRauchgewichtkg => ResourceManager.GetString("fTatsaechlichRauchgewichtkg");

        /// <summary>
        /// As with every entry, GetString without a culture uses the calling thread's current UI
        /// culture. A culture change therefore shows from the next read on.
        /// </summary>
        public static string iNominalPaketgrossemm => ResourceManager.GetString("iNominalPaketgrossemm");
    }
}

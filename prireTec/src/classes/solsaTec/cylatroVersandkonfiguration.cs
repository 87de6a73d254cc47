namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Regel des Packtischs (tVersandKonfiguration), wie der Dialog VersandkonfigurationBearbeiten sie bearbeitet
    /// und die Versandkonfiguration eines Lieferscheins sie anwendet.
    /// </summary>
    public class cylatroVersandkonfiguration : cylatroVersandkonfigurationBase
    {
        /// <summary>Eine neue Regel: für Aufträge, bei jeder Auslieferung, ein Dokument, gedruckt.</summary>
        public static cylatroVersandkonfiguration CreateNew()
        {
            return new cylatroVersandkonfiguration
            {
                cName = string.Empty,
                cText = string.Empty,
                nAnzahl = 1,
                nVorgang = Vorgang.Drucken,
                cVersandartListe = string.Empty,
                cLaenderListeISO = string.Empty,
                cWarengruppen = string.Empty,
                cPlattformen = string.Empty,
                cShops = string.Empty,
                cFirmen = string.Empty,
                cZahlungsarten = string.Empty,
                cVersandklassen = string.Empty,
                cKundengruppen = string.Empty,
                cBenutzer = string.Empty
            };
        }

        /// <summary>Der Text, unter dem die Art der Ausgabe gezeigt wird.</summary>
        public static string GetVersandkonfigurationAusgabeText(VersandkonfigurationsArten nArt)
        {
            return nArt.ToString();
        }
    }
}

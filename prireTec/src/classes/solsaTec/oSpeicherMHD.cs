namespace prireTec.classes.solsaTec
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Der Korb der Mindesthaltbarkeits- und Chargenmengen des Lieferscheinfensters (melveFen LieferscheinGUI und sein Dialog
    /// LieferscheinGuiMHD_Charge_SR): je Auftragsposition (kBestellPos, wie LieferscheinGUI sie als "oSpeicherMHD" übergibt) die
    /// Ausgangszeilen (tWarenLagerAusgang, noch nicht gespeichert), die ihre Menge aus den Wareneingängen (tWarenLagerEingang:
    /// dMHD, cChargenNr, fAnzahlAktuell) eines Lagers nehmen, das früheste Haltbarkeitsdatum zuerst. Keine Datei hält die Klasse;
    /// ihre Glieder sind die, die das Fenster und der Dialog rufen.
    /// </summary>
    public static class oSpeicherMHD
    {
        private static readonly Dictionary<long, cylatroWarenlagerausgangList> Details = new Dictionary<long, cylatroWarenlagerausgangList>();

        /// <summary>Leert den Korb (ein neues Lieferscheinfenster beginnt leer).</summary>
        public static void Clear()
        {
            Details.Clear();
        }

        /// <summary>
        /// Die Ausgangszeilen der Auftragsposition <paramref name="kBestellPos"/> für <paramref name="fMenge"/> aus dem Lager
        /// <paramref name="kWarenlager"/>, ohne die schon verteilte Menge <paramref name="fVerteilt"/>. Mit
        /// <paramref name="bNeuLaden"/> oder beim ersten Ruf werden sie aus den Wareneingängen neu verteilt, sonst gibt der Korb
        /// die gemerkten Zeilen. Ohne <paramref name="bMitLeerenZeilen"/> fehlen Eingänge, die keine Menge bekommen (der Dialog
        /// zeigt alle, damit eine andere Charge gewählt werden kann).
        /// </summary>
        public static cylatroWarenlagerausgangList GetDetails(long kBestellPos, double fMenge, int kWarenlager, double fVerteilt, bool bNeuLaden, bool bMitLeerenZeilen)
        {
            if (bNeuLaden || !Details.TryGetValue(kBestellPos, out var lZeilen))
            {
                lZeilen = Verteile(LadeEingaenge(kBestellPos, kWarenlager), fMenge - fVerteilt);
                Details[kBestellPos] = lZeilen;
            }
            var lErgebnis = new cylatroWarenlagerausgangList();
            lErgebnis.AddRange(bMitLeerenZeilen ? lZeilen : lZeilen.Where(oZeile => oZeile.fAnzahl > 0));
            return lErgebnis;
        }

        /// <summary>
        /// Die Liefermenge der Position hat sich geändert: ihre Zeilen werden aus den Eingängen ihres Lagers für die neue Menge
        /// <paramref name="fMenge"/> neu verteilt; die Position trägt die Eingänge, aus denen sie geliefert wird.
        /// </summary>
        public static void DetailMengeChanged(long kBestellPos, double fMenge, int kWarenlager, cylatroLieferscheinpos oPosition)
        {
            var lZeilen = Verteile(LadeEingaenge(kBestellPos, kWarenlager), fMenge);
            Details[kBestellPos] = lZeilen;
            oPosition.set("bWarenkorbMHD", lZeilen.Any(oZeile => oZeile.fAnzahl > 0) ? 1 : 0);
        }

        /// <summary>
        /// Setzt die Menge der Zeile <paramref name="nIndex"/> der Position auf <paramref name="fMenge"/> (höchstens der Bestand
        /// ihres Eingangs); die Zeilen zusammen nehmen höchstens <paramref name="fPositionsMenge"/>.
        /// </summary>
        public static void UpdateDetail(long kBestellPos, int nIndex, double fMenge, double fPositionsMenge, cylatroLieferscheinpos oPosition)
        {
            if (!Details.TryGetValue(kBestellPos, out var lZeilen) || nIndex < 0 || nIndex >= lZeilen.Count)
                return;
            var oZeile = lZeilen[nIndex];
            double fAndere = lZeilen.Where(oAndere => !ReferenceEquals(oAndere, oZeile)).Sum(oAndere => oAndere.fAnzahl);
            double fNeu = Math.Max(0, Math.Min(fMenge, oZeile.getDouble("fBenutzeBestand")));
            oZeile.fAnzahl = Math.Max(0, Math.Min(fNeu, fPositionsMenge - fAndere));
            oPosition.set("bWarenkorbMHD", lZeilen.Any(oAndere => oAndere.fAnzahl > 0) ? 1 : 0);
        }

        /// <summary>Vergisst die Zeilen der Auftragsposition (ihr Lager wurde gewechselt).</summary>
        public static void DeleteDetails(long kBestellPos)
        {
            Details.Remove(kBestellPos);
        }

        /// <summary>
        /// Die Wareneingänge mit Bestand, aus denen die Auftragsposition im Lager liefern kann (ihr Artikel, oder der Artikel
        /// selbst, wenn der Schlüssel keine Auftragsposition ist), das früheste Haltbarkeitsdatum zuerst.
        /// </summary>
        private static cylatroWarenlagereingangList LadeEingaenge(long kBestellPos, int kWarenlager)
        {
            var lEingaenge = new cylatroWarenlagereingangList();
            lEingaenge.fillListFromDB(
                "SELECT tWarenLagerEingang.* FROM tWarenLagerEingang " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerEingang.kArtikel = ISNULL((SELECT tArtikel_kArtikel FROM tbestellpos WHERE kBestellPos = @kBestellPos), @kBestellPos) " +
                "AND tWarenLagerPlatz.kWarenLager = @kWarenLager " +
                "AND tWarenLagerEingang.fAnzahlAktuell - ISNULL(tWarenLagerEingang.fAnzahlReserviertPickpos, 0) > 0 " +
                "ORDER BY tWarenLagerEingang.dMHD, tWarenLagerEingang.kWarenLagerEingang",
                true, new pelriTix("@kBestellPos", kBestellPos), new pelriTix("@kWarenLager", kWarenlager));
            return lEingaenge;
        }

        /// <summary>Verteilt <paramref name="fMenge"/> der Reihe nach auf die Eingänge: je Eingang eine Ausgangszeile.</summary>
        private static cylatroWarenlagerausgangList Verteile(cylatroWarenlagereingangList lEingaenge, double fMenge)
        {
            var lZeilen = new cylatroWarenlagerausgangList();
            double fRest = Math.Max(0, fMenge);
            foreach (cylatroWarenlagereingang oEingang in lEingaenge)
            {
                double fBestand = oEingang.fAnzahlAktuell - oEingang.fAnzahlReserviertPickpos;
                double fAnzahl = Math.Round(Math.Min(fRest, fBestand), 4, MidpointRounding.AwayFromZero);
                fRest -= fAnzahl;
                var oZeile = new cylatroWarenlagerausgang
                {
                    kWarenLagerEingang = oEingang.kWarenLagerEingang,
                    kArtikel = oEingang.kArtikel,
                    kWarenLagerPlatz = oEingang.kWarenLagerPlatz,
                    fAnzahl = fAnzahl,
                    kBenutzer = DB.kAngemeldeterBenutzer
                };
                oZeile.addOrSetMember("cChargenNr", oEingang.cChargenNr ?? "", System.Data.SqlDbType.VarChar);
                oZeile.addOrSetMember("dMHD", oEingang.cMHD ?? "", System.Data.SqlDbType.VarChar);
                // The MHD dialog fills and counts rows by their number (cSeriennr) and usable stock (fBenutzeBestand).
                oZeile.addOrSetMember("cSeriennr", oEingang.cChargenNr ?? "", System.Data.SqlDbType.VarChar);
                oZeile.addOrSetMember("fBenutzeBestand", fBestand.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Data.SqlDbType.Float);
                lZeilen.Add(oZeile);
            }
            return lZeilen;
        }
    }
}

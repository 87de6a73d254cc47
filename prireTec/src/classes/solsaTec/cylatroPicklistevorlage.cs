using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPicklisteVorlage.
    /// </summary>
    public partial class cylatroPicklistevorlage : cylatroObject
    {
        public cylatroPicklistevorlage()
            : base("tPicklisteVorlage", "kPicklisteVorlage")
        {
        }

        public int kPicklisteVorlage
        {
            get { return getInt("kPicklisteVorlage"); }
            set { set("kPicklisteVorlage", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Das Lager der Vorlage.</summary>
        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        /// <summary>1: eine gespeicherte Vorlage, 0: die Vorlage einer einzelnen Pickliste.</summary>
        public int nIstVorlage
        {
            get { return getInt("nIstVorlage"); }
            set { set("nIstVorlage", value); }
        }

        /// <summary>Die Schnellwahltaste der Vorlage (0: keine).</summary>
        public int nQuickSlot
        {
            get { return getInt("nQuickSlot"); }
            set { set("nQuickSlot", value); }
        }

        /// <summary>1: nur Aufträge mit einem Artikel.</summary>
        public int nEinArtikelPickliste
        {
            get { return getInt("nEinArtikelPickliste"); }
            set { set("nEinArtikelPickliste", value); }
        }

        /// <summary>1: die Pickliste wird am mobilen Packtisch verpackt.</summary>
        public int nMobilerPacktisch
        {
            get { return getInt("nMobilerPacktisch"); }
            set { set("nMobilerPacktisch", value); }
        }

        /// <summary>Der Pickwagen der rollenden Kommissionierung (0: keiner).</summary>
        public int kRollendeKommissionierungPickwagen
        {
            get { return getInt("kRollendeKommissionierungPickwagen"); }
            set { set("kRollendeKommissionierungPickwagen", value); }
        }

        /// <summary>Der erste Lagerplatz (nach Namen), aus dem gepickt wird; null: ohne Grenze.</summary>
        public string cWarenLagerPlatzVon
        {
            get { return get("cWarenLagerPlatzVon", true); }
            set { set("cWarenLagerPlatzVon", value); }
        }

        /// <summary>Der letzte Lagerplatz (nach Namen), aus dem gepickt wird; null: ohne Grenze.</summary>
        public string cWarenLagerPlatzBis
        {
            get { return get("cWarenLagerPlatzBis", true); }
            set { set("cWarenLagerPlatzBis", value); }
        }

        public System.DateTime dAngelegt
        {
            get { return getDate("dAngelegt"); }
            set { set("dAngelegt", value); }
        }

        /// <summary>Der Auftrag, für den die Pickliste angelegt wird (0: alle passenden).</summary>
        public int kBestellNr
        {
            get { return getInt("kBestellNr"); }
            set { set("kBestellNr", value); }
        }

        /// <summary>Der Benutzer, der die Pickliste anlegt.</summary>
        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        /// <summary>Das Ergebnis von <see cref="ReservierenForMobile"/>: der Ausgang und die angelegte Pickliste.</summary>
        public class ResevierenResult
        {
            /// <summary>Der Ausgang; außer <see cref="Success_Result"/> ist der Wert die Nummer des Fehlertextes.</summary>
            public enum ResultType
            {
                Success_Result = 0,
                /// <summary>Kein Auftrag ließ sich reservieren, es entstand keine Pickliste.</summary>
                KeineAuftraege_Error = 203000088,
                /// <summary>Keine Pickliste und keine mobile Vorlage für die Eingabe.</summary>
                NoPicklistevorlageMDE_Error = 204000014
            }

            public ResultType Result { get; set; }

            public cylatroPickliste Pickliste { get; set; }
        }

        /// <summary>Gibt der Vorlage die Boxen (tPicklisteVorlageBoxen) der Vorlage <paramref name="kPicklisteVorlageQuelle"/>.</summary>
        public void BoxenKopieren(int kPicklisteVorlageQuelle)
        {
            DB.executeCommandSQL("INSERT INTO tPicklisteVorlageBoxen (kPicklisteVorlage, kLHM) SELECT @kPicklisteVorlage, kLHM FROM tPicklisteVorlageBoxen " +
                "WHERE kPicklisteVorlage = @kQuelle", new pelriTix("@kPicklisteVorlage", kPicklisteVorlage), new pelriTix("@kQuelle", kPicklisteVorlageQuelle));
        }

        /// <summary>
        /// Legt nach der Vorlage eine Pickliste an und gibt sie zurück (0: kein Auftrag ließ sich reservieren): für jeden Auftrag,
        /// dessen offene Positionen (siehe <see cref="Verteilen"/>) der freie Bestand deckt, je Wareneingang eine Position (Status
        /// 10), die ihn reserviert. Auf einem Pickwagen bekommt jeder Auftrag eine freie Box des Wagens.
        /// <paramref name="kVorauswahlSession"/>, <paramref name="nDetailsErstellen"/> und <paramref name="nOption"/> (die
        /// Fehlerauskunft des WMS) wirken hier nicht.
        /// </summary>
        public int Reservieren(int kVorauswahlSession = 0, int nDetailsErstellen = 0, int kRollendeKommissionierungPickwagen = 0, int nOption = 0)
        {
            List<Reservierung> lReservierungen = Verteilen(kRollendeKommissionierungPickwagen);
            if (lReservierungen.Count == 0)
                return 0;
            int kPickliste = Convert.ToInt32(DB.getScalar("INSERT INTO tPickliste (kPicklistenVorlage, kWarenLager, nStatus) OUTPUT INSERTED.kPickliste " +
                "VALUES (@kPicklisteVorlage, @kWarenLager, 10)", new pelriTix("@kPicklisteVorlage", kPicklisteVorlage), new pelriTix("@kWarenLager", kWarenlager)),
                CultureInfo.InvariantCulture);
            foreach (Reservierung oReservierung in lReservierungen)
            {
                DB.executeCommandSQL("INSERT INTO tPicklistePos (kPickliste, kBestellung, kBestellPos, kArtikel, kWarenLagerPlatz, kWarenlagereingang, fAnzahl, nStatus, nPickPrio) " +
                    "VALUES (@kPickliste, @kBestellung, @kBestellPos, @kArtikel, @kWarenLagerPlatz, @kWarenLagerEingang, @fAnzahl, 10, 0); " +
                    "UPDATE tWarenLagerEingang SET fAnzahlReserviertPickpos = fAnzahlReserviertPickpos + @fAnzahl WHERE kWarenLagerEingang = @kWarenLagerEingang",
                    new pelriTix("@kPickliste", kPickliste), new pelriTix("@kBestellung", oReservierung.kBestellung), new pelriTix("@kBestellPos", oReservierung.kBestellPos),
                    new pelriTix("@kArtikel", oReservierung.kArtikel), new pelriTix("@kWarenLagerPlatz", oReservierung.kWarenLagerPlatz),
                    new pelriTix("@kWarenLagerEingang", oReservierung.kWarenLagerEingang), new pelriTix("@fAnzahl", oReservierung.fAnzahl));
            }
            if (kRollendeKommissionierungPickwagen > 0)
            {
                cylatroLhmList lFreieBoxen = cylatroLhmList.FindFreieBoxen(kRollendeKommissionierungPickwagen);
                foreach (var oBox in lReservierungen.Select(oReservierung => oReservierung.kBestellung).Distinct().Zip(lFreieBoxen, (kBestellung, oFrei) => new { kBestellung, oFrei }))
                    oBox.oFrei.setStatus(cylatroLhmstatus.eStatus.Neu, oBox.kBestellung);
            }
            return kPickliste;
        }

        /// <summary>
        /// Legt die Pickliste für das mobile Picken an (<see cref="Reservieren"/>) und vermerkt den Benutzer im Protokoll.
        /// </summary>
        public ResevierenResult ReservierenForMobile(int kBenutzer)
        {
            int kPickliste = Reservieren();
            if (kPickliste <= 0)
                return new ResevierenResult { Result = ResevierenResult.ResultType.KeineAuftraege_Error };
            zenreNo.Log("Pickliste " + kPickliste + " mobil angelegt", zenreNoBase.Typ.PickListe, zenreNoBase.Vorgang.Angelegt, kBenutzer);
            return new ResevierenResult { Result = ResevierenResult.ResultType.Success_Result, Pickliste = new cylatroPickliste(kPickliste) };
        }

        /// <summary>
        /// Wie viele Aufträge eine Pickliste aus der Vorlage (nach ihrem Schlüssel, im Lager dieser) jetzt bekäme, ohne sie
        /// anzulegen. <paramref name="kVorauswahlSession"/> und <paramref name="bNeuBerechnen"/> wirken hier nicht; es wird
        /// immer neu gezählt.
        /// </summary>
        public int ReservierenTest(int kVorauswahlSession = 0, bool bNeuBerechnen = true)
        {
            var oVorlage = new cylatroPicklistevorlage();
            oVorlage.fillFromDB(kPicklisteVorlage);
            oVorlage.kWarenlager = kWarenlager;
            int nAuftraege = oVorlage.Verteilen(oVorlage.kRollendeKommissionierungPickwagen).Select(oReservierung => oReservierung.kBestellung).Distinct().Count();
            cylatroPicklistenvorschausync.Aktualisiert();
            return nAuftraege;
        }

        /// <summary>Eine Menge einer Auftragsposition, die ein Wareneingang deckt.</summary>
        private sealed class Reservierung
        {
            public int kBestellung;
            public int kBestellPos;
            public int kArtikel;
            public int kWarenLagerPlatz;
            public int kWarenLagerEingang;
            public decimal fAnzahl;
        }

        /// <summary>
        /// Verteilt die offenen Positionen (bestellt, weder geliefert noch auf einer Pickliste unter Status 40) der Lagerartikel
        /// der nicht ganz ausgelieferten, nicht zurückgehaltenen Aufträge (nur des Auftrags kBestellNr, wo gesetzt) auf den freien
        /// Bestand (nicht reserviert, nicht in einer Box) der Plätze des Lagers von cWarenLagerPlatzVon bis cWarenLagerPlatzBis,
        /// das älteste MHD zuerst. Ein Auftrag kommt nur ganz dazu; mit nEinArtikelPickliste nur einer mit einem Stück; auf einem
        /// Pickwagen höchstens so viele, wie er freie Boxen hat.
        /// </summary>
        private List<Reservierung> Verteilen(int kPickwagen)
        {
            var lOffen = new cylatroObjectList<cylatroObject>();
            lOffen.fillListFromDB(
                "SELECT Pos.kBestellPos, Pos.tBestellung_kBestellung AS kBestellung, Pos.tArtikel_kArtikel AS kArtikel, CONVERT(FLOAT, Pos.nAnzahl " +
                "- ISNULL((SELECT SUM(tLieferscheinPos.fAnzahl) FROM tLieferscheinPos WHERE tLieferscheinPos.kBestellPos = Pos.kBestellPos), 0) " +
                "- ISNULL((SELECT SUM(tPicklistePos.fAnzahl) FROM tPicklistePos WHERE tPicklistePos.kBestellPos = Pos.kBestellPos AND tPicklistePos.nStatus < 40), 0)) AS fOffen " +
                "FROM tbestellpos Pos JOIN tBestellung ON tBestellung.kBestellung = Pos.tBestellung_kBestellung " +
                "JOIN tArtikel ON tArtikel.kArtikel = Pos.tArtikel_kArtikel AND tArtikel.cLagerArtikel = 'Y' " +
                "WHERE tBestellung.nKomplettAusgeliefert = 0 AND ISNULL(tBestellung.kRueckhalteGrund, 0) = 0 AND (@kBestellung = 0 OR tBestellung.kBestellung = @kBestellung) " +
                AuftraegeBedingung(out pelriTix[] aAuftraege) +
                "ORDER BY tBestellung.kBestellung, Pos.kBestellPos", true, new[] { new pelriTix("@kBestellung", kBestellNr) }.Concat(aAuftraege).ToArray());
            var lFrei = new cylatroWarenlagereingangList();
            lFrei.fillListFromDB(
                "SELECT Eingang.kWarenLagerEingang, Eingang.kArtikel, Eingang.kWarenLagerPlatz, CONVERT(FLOAT, Eingang.fAnzahlAktuell - Eingang.fAnzahlReserviertPickpos) AS fAnzahlAktuell " +
                "FROM tWarenLagerEingang Eingang JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Eingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager AND Eingang.kLHM IS NULL AND Eingang.fAnzahlAktuell > Eingang.fAnzahlReserviertPickpos " +
                "AND (@cVon = '' OR tWarenLagerPlatz.cName >= @cVon) AND (@cBis = '' OR tWarenLagerPlatz.cName <= @cBis) ORDER BY Eingang.dMHD, Eingang.dErstellt",
                true, new pelriTix("@kWarenLager", kWarenlager), new pelriTix("@cVon", cWarenLagerPlatzVon), new pelriTix("@cBis", cWarenLagerPlatzBis));
            var dFrei = lFrei.ToDictionary(oEingang => oEingang.kWarenLagerEingang, oEingang => (decimal)oEingang.fAnzahlAktuell);
            int nMax = kPickwagen > 0 ? cylatroLhmList.FindFreieBoxen(kPickwagen).Count : int.MaxValue;
            var lReservierungen = new List<Reservierung>();
            foreach (IGrouping<int, cylatroObject> oAuftrag in lOffen.Where(oPos => oPos.GetDecimalOrDefault("fOffen") > 0).GroupBy(oPos => oPos.GetInt32OrDefault("kBestellung")))
            {
                if (lReservierungen.Select(oReservierung => oReservierung.kBestellung).Distinct().Count() >= nMax)
                    break;
                if (nEinArtikelPickliste == 1 && (oAuftrag.Count() != 1 || oAuftrag.First().GetDecimalOrDefault("fOffen") != 1))
                    continue;
                var dVerbraucht = new Dictionary<int, decimal>();
                var lAuftrag = new List<Reservierung>();
                bool bGedeckt = true;
                foreach (cylatroObject oPos in oAuftrag)
                {
                    decimal fRest = oPos.GetDecimalOrDefault("fOffen");
                    foreach (cylatroWarenlagereingang oEingang in lFrei.Where(oEingang => oEingang.kArtikel == oPos.GetInt32OrDefault("kArtikel")))
                    {
                        decimal fVerbraucht;
                        dVerbraucht.TryGetValue(oEingang.kWarenLagerEingang, out fVerbraucht);
                        decimal fTeil = Math.Min(fRest, dFrei[oEingang.kWarenLagerEingang] - fVerbraucht);
                        if (fTeil <= 0)
                            continue;
                        dVerbraucht[oEingang.kWarenLagerEingang] = fVerbraucht + fTeil;
                        lAuftrag.Add(new Reservierung
                        {
                            kBestellung = oAuftrag.Key, kBestellPos = oPos.GetInt32OrDefault("kBestellPos"), kArtikel = oEingang.kArtikel,
                            kWarenLagerPlatz = oEingang.kWarenLagerPlatz, kWarenLagerEingang = oEingang.kWarenLagerEingang, fAnzahl = fTeil
                        });
                        fRest -= fTeil;
                        if (fRest <= 0)
                            break;
                    }
                    if (fRest > 0)
                    {
                        bGedeckt = false;
                        break;
                    }
                }
                if (!bGedeckt)
                    continue;
                foreach (KeyValuePair<int, decimal> oVerbrauch in dVerbraucht)
                    dFrei[oVerbrauch.Key] -= oVerbrauch.Value;
                lReservierungen.AddRange(lAuftrag);
            }
            return lReservierungen;
        }
    }
}

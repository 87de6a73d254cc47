using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Das Splitten eines Auftrags, wie die Packplätze des WMS es tun: ein Teil seiner Mengen geht in einen neuen Auftrag, der
    /// vom Auftrag abgesplittet ist (kSplitBestellung).
    /// </summary>
    public partial class cylatroBestellung
    {
        /// <summary>Die offenen Pickpositionen des Auftrags (Status unter 40), je Auftragsposition ihre Menge.</summary>
        private const string cOffenePicks =
            "SELECT Pick.kBestellPos, SUM(Pick.fAnzahl) AS fAnzahl FROM tPicklistePos Pick WHERE Pick.kBestellung = @kBestellung AND Pick.nStatus < 40";

        /// <summary>Der Teil in der Box: die offenen Picks des Auftrags, deren Ware in der Box liegt.</summary>
        private const string cTeilInBox = cOffenePicks + " AND EXISTS (SELECT 1 FROM tWarenLagerEingang WHERE tWarenLagerEingang.kWarenLagerEingang = Pick.kWarenlagereingang " +
            "AND tWarenLagerEingang.kLHM = @kLHM) GROUP BY Pick.kBestellPos";

        /// <summary>Der Teil auf der Pickliste (0: auf allen Picklisten): die offenen Picks des Auftrags darauf.</summary>
        private const string cTeilAufPickliste = cOffenePicks + " AND (@kPickliste = 0 OR Pick.kPickliste = @kPickliste) GROUP BY Pick.kBestellPos";

        /// <summary>
        /// Wahr, wenn keine Stückliste des Auftrags zerrissen wird: von keiner Stückliste liegt ein Teil ihrer Komponenten auf
        /// offenen Picks (der Pickliste, 0: aller Picklisten), ein anderer nicht ganz.
        /// </summary>
        public static bool WMSKannBestellungTrotzStuecklistenGesplittetWerden(int kBestellung, int kPickliste = 0)
        {
            return !Zerrissen("kBestellStueckliste", cTeilAufPickliste, new pelriTix("@kBestellung", kBestellung), new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>Wahr, wenn kein Konfigurationsartikel des Auftrags zerrissen wird: wie bei Stücklisten, der Teil in der Box.</summary>
        public static bool WMSKannBestellungTrotzKonfiGesplittetWerden(int kBestellung, int kLHM)
        {
            return !Zerrissen("kKonfigVater", cTeilInBox, new pelriTix("@kBestellung", kBestellung), new pelriTix("@kLHM", kLHM));
        }

        /// <summary>
        /// Splittet den Teil des Auftrags, der in der Box liegt, in einen neuen Auftrag ab; gibt dessen Schlüssel zurück, -1 wenn
        /// nichts in der Box liegt oder die Rechnung des Auftrags schon gedruckt oder gemailt ist.
        /// </summary>
        public int splitBestellung(int kLHM)
        {
            return Splitten(kBestellung, Mengen(cTeilInBox, new pelriTix("@kBestellung", kBestellung), new pelriTix("@kLHM", kLHM)),
                "EXISTS (SELECT 1 FROM tWarenLagerEingang WHERE tWarenLagerEingang.kWarenLagerEingang = tPicklistePos.kWarenlagereingang AND tWarenLagerEingang.kLHM = @kTeil)", kLHM);
        }

        /// <summary>
        /// Splittet vom Auftrag ab, was nicht auf der Pickliste steht (seine offenen Mengen ohne die der Pickliste), in einen neuen
        /// Auftrag; der Auftrag behält die Pickliste. Gibt den Schlüssel des neuen Auftrags zurück, -1 wie bei <see cref="splitBestellung"/>.
        /// </summary>
        public static int splitBestellungByPickliste(int kPickliste, int kBestellung)
        {
            Dictionary<int, decimal> dAufPickliste = Mengen(cTeilAufPickliste, new pelriTix("@kBestellung", kBestellung), new pelriTix("@kPickliste", kPickliste));
            Dictionary<int, decimal> dOffen = Mengen("SELECT Pos.kBestellPos, Pos.nAnzahl - ISNULL((SELECT SUM(tLieferscheinPos.fAnzahl) FROM tLieferscheinPos " +
                "WHERE tLieferscheinPos.kBestellPos = Pos.kBestellPos), 0) AS fAnzahl FROM tbestellpos Pos JOIN tArtikel ON tArtikel.kArtikel = Pos.tArtikel_kArtikel " +
                "WHERE Pos.tBestellung_kBestellung = @kBestellung AND tArtikel.cLagerArtikel = 'Y'", new pelriTix("@kBestellung", kBestellung));
            var dRest = dOffen.ToDictionary(d => d.Key, d => d.Value - (dAufPickliste.TryGetValue(d.Key, out decimal f) ? f : 0)).Where(d => d.Value > 0)
                .ToDictionary(d => d.Key, d => d.Value);
            return Splitten(kBestellung, dRest, "tPicklistePos.kPickliste <> @kTeil", kPickliste);
        }

        private static bool Zerrissen(string cGruppe, string cTeil, params pelriTix[] aParameter)
        {
            return DB.getScalar("SELECT COUNT(*) FROM (SELECT Pos." + cGruppe + ", SUM(CASE WHEN ISNULL(Teil.fAnzahl, 0) > 0 THEN 1 ELSE 0 END) AS nImTeil, " +
                "SUM(CASE WHEN ISNULL(Teil.fAnzahl, 0) < Pos.nAnzahl THEN 1 ELSE 0 END) AS nNichtGanz FROM tbestellpos Pos LEFT JOIN (" + cTeil + ") Teil " +
                "ON Teil.kBestellPos = Pos.kBestellPos WHERE Pos.tBestellung_kBestellung = @kBestellung AND Pos." + cGruppe + " > 0 AND Pos." + cGruppe +
                " <> Pos.kBestellPos GROUP BY Pos." + cGruppe + ") Gruppe WHERE Gruppe.nImTeil > 0 AND Gruppe.nNichtGanz > 0", aParameter) != "0";
        }

        private static Dictionary<int, decimal> Mengen(string cSQL, params pelriTix[] aParameter)
        {
            return DB.getDataRows(cSQL, aParameter).Rows.Cast<DataRow>()
                .ToDictionary(oRow => System.Convert.ToInt32(oRow["kBestellPos"]), oRow => System.Convert.ToDecimal(oRow["fAnzahl"]));
        }

        /// <summary>
        /// Legt den neuen Auftrag als Kopie des Auftrags an (Nummer mit "-" und der Zahl seiner Splits, ohne Rechnung) und gibt
        /// ihm die Mengen: eine ganze Position geht mit ihren offenen Picks hinüber, von einer anderen eine neue Position mit der
        /// Menge, um die die alte kleiner wird; die offenen Picks des Teils (<paramref name="cPicksDesTeils"/> mit @kTeil) gehen mit.
        /// </summary>
        private static int Splitten(int kBestellung, Dictionary<int, decimal> dMengen, string cPicksDesTeils, int kTeil)
        {
            var oAuftrag = new cylatroBestellung(kBestellung);
            if (dMengen.Count == 0 || !oAuftrag.FilledFromDB || DB.getScalar("SELECT COUNT(*) FROM tRechnung WHERE tRechnung.kRechnung = @kRechnung " +
                "AND (tRechnung.dEmailversandt IS NOT NULL OR tRechnung.dDruckdatum IS NOT NULL)", new pelriTix("@kRechnung", oAuftrag.tRechnung_kRechnung)) != "0")
                return -1;
            var oNeu = new cylatroBestellung();
            oNeu.fillFromCylatroObject(oAuftrag);
            oNeu.unset("kBestellung");
            oNeu.addOrSetMember("kSplitBestellung", kBestellung);
            oNeu.cBestellNr = oAuftrag.cBestellNr + "-" + (cylatroBestellungList.FindBySplitBestellung(kBestellung).Count + 1);
            oNeu.tRechnung_kRechnung = 0;
            int kNeu = oNeu.insertInDB();
            foreach (KeyValuePair<int, decimal> oMenge in dMengen)
            {
                var oPosition = new cylatroBestellpos();
                if (!oPosition.fillFromDB(oMenge.Key))
                    continue;
                int kNeuePosition = oMenge.Key;
                if (oMenge.Value >= (decimal)oPosition.nAnzahl)
                {
                    DB.executeCommandSQL("UPDATE tbestellpos SET tBestellung_kBestellung = @kNeu WHERE kBestellPos = @kBestellPos",
                        new pelriTix("@kNeu", kNeu), new pelriTix("@kBestellPos", oMenge.Key));
                }
                else
                {
                    var oTeil = new cylatroBestellpos();
                    oTeil.fillFromCylatroObject(oPosition);
                    oTeil.unset("kBestellPos");
                    oTeil.addOrSetMember("tBestellung_kBestellung", kNeu);
                    oTeil.nAnzahl = (double)oMenge.Value;
                    kNeuePosition = oTeil.insertInDB();
                    oPosition.nAnzahl -= (double)oMenge.Value;
                    oPosition.updateInDB();
                }
                DB.executeCommandSQL("UPDATE tPicklistePos SET kBestellung = @kNeu, kBestellPos = @kNeuePosition WHERE kBestellPos = @kBestellPos AND nStatus < 40 AND " +
                    cPicksDesTeils, new pelriTix("@kNeu", kNeu), new pelriTix("@kNeuePosition", kNeuePosition), new pelriTix("@kBestellPos", oMenge.Key),
                    new pelriTix("@kTeil", kTeil));
            }
            return kNeu;
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Verkauf.tAuftrag.
    /// </summary>
    public class cylatroAuftragList : cylatroObjectList<cylatroAuftrag>
    {
        /// <summary>Die Aufträge mit den Schlüsseln (kAuftrag, derselbe wie der der Bestellung); ohne Schlüssel keine.</summary>
        public static cylatroAuftragList FindByBestellung(IEnumerable<int> auftragIds)
        {
            var lAuftraege = new cylatroAuftragList();
            var aParameter = auftragIds.Distinct().Select((kAuftrag, i) => new pelriTix("@k" + i, kAuftrag)).ToArray();
            if (aParameter.Length > 0)
            {
                lAuftraege.fillListFromDB("SELECT * FROM Verkauf.tAuftrag WHERE kAuftrag IN (" + string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName)) + ")",
                    true, aParameter);
            }
            return lAuftraege;
        }

        /// <summary>
        /// Die Aufträge unter den Schlüsseln, die für das Picken gesperrt sind: ihre aktive WMS-Freigabe (tBestellungWMSFreigabe) hat
        /// die Sperre, die die Aktion "Sperren" der Auftragsliste setzt (<see cref="cylatroBestellungwmsfreigabe.SetzeSperre"/>).
        /// </summary>
        public static cylatroAuftragList FindGesperrteBestellungen(IEnumerable<int> auftragIds)
        {
            var lAuftraege = new cylatroAuftragList();
            var aParameter = auftragIds.Distinct().Select((kAuftrag, i) => new pelriTix("@k" + i, kAuftrag)).ToArray();
            if (aParameter.Length > 0)
            {
                lAuftraege.fillListFromDB("SELECT tAuftrag.* FROM Verkauf.tAuftrag JOIN dbo.tBestellungWMSFreigabe Freigabe ON Freigabe.kBestellung = tAuftrag.kAuftrag " +
                    "AND Freigabe.nAktiv = 1 AND Freigabe.nSperre = 1 WHERE tAuftrag.kAuftrag IN (" + string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName)) + ")",
                    true, aParameter);
            }
            return lAuftraege;
        }

        /// <summary>Die Aufträge mit der Auftragsnummer.</summary>
        public static cylatroAuftragList FindByAuftragsNr(string cAuftragsNr)
        {
            var lAuftraege = new cylatroAuftragList();
            lAuftraege.fillListFromDB("SELECT * FROM Verkauf.tAuftrag WHERE cAuftragsNr = @cAuftragsNr", true, new pelriTix("@cAuftragsNr", cAuftragsNr ?? string.Empty));
            return lAuftraege;
        }

        /// <summary>Die Aufträge mit der externen Auftragsnummer (cExterneAuftragsnummer).</summary>
        public static cylatroAuftragList FindByExterneAuftragsnummer(string cExterneAuftragsnummer)
        {
            var lAuftraege = new cylatroAuftragList();
            lAuftraege.fillListFromDB("SELECT * FROM Verkauf.tAuftrag WHERE cExterneAuftragsnummer = @cExterneAuftragsnummer", true,
                new pelriTix("@cExterneAuftragsnummer", cExterneAuftragsnummer ?? string.Empty));
            return lAuftraege;
        }

        /// <summary>Der Auftrag mit dem Schlüssel; ohne Schlüssel keiner.</summary>
        public static cylatroAuftragList FindByAuftrag(int kAuftrag) => FindByBestellung(new[] { kAuftrag }.Where(k => k != 0));

        /// <summary>Die Aufträge mit den Schlüsseln.</summary>
        public static cylatroAuftragList FindByAuftrag(IEnumerable<int> auftragIds) => FindByBestellung(auftragIds);

        /// <summary>
        /// Der Auftrag zur Amazon-Bestellung <paramref name="cOrderId"/> des Amazon-Kontos <paramref name="kUser"/> (pf_amazon_bestellung), über seine
        /// externe Auftragsnummer; ohne einen solchen ein leerer Auftrag (ohne Kunde).
        /// </summary>
        public static cylatroAuftrag FindByAmazonBestellung(string cOrderId, int kUser)
        {
            var lAuftraege = new cylatroAuftragList();
            lAuftraege.fillListFromDB(@"SELECT TOP(1) tAuftrag.* FROM Verkauf.tAuftrag
                                        WHERE tAuftrag.cExterneAuftragsnummer = @cOrderId
                                        AND EXISTS (SELECT 1 FROM dbo.pf_amazon_bestellung WHERE pf_amazon_bestellung.cOrderId = @cOrderId AND pf_amazon_bestellung.kUser = @kUser)",
                true, new pelriTix("@cOrderId", cOrderId ?? string.Empty), new pelriTix("@kUser", kUser));
            return lAuftraege.FirstOrDefault() ?? new cylatroAuftrag();
        }

        /// <summary>
        /// Füllt die Liste mit den Aufträgen der Amazon-Bestellung (ihre externe Auftragsnummer, im Konto der Bestellung, wie
        /// <see cref="FindByAmazonBestellung"/>; eine geteilte Bestellung hat mehrere) und gibt sie zurück.
        /// </summary>
        public cylatroAuftragList FillFromAmazonBestellung(cylatroPf_amazon_bestellung oBestellung)
        {
            fillListFromDB(@"SELECT tAuftrag.* FROM Verkauf.tAuftrag
                             WHERE tAuftrag.cExterneAuftragsnummer = @cOrderId
                             AND EXISTS (SELECT 1 FROM dbo.pf_amazon_bestellung WHERE pf_amazon_bestellung.cOrderId = @cOrderId AND pf_amazon_bestellung.kUser = @kUser)
                             ORDER BY tAuftrag.kAuftrag",
                true, new pelriTix("@cOrderId", oBestellung.cOrderId ?? string.Empty), new pelriTix("@kUser", oBestellung.kUser));
            return this;
        }

        /// <summary>Die Aufträge der Plattform mit dem Stand der Auslieferung (nKomplettAusgeliefert).</summary>
        public static cylatroAuftragList FindByPlattformAndKomplettausgeliefert(int kPlattform, int nKomplettAusgeliefert)
        {
            var lAuftraege = new cylatroAuftragList();
            lAuftraege.fillListFromDB("SELECT * FROM Verkauf.tAuftrag WHERE kPlattform = @kPlattform AND nKomplettAusgeliefert = @nKomplettAusgeliefert", true,
                new pelriTix("@kPlattform", kPlattform), new pelriTix("@nKomplettAusgeliefert", nKomplettAusgeliefert));
            return lAuftraege;
        }

        /// <summary>Füllt die Liste mit den Aufträgen, die den Artikel enthalten und noch nicht ganz ausgeliefert sind (ohne stornierte).</summary>
        public void fillNichtOderTeillieferbarByArtikel(int kArtikel)
        {
            fillListFromDB(@"SELECT tAuftrag.* FROM Verkauf.tAuftrag
                             WHERE tAuftrag.nKomplettAusgeliefert = 0 AND tAuftrag.nStorno = 0
                             AND EXISTS (SELECT 1 FROM Verkauf.vAuftragPosition
                                         WHERE vAuftragPosition.kAuftrag = tAuftrag.kAuftrag AND vAuftragPosition.kArtikel = @kArtikel)", true,
                new pelriTix("@kArtikel", kArtikel));
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Fulfillment-Aufträgen (tFulfillmentAuftrag).
    /// </summary>
    public class cylatroFulfillmentauftragList : cylatroObjectList<cylatroFulfillmentauftrag>
    {
        /// <summary>Die Fulfillment-Aufträge mit den Schlüsseln (kFulfillmentAuftrag).</summary>
        public static cylatroFulfillmentauftragList FindByFulfillmentAuftrag(IEnumerable<int> lSchluessel)
        {
            int[] aSchluessel = lSchluessel.Distinct().ToArray();
            var lAuftraege = new cylatroFulfillmentauftragList();
            if (aSchluessel.Length > 0)
            {
                lAuftraege.fillListFromDB("SELECT * FROM tFulfillmentAuftrag WHERE kFulfillmentAuftrag IN (" + string.Join(", ", aSchluessel.Select((k, i) => "@k" + i)) + ")", true,
                    aSchluessel.Select((k, i) => new pelriTix("@k" + i, k)).ToArray());
            }
            return lAuftraege;
        }

        /// <summary>Die Fulfillment-Aufträge des Lieferscheins (tFulfillmentAuftrag.kLieferschein).</summary>
        public static cylatroFulfillmentauftragList FindByLieferschein(int kLieferschein)
        {
            var lAuftraege = new cylatroFulfillmentauftragList();
            lAuftraege.fillListFromDB("SELECT * FROM tFulfillmentAuftrag WHERE kLieferschein = @kLieferschein ORDER BY kFulfillmentAuftrag", true,
                new pelriTix("@kLieferschein", kLieferschein));
            return lAuftraege;
        }

        /// <summary>Die Fulfillment-Aufträge des Lieferscheins, wie <see cref="FindByLieferschein(int)"/>.</summary>
        public static cylatroFulfillmentauftragList FindByLieferschein(cylatroLieferschein oLieferschein) => FindByLieferschein(oLieferschein.kLieferschein);

        /// <summary>
        /// Die Fulfillmentaufträge, die ein Fulfillment-Lieferschein (nFulfillment > 0) braucht, noch nicht gespeichert: einer für den
        /// Dienstleister des Lagers, aus dem er geliefert wird (sein kWarenlager, wie das Lieferscheinfenster es beim Anlegen merkt),
        /// mit Firma, Sprache und Kunde seines Auftrags, offen (1). Keiner für einen anderen Lieferschein.
        /// </summary>
        public static cylatroFulfillmentauftragList getFulfillmentOrders(cylatroLieferschein oLieferschein)
        {
            var lAuftraege = new cylatroFulfillmentauftragList();
            if (oLieferschein.nFulfillment <= 0)
                return lAuftraege;
            int kWarenlager = oLieferschein.getInt("kWarenlager");
            var oBestellung = new cylatroBestellung(oLieferschein.kBestellung);
            lAuftraege.Add(new cylatroFulfillmentauftrag
            {
                kBestellung = oLieferschein.kBestellung,
                kLieferschein = oLieferschein.kLieferschein,
                cLieferscheinnummer = oLieferschein.cLieferscheinNr,
                kFirma = oBestellung.kFirma,
                kSprache = oBestellung.kSprache,
                kKunde = oBestellung.tKunde_kKunde,
                kWarenlager = kWarenlager,
                nFulfillmentDienstleister = new cylatroWarenlagerfulfillmentdienstleister(kWarenlager).kFulfillmentDienstleister,
                Status = 1
            });
            return lAuftraege;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using melveFen.WawiKern;
using prireTec;
using prireTec.classes.solsaTec;
using lanvaFen.Linq;
using CYLATRO.Shared.Extensions;

using CYLATRO.Infrastructure;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;

namespace WMS.Core.Hilfsklassen
{
    public class TorveTo
    {
        private static TorveTo _instance;

        public static TorveTo Instance
        {
            get { return _instance ?? (_instance = new TorveTo()); }
        }

        /// <summary>
        /// Sendet ein Update des Lagerbestandes an das cylatro-Fulfillment-Netzwerk.
        /// </summary>
        /// <param name="kArtikel"></param>
        public void SendStockupdate(int kArtikel)
        {
            // Without the core connector, nothing is queried or sent.
            if (!WawiCoreConnector.IsAvailable)
            {
                return;
            }
            
            var c = new jallaZa();
            // Prüfe, ob der Schlüssel zu einem Artikel gehört, für den RSL aktiviert ist.
            // Wenn jfpid leer ist, wurde bisher noch nie versucht, den Artikel anzumelden. 
            const string qry = @"SELECT
	kArtikel
FROM
		tArtikel			 AS 	Artikel		
	JOIN	dbo.tliefartikel	 AS 	LiefArtikel	 	ON LiefArtikel.tArtikel_kArtikel = Artikel.kArtikel AND NOT (Artikel.cJfpid = '' OR Artikel.cJfpid IS NULL)
	JOIN	dbo.tlieferant		 AS 	Lieferant		 	ON Lieferant.kLieferant = LiefArtikel.tLieferant_kLieferant AND Lieferant.nCylatroFulfillment = 1
WHERE
	Artikel.kArtikel = @kArtikel";
            c.fillFromDB(qry, false, new pelriTix("@kArtikel", kArtikel));
            if (c.kArtikel != kArtikel)//wenn kArtikel in der DB nicht gefunden, steht in der Liste der Fehlerwert 0
            {
                return;
            }

            SendStockUpdate();
        }

        
        /// <summary>
        /// Sendet ein Update des Lagerbestandes für eine Liste von Schlüsseln ein das cylatro-Fulfillment-Netzwerk.
        /// </summary>
        /// <param name="kArtikelList"></param>
        public void SendStockupdate(IEnumerable<int> kArtikelList)
        {
            if (!WawiCoreConnector.IsAvailable)
            {
                return;
            }
            var list = new jallaZaList();
            // Duplicate keys are dropped, and keys are queried in sets of 500 to limit the
            // parameters per query. An empty input runs no query and ends at the empty-list check
            // below.
            foreach (var articleKeySet in kArtikelList.Distinct().InSetsOf(500).ToList())
            {
                var parameterdList = DB.CreateAnonymousParameters("artikelKeys", articleKeySet).ToArray();
                // Prüfe, ob der Schlüssel zu einem Artikel gehört, für den RSL aktiviert ist.
                // Wenn jfpid leer ist, wurde bisher noch nie versucht, den Artikel anzumelden. 
                var sql = string.Format(@"
SELECT
	kArtikel
FROM
		tArtikel			 AS 	Artikel		
	JOIN	dbo.tliefartikel	 AS 	LiefArtikel	 	ON LiefArtikel.tArtikel_kArtikel = Artikel.kArtikel AND NOT (Artikel.cJfpid = '' OR Artikel.cJfpid IS NULL)
	JOIN	dbo.tlieferant		 AS 	Lieferant		 	ON Lieferant.kLieferant = LiefArtikel.tLieferant_kLieferant AND Lieferant.nCylatroFulfillment = 1
WHERE
	Artikel.kArtikel IN ({0});", string.Join(",", parameterdList.Select(dbparam => dbparam.oParameter.ParameterName)));

                var currentSetList = new jallaZaList();

                currentSetList.fillListFromDB(sql, false, parameterdList);
                list.AddRange(currentSetList);
            }

            // A sync is sent only when at least one key belongs to a registered article with a
            // fulfillment supplier.
            if (!list.Any())
            {
                return;
            }

            SendStockUpdate();
        }

        /// <summary>
        /// Returns without sending when no network instance is registered or it is not signed in.
        /// </summary>
        private static void SendStockUpdate()
        {
            IFulfillmentNetwork fulfillmentNetwork;
            if (!WawiCoreConnector.InstanceResolver.TryGetInstance(out fulfillmentNetwork) || !fulfillmentNetwork.IsAuthenticated())
            {
                return;
            }

            // The test client address is set on the resolved instance before the worker call uses
            // it.
            if (cylatroOptions.UseCylatroFulfillmentTestClient)
            {
                fulfillmentNetwork.TestClientIp = cylatroOptions.CylatroFulfillmentTestClientIp;
            }
            // Blocks the calling thread until the network worker call completes. The article keys
            // only decide whether a sync starts, because the worker call takes no keys.
            fulfillmentNetwork.WorkerCall().Wait(CancellationToken.None);
        }
    }
}

using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFulfillmentAuftragPos: eine Position eines Fulfillment-Auftrags (die Spalten wie die Positionsliste
    /// der Amazon-Fulfillment-Aufträge sie liest).
    /// </summary>
    public class cylatroFulfillmentauftragpos : cylatroObject
    {
        public cylatroFulfillmentauftragpos()
            : base("tFulfillmentAuftragPos", "kFulfillmentAuftragPos")
        {
        }

        public int kFulfillmentAuftragPos
        {
            get { return getInt("kFulfillmentAuftragPos"); }
            set { set("kFulfillmentAuftragPos", value); }
        }

        public int kFulfillmentAuftrag
        {
            get { return getInt("kFulfillmentAuftrag"); }
            set { set("kFulfillmentAuftrag", value); }
        }

        /// <summary>Die Positionen des Fulfillment-Auftrags; keine für einen neuen (Schlüssel 0).</summary>
        public static List<cylatroFulfillmentauftragpos> FindByFulfillmentAuftrag(int kFulfillmentAuftrag)
        {
            var lPositionen = new cylatroObjectList<cylatroFulfillmentauftragpos>();
            if (kFulfillmentAuftrag > 0)
            {
                lPositionen.fillListFromDB("SELECT * FROM tFulfillmentAuftragPos WHERE kFulfillmentAuftrag = @kFulfillmentAuftrag ORDER BY kFulfillmentAuftragPos", true,
                    new pelriTix("@kFulfillmentAuftrag", kFulfillmentAuftrag));
            }
            return lPositionen;
        }
    }
}

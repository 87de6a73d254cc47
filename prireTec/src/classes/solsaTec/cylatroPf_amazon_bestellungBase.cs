namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Grundlage eines Datensatzes aus pf_amazon_bestellung, mit den Zuständen, die die Bestellliste des
    /// Marktplatzfensters zeigt.
    /// </summary>
    public abstract class cylatroPf_amazon_bestellungBase : cylatroObject
    {
        protected cylatroPf_amazon_bestellungBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>
        /// Der Zustand einer Bestellung in der Wawi (nStatus). Die Zahlen sind die der Statusspalte der alten
        /// Bestellliste (0 offen, 1 Pending, 5 Storno, 20 übernommen, 25 Versand an Amazon gesendet), die der
        /// Stornosendung (30) und der gescheiterten Übernahme (40); die Übernahme im Gange (10) ist gewählt.
        /// </summary>
        public enum Order_Status
        {
            OrderStatus = 0,
            Pending = 1,
            Storno = 5,
            InProcess = 10,
            Finished = 20,
            SendShipmentConfirmationToAmazon = 25,
            SendCancelAcknowledgementToAmazon = 30,
            OrderStatusError = 40
        }

        /// <summary>
        /// Der Versandzustand bei Amazon (aus cOrderStatus). Teilversendet 30 und versendet 40 sind die Zahlen der
        /// alten Bestellliste; ausstehend (Pending) und storniert (Canceled) sind gewählt.
        /// </summary>
        public enum Fulfillment_Status
        {
            Pending = 10,
            Cancelled = 20,
            PartiallyShipped = 30,
            Shipped = 40
        }
    }
}

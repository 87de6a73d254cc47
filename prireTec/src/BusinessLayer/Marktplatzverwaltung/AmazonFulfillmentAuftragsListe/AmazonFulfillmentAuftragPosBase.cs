namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe
{
    /// <summary>
    /// A position of an Amazon multi-channel fulfilment order (dbo.tFulfillmentAuftragPos) with its article; its key
    /// (<c>Id</c>) is the position's.
    /// </summary>
    public class AmazonFulfillmentAuftragPosBase : BusinessBase<int>
    {
        public int FulfillmentAuftragPosId { get; set; }

        public int? ArtikelId { get; set; }

        public string ArtNr { get; set; }

        public string Name { get; set; }

        public decimal Anzahl { get; set; }

        /// <summary>1 open, 30 in progress, 40 failed, 50 completed.</summary>
        public int? Status { get; set; }

        public string ArtikelGeschenkText { get; set; }

        public string ArtikelHinweis { get; set; }

        public string IdentCode { get; set; }

        public string ErrorType { get; set; }

        public int? ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public string Abhilfe { get; set; }

        public string Versandland { get; set; }
    }
}

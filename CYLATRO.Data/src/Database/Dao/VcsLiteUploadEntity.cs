namespace CYLATRO.Database.Dao
{
    /// <summary>
    /// An entry of the VCS Lite upload queue (Amazon.tVcsLiteUploadQueue) with its printed PDF (dbo.tFile) and the VCS Lite
    /// data of its document (Amazon.tVcsLite): the members its upload reads.
    /// </summary>
    public class VcsLiteUploadEntity
    {
        public int VcsLiteUploadQueueId { get; set; }

        public int? FileId { get; set; }

        public string FileName { get; set; }

        public byte[] Data { get; set; }

        public int ExternerBelegId { get; set; }

        public int UploadVersuche { get; set; }

        /// <summary>0 an invoice, 1 a credit note (<c>AmazonUploadQueueBelegtyp</c>).</summary>
        public int Belegtyp { get; set; }

        public string Belegnummer { get; set; }

        /// <summary>The number of the invoice a credit note corrects.</summary>
        public string Bezugsbelegnummer { get; set; }

        public string OrderId { get; set; }

        public int UserId { get; set; }

        public string ShippingID { get; set; }

        public string TransactionId { get; set; }

        public decimal? TotalAmount { get; set; }

        public decimal? TotalVatAmount { get; set; }
    }
}

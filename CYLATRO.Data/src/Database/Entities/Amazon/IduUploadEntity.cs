namespace CYLATRO.Database.Entities.Amazon
{
    /// <summary>
    /// An entry of the IDU upload queue (Amazon.tIduUploadQueue) with its printed PDF (dbo.tFile): the members its upload reads.
    /// </summary>
    public class IduUploadEntity
    {
        public int IduUploadQueueId { get; set; }

        public int? FileId { get; set; }

        public string FileName { get; set; }

        public byte[] Data { get; set; }

        public int BelegId { get; set; }

        public int UploadVersuche { get; set; }

        /// <summary>0 an invoice, 1 a credit note (<c>AmazonUploadQueueBelegtyp</c>).</summary>
        public int Belegtyp { get; set; }

        public string Belegnummer { get; set; }

        /// <summary>The number of the invoice a credit note corrects.</summary>
        public string Bezugsbelegnummer { get; set; }

        public string OrderId { get; set; }

        public int UserId { get; set; }
    }
}

using System;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload
{
    /// <summary>
    /// A row of the IDU upload list: a document of the IDU upload queue (Amazon.tIduUploadQueue), an invoice or credit
    /// note that the Wawi made or that came from outside, printed to a PDF and uploaded to Amazon.
    /// </summary>
    public class IduBeleguploadBase
    {
        public int IduUploadQueueId { get; set; }

        /// <summary>The document (invoice or credit note) the queue entry uploads.</summary>
        public int BelegId { get; set; }

        /// <summary>The Amazon account (pf_user.kUser); 0 while none is assigned.</summary>
        public int UserId { get; set; }

        public string OrderId { get; set; }

        public AmazonUploadQueueBelegtyp Belegtyp { get; set; }

        public string Belegnummer { get; set; }

        public DateTime Belegdatum { get; set; }

        public DateTime? LetzteStatusAenderungUtc { get; set; }

        public AmazonBeleguploadUiStatus UiStatus { get; set; }

        public DateTime? AusgabeGestartetUtc { get; set; }

        public DateTime? AusgabeBeendetUtc { get; set; }

        public DateTime? UploadErfolgtUtc { get; set; }

        /// <summary>The last message of printing or uploading.</summary>
        public string Meldung { get; set; }

        public int AusgabeVersuche { get; set; }

        public int UploadVersuche { get; set; }

        /// <summary>Where the document comes from: made by the Wawi or from outside.</summary>
        public byte Herkunftstyp { get; set; }
    }
}

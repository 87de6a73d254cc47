using System;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload
{
    /// <summary>
    /// A row of the VCS-Lite upload list: a document of the VCS-Lite upload queue (Amazon.tVcsLiteUploadQueue), an
    /// invoice or credit note of an external document that is printed to a PDF and uploaded to Amazon.
    /// </summary>
    public class VcsLiteBeleguploadBase
    {
        public int VcsLiteUploadQueueId { get; set; }

        /// <summary>The external document (the VCS-Lite invoice or credit note) the queue entry uploads.</summary>
        public int ExternerBelegId { get; set; }

        /// <summary>The Amazon account (pf_user.kUser).</summary>
        public int UserId { get; set; }

        public string OrderId { get; set; }

        public AmazonUploadQueueBelegtyp Belegtyp { get; set; }

        public string Belegnummer { get; set; }

        public DateTime BelegdatumUtc { get; set; }

        public DateTime? LetzteStatusAenderungUtc { get; set; }

        public AmazonBeleguploadUiStatus UiStatus { get; set; }

        public DateTime? AusgabeGestartetUtc { get; set; }

        public DateTime? AusgabeBeendetUtc { get; set; }

        public DateTime? UploadErfolgtUtc { get; set; }

        /// <summary>The last message of printing or uploading.</summary>
        public string Meldung { get; set; }

        /// <summary>How often printing was tried.</summary>
        public int AusgabeVersuche { get; set; }

        /// <summary>How often uploading was tried.</summary>
        public int UploadVersuche { get; set; }
    }
}

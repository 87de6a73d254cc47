/*
 * Presents a queue row as the PDF upload interface, mostly as a read-only view of its columns;
 * only Versuche writes back to the row. Identity is the queue id: Equals and GetHashCode both use
 * it, so two wrappers of the same row match in sets and dictionaries. Validity combines a settable
 * flag, a file-size flag and whether any data is present.
 */
using System;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Database.Dao;
using CYLATRO.Database.Entities.Amazon;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload
{
    internal class VcsLiteUpload : IVcsLitePdfUpload, IEquatable<VcsLiteUpload>
    {
        private readonly VcsLiteUploadEntity _entity;

        private bool _isValid = true;

        public bool IsFilesizeValid { get; set; } = true;

        public VcsLiteUpload(VcsLiteUploadEntity entity)
        {
            _entity = entity;
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type check keeps a subclass instance from comparing equal to this type.
            return obj.GetType() == GetType() && Equals((VcsLiteUpload)obj);
        }

        public override int GetHashCode()
        {
            return QueueId;
        }

        public int QueueId => _entity.VcsLiteUploadQueueId;

        /// <summary>
        /// A missing file id is reported as 0.
        /// </summary>
        public int FileId => _entity.FileId ?? 0;

        /// <summary>
        /// The setter changes only the manual flag, so the getter can still return false. For
        /// example, after IsValid = true with empty Data, reading IsValid gives false.
        /// </summary>
        public bool IsValid
        {
            get => _isValid && IsFilesizeValid && FileExists;
            set => _isValid = value;
        }

        /// <summary>
        /// False for null data as well as for an empty array.
        /// </summary>
        public bool FileExists => Data is { Length: > 0 };

        public string Filename => _entity.FileName;

        public byte[] Data => _entity.Data;

        public int BelegId => _entity.ExternerBelegId;

        public int Versuche
        {
            get => _entity.UploadVersuche;
            set => _entity.UploadVersuche = value;
        }

        public AmazonUploadQueueBelegtyp Belegtyp => (AmazonUploadQueueBelegtyp)_entity.Belegtyp;

        /// <summary>
        /// For an invoice this is its own number; for any other type, such as a credit note, it is
        /// the number of the referenced document.
        /// </summary>
        public string Rechnungsnummer => Belegtyp switch
        {
            AmazonUploadQueueBelegtyp.Rechnung => _entity.Belegnummer,
            _ => _entity.Bezugsbelegnummer,
        };

        public string Belegnummer => _entity.Belegnummer;

        public string OrderId => _entity.OrderId;

        public int UserId => _entity.UserId;

        public string ShippingId => _entity.ShippingID;

        public string TransactionId => _entity.TransactionId;

        /// <summary>
        /// Every type other than Rechnung maps to CreditNote.
        /// </summary>
        public string DocumentType => Belegtyp == AmazonUploadQueueBelegtyp.Rechnung
            ? "Invoice"
            : "CreditNote";

        /// <summary>
        /// A missing amount becomes 0, which the metadata then writes as "0".
        /// </summary>
        public decimal TotalAmount => _entity.TotalAmount ?? 0;

        public decimal TotalVatAmount => _entity.TotalVatAmount ?? 0;


        #region Equals

        public bool Equals(VcsLiteUpload? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return QueueId == other.QueueId;
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten
{
    /// <summary>
    /// A row of the VCS bookings list: one VCS document (an invoice or credit note Amazon calculated), the positions of
    /// Amazon.tVcs of one account that share its identifier, the VAT invoice number or else the transaction id.
    /// </summary>
    public class VcsBuchungsdatenBase
    {
        /// <summary>The Amazon account (pf_user.kUser).</summary>
        public int UserId { get; set; }

        public string Identifier { get; set; }

        /// <summary>True where the identifier is the VAT invoice number, false where it is the transaction id.</summary>
        public bool IsIdentifierInvoiceNumber { get; set; }

        /// <summary>The kind of document, as <c>AmazonDocumentType</c> numbers it.</summary>
        public int BuchungsdatenDocumenttyp { get; set; }

        public DateTime? ShipmentDate { get; set; }

        public DateTime? OrderDate { get; set; }

        /// <summary>The document's Amazon orders, comma separated.</summary>
        public string OrderIDs { get; set; }

        public List<string> OrderIdList { get; set; } = new List<string>();

        /// <summary>The keys of the document's positions (Amazon.tVcs.kVcs).</summary>
        public List<long> PositionIdentifier { get; set; } = new List<long>();

        /// <summary>The positions' tax inclusive prices added up.</summary>
        public decimal SummeBrutto { get; set; }

        /// <summary>The positions' tax exclusive prices added up.</summary>
        public decimal SummeNetto { get; set; }

        public string Currency { get; set; }

        public string ShipFromCountry { get; set; }

        public string ShipToCountry { get; set; }

        public int Fehlercode { get; set; }

        public VcsFehlercode VcsFehlercode { get; set; }

        public string Meldung { get; set; }

        public string InvoiceUrl { get; set; }

        /// <summary>Above 0: the document has an error the correction handles.</summary>
        public byte Schweregrad { get; set; }

        /// <summary>How often creating the document failed.</summary>
        public int FehlgeschalgenAnzahl { get; set; }

        public string TransactionType { get; set; }

        public string VatInvoiceNumber { get; set; }

        public string OriginalVatInvoiceNumber { get; set; }

        public string TransactionId { get; set; }

        /// <summary>The external document created for it (Rechnung.tExternerBeleg).</summary>
        public int? ExternerBelegId { get; set; }

        public bool ManuellVerarbeiten { get; set; }

        public bool IgnoriereFehlerVerarbeiteManuell { get; set; }

        public bool WarteAufVerarbeitung { get; set; }

        public bool Fehlerhaft { get; set; }

        /// <summary>When all its positions were processed; null while one is not.</summary>
        public DateTime? VerarbeitetUtc { get; set; }
    }
}

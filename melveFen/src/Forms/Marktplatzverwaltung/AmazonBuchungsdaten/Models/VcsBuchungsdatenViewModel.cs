/*
 * Wraps one VCS booking record from the business layer for display in a list view. Most properties
 * pass the record's values straight through, while DocumentType, Status and MeldungMitFehlerCode
 * are derived from them on each read. The column identifier constants link the ListViewColumn
 * attributes to GetPropertyName, which turns a list view column into the property name used for
 * sorting. BeforeRender colours each row from its severity and its computed status, and CompareTo
 * orders rows by identifier and then by account.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents;
using VcsBuchungsdatenBase = prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten.VcsBuchungsdatenBase;
using VcsBuchungsdatenStatus = prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten.VcsBuchungsdatenStatus;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models
{
    /// <summary>
    /// Holds no state besides the wrapped record, so every property reflects the record's values at
    /// the moment it is read.
    /// </summary>
    public class VcsBuchungsdatenViewModel : ViewModelBase<VcsBuchungsdatenBase>, IComparable, IListViewCustomRendering
    {
        /// <summary>
        /// Column identifiers shared by the ListViewColumn attributes below and by GetPropertyName,
        /// so both sides change together. Columns declared with inline strings, such as
        /// ShipmentDate or Currency, are not matched by GetPropertyName and fall through to the
        /// column's own PropertyName.
        /// </summary>
        internal const string UserIdColumn = "UserId";
        internal const string IdentifierColumn = "Identifier";
        internal const string DocumentTypeColumn = "nBuchungsdatenDocumenttyp";
        internal const string OrderIdsColumn = "OrderID";
        internal const string SummeBruttoColumn = "SummeBrutto";
        internal const string SummeNettoColumn = "SummeNetto";
        internal const string MeldungColumn = "Fehler";
        internal const string StatusColumn = "Status";
        internal const string FehlercodeColumn = "Fehlercode";

        /// <summary>
        /// The same record that is handed to the base constructor, kept here under its concrete
        /// type so the properties can read it directly.
        /// </summary>
        private readonly VcsBuchungsdatenBase _business;

        public VcsBuchungsdatenViewModel(VcsBuchungsdatenBase business)
            : base(business)
        {
            _business = business;
        }

        public int UserId => _business.UserId;

        [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_Identifier")]
        [ListViewColumn(IdentifierColumn)]
        public string Identifier => _business.Identifier;

        [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_DocumentType")]
        [ListViewColumn(DocumentTypeColumn)]
        public AmazonDocumentType DocumentType => AmazonDocumentTypeConverter.GetDocumentType(_business.BuchungsdatenDocumenttyp);

        [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_ShipmentDate")]
        [ListViewColumn("ShipmentDate")]
        public DateTime? ShipmentDate => _business.ShipmentDate;

        [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_OrderDate")]
        [ListViewColumn("OrderDate")]
        public DateTime? OrderDate => _business.OrderDate;

        [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_OrderIds")]
        [ListViewColumn(OrderIdsColumn)]
        public string OrderIDs => _business.OrderIDs;

        [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_SummeBrutto")]
        [ListViewColumn(SummeBruttoColumn)]
        public decimal SummeBrutto => _business.SummeBrutto;

        [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_SummeNetto")]
        [ListViewColumn(SummeNettoColumn)]
        public decimal SummeNetto => _business.SummeNetto;

        [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_Currency")]
        [ListViewColumn("Currency")]
        public string Currency => _business.Currency;

        [Display(Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_ShipFromCountry", ResourceType = typeof(MarktplatzAmazonResources))]
        [ListViewColumn("ShipFromCountry")]
        public string ShipFromCountry => _business.ShipFromCountry;

        [Display(Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_ShipToCountry", ResourceType = typeof(MarktplatzAmazonResources))]
        [ListViewColumn("ShipToCountry")]
        public string ShipToCountry => _business.ShipToCountry;

        [Display(Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_Status", ResourceType = typeof(MarktplatzAmazonResources))]
        [ListViewColumn(StatusColumn, Sortable = false)]
        public VcsBuchungsdatenStatus Status => GetStatus();

        [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_Fehlercode")]
        [ListViewColumn(FehlercodeColumn, Sortable = true)]
        public VcsFehlercode VcsFehlercode => _business.VcsFehlercode;

        [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_ListViewColumn_DisplayAttribute_Meldung")]
        [ListViewColumn(MeldungColumn)]
        public string Meldung => _business.Meldung;

        public string InvoiceUrl => _business.InvoiceUrl;

        public byte Schweregrad => _business.Schweregrad;

        public int FehlgeschlagenAnzahl => _business.FehlgeschalgenAnzahl;

        public string TransactionType => _business.TransactionType;

        public string VatInvoiceNumber => _business.VatInvoiceNumber;

        public string OriginalVatInvoiceNumber => _business.OriginalVatInvoiceNumber;

        public string TransactionId => _business.TransactionId;

        /// <summary>
        /// Prefixes the message with the numeric code in brackets: for example, Fehlercode 42 and
        /// Meldung "Timeout" give "[42] Timeout". A null Meldung gives "[42] ", because
        /// interpolation writes null as empty text.
        /// </summary>
        public string MeldungMitFehlerCode => $"[{_business.Fehlercode}] {_business.Meldung}";

        public List<string> OrderIdList => _business.OrderIdList;

        public List<long> PositionIdentifier => _business.PositionIdentifier;

        public int Fehlercode => _business.Fehlercode;

        public int? ExternerBelegId => _business.ExternerBelegId;

        public bool ManuellVerarbeiten => _business.ManuellVerarbeiten;

        public bool IgnoriereFehlerVerarbeiteManuell => _business.IgnoriereFehlerVerarbeiteManuell;

        public bool WarteAufVerarbeitung => _business.WarteAufVerarbeitung;

        public bool IstFehlerhaft => _business.Fehlerhaft;

        public bool IsIdentifierInvoiceNumber => _business.IsIdentifierInvoiceNumber;

        /// <summary>
        /// Translates a list view column into the property name that the data source sorts by. The
        /// known column identifiers are matched one after another and mapped to fixed names, and
        /// the first match wins. A null column returns null.
        /// </summary>
        public static string GetPropertyName(IListViewColumn column)
        {
            if (column == null)
            {
                return null;
            }

            // string.Equals compares ordinally and is case-sensitive, so an identifier must match
            // the constant exactly.
            if (column.Identifier.Equals(UserIdColumn))
            {
                return "kUser";
            }

            if (column.Identifier.Equals(IdentifierColumn))
            {
                return "cIdentifier";
            }

            // The document type column keeps its own identifier as its property name.
            if (column.Identifier.Equals(DocumentTypeColumn))
            {
                return DocumentTypeColumn;
            }

            if (column.Identifier.Equals(OrderIdsColumn))
            {
                return "OrderId";
            }

            if (column.Identifier.Equals(SummeBruttoColumn))
            {
                return "fTaxInclusivePrice";
            }

            if (column.Identifier.Equals(SummeNettoColumn))
            {
                return "fTaxExclusivePrice";
            }

            if (column.Identifier.Equals(MeldungColumn))
            {
                return "cFehler";
            }

            if (column.Identifier.Equals(FehlercodeColumn))
            {
                return "nFehlercode";
            }

            if (column.Identifier.Equals(StatusColumn))
            {
                return "OrderId";
            }

            // Any other column uses its declared PropertyName, and an empty one is reported as
            // null, the same as a null column.
            if (string.IsNullOrEmpty(column.PropertyName))
            {
                return null;
            }

            return column.PropertyName;
        }

        /// <summary>
        /// Flags are checked in a fixed order of precedence: faulty, then manual processing, then
        /// processed, and otherwise still in process. For example, a record with Fehlerhaft false,
        /// ManuellVerarbeiten true and VerarbeitetUtc set yields ManuellVerarbeiten.
        /// </summary>
        private VcsBuchungsdatenStatus GetStatus()
        {
            if (_business.Fehlerhaft)
            {
                return VcsBuchungsdatenStatus.Fehlerhaft;
            }

            // Either manual flag is enough, and it wins over a processing timestamp that is
            // already set.
            if (_business.ManuellVerarbeiten || _business.IgnoriereFehlerVerarbeiteManuell)
            {
                return VcsBuchungsdatenStatus.ManuellVerarbeiten;
            }

            // Only a record with none of the earlier flags set counts as processed, and only once
            // VerarbeitetUtc has a value.
            if (_business.VerarbeitetUtc.HasValue)
            {
                return VcsBuchungsdatenStatus.Verarbeitet;
            }

            return VcsBuchungsdatenStatus.InProzess;
        }

        /// <summary>
        /// Orders by Identifier (ordinal, case-sensitive), then by UserId; only the same Identifier
        /// and UserId give 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            // The pattern with empty braces also rejects null, so both null and any other type
            // throw instead of returning a sort order.
            if (!(obj is VcsBuchungsdatenViewModel { } compareObject))
            {
                throw new InvalidOperationException("Objekt vom Typ VcsBuchungsdatenViewModel erwartet!");
            }

            // Orders by identifier, then by account: 0 only for the same document of the same account.
            var vergleich = string.CompareOrdinal(Identifier, compareObject.Identifier);
            return vergleich != 0 ? vergleich : UserId.CompareTo(compareObject.UserId);
        }

        /// <summary>
        /// Sets the row colour before the list view draws it. A positive Schweregrad marks the row
        /// coral, and a Verarbeitet status then overrides this with light green, because that check
        /// runs second.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
            if (Schweregrad > 0)
            {
                args.BackgroundColor = Color.Coral;
            }

            // A Fehlerhaft record never reaches Verarbeitet in GetStatus, so a faulty record keeps
            // the coral colour from the check above.
            if (Status == VcsBuchungsdatenStatus.Verarbeitet)
            {
                args.BackgroundColor = Color.LightGreen;
            }
        }
    }
}

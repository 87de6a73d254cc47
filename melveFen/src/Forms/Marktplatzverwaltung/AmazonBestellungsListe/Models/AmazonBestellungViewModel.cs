/*
 * Presents one Amazon order business object as a row of the order list. Each property reads a
 * field of the wrapped AmazonBestellungBase, and the Display and ListViewColumn attributes on it
 * give the column's resource name, literal header, width, default visibility and sort direction.
 * The numeric Status and VersandStatus codes are turned into German labels, and CompareTo uses the
 * purchase date so rows order newest first. The recipient and shipping properties have setters
 * that write into that same object. BeforeRender colours the row from Status, OrderStatus and the
 * gift flag, and decides per cell from Status whether those shipping columns may be edited. Apart
 * from that one object no state is held, and every getter reads it afresh, so each read shows its
 * current values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe;
using prireTec.classes.solsaTec;
using SortOrder = System.Windows.Forms.SortOrder;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Models
{
    /// <summary>
    /// Wraps one AmazonBestellungBase for display in the order list. Read-only columns pass values
    /// straight through from the business object. The shipping and recipient properties also write
    /// back to it, so edits in the list change that same object.
    /// </summary>
    public class AmazonBestellungViewModel : OverfillViewModelBase<AmazonBestellungBase>, IListViewCustomRendering, IComparable
    {
        /// <summary>
        /// The only state of the view model and the source of every property. Being readonly, it
        /// keeps pointing at the instance passed to the constructor for the life of the row.
        /// </summary>
        private readonly AmazonBestellungBase _amazonBestellungBase;

        /// <summary>
        /// The constructor does not check for null. With a null business, every property read here
        /// would throw NullReferenceException.
        /// </summary>
        public AmazonBestellungViewModel(AmazonBestellungBase business)
            : base(business)
        {
            // The same instance is also given to the base class, so changes through these setters
            // reach whatever the base holds.
            _amazonBestellungBase = business;
        }

        #region Public Properties

        /// <summary>
        /// Each column carries two names: the literal displayName in ListViewColumn and the
        /// resource-based Display Name. BeforeRender matches columns by the resource string, so
        /// renaming a resource entry changes which columns it treats as shipping fields.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Bestellnummer_Amazon)
        )]
        [ListViewColumn(displayName: "Bestellnummer Amazon", Width = 135)]
        public string OrderId => _amazonBestellungBase.OrderId;

        /// <summary>
        /// A pass-through getter: a null or empty buyer name from the business object reaches the
        /// list unchanged.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Kaeufer)
        )]
        [ListViewColumn(displayName: "Käufer", Width = 115)]
        public string BuyerName => _amazonBestellungBase.BuyerName;

        /// <summary>
        /// Declared Hidden, like most buyer detail columns below. The value is still exposed as a
        /// public property and can be read like any visible one.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Kaeufer_Email)
        )]
        [ListViewColumn(displayName: "Käufer Email", Visibility = ListViewColumnVisibility.Hidden)]
        public string BuyerEmail => _amazonBestellungBase.BuyerEmail;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Kaeufer_Tel)
        )]
        [ListViewColumn(displayName: "Käufer Tel", Visibility = ListViewColumnVisibility.Hidden)]
        public string BuyerPhonenumber => _amazonBestellungBase.BuyerPhonenumber;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Kaeufer_Firma)
        )]
        [ListViewColumn(displayName: "Käufer Firma", Visibility = ListViewColumnVisibility.Hidden)]
        public string BuyerCompanyName => _amazonBestellungBase.BuyerCompanyName;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Kaeufer_SteuerNr)
        )]
        [ListViewColumn(displayName: "Käufer SteuerNr", Visibility = ListViewColumnVisibility.Hidden)]
        public string BuyerTaxRegistrationId => _amazonBestellungBase.BuyerTaxRegistrationId;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Kaeufer_CST)
        )]
        [ListViewColumn(displayName: "Käufer CST Nummer", Visibility = ListViewColumnVisibility.Hidden)]
        public string BuyerCSTNumber => _amazonBestellungBase.BuyerCSTNumber;

        /// <summary>
        /// The null-conditional yields a null string when there is no date, not an empty one. The
        /// fixed pattern gives a two-digit day, a two-digit month and a four-digit year, joined by
        /// literal dots, and drops the time of day.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_VersandVon)
        )]
        [ListViewColumn(displayName: "Versand von", Visibility = ListViewColumnVisibility.Hidden)]
        public string EarliestShipAt => _amazonBestellungBase.EarliestShipAt?.ToString("dd.MM.yyyy");

        /// <summary>
        /// Same pattern and null handling as EarliestShipAt.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_VersandBis)
        )]
        [ListViewColumn(displayName: "Versand bis", Visibility = ListViewColumnVisibility.Hidden)]
        public string LatestShipAt => _amazonBestellungBase.LatestShipAt?.ToString("dd.MM.yyyy");

        /// <summary>
        /// Same pattern and null handling as EarliestShipAt. Unlike PaymentsDate or Purchasedate,
        /// these four date columns reach the list as strings, not as DateTime values.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LieferungVon)
        )]
        [ListViewColumn(displayName: "Lieferung von", Visibility = ListViewColumnVisibility.Hidden)]
        public string EarliestDeliveryAt => _amazonBestellungBase.EarliestDeliveryAt?.ToString("dd.MM.yyyy");

        /// <summary>
        /// Same pattern and null handling as EarliestShipAt.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LieferungBis)
        )]
        [ListViewColumn(displayName: "Lieferung bis", Visibility = ListViewColumnVisibility.Hidden)]
        public string LatestDeliveryAt => _amazonBestellungBase.LatestDeliveryAt?.ToString("dd.MM.yyyy");

        /// <summary>
        /// Read-only pass-through, while the recipient and shipping fields further down have
        /// setters.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Lieferservice)
        )]
        [ListViewColumn(displayName: "Lieferservice", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipServiceName => _amazonBestellungBase.ShipServiceName;

        /// <summary>
        /// Read-only pass-through of the stored payment method text.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Bezahlmethode)
        )]
        [ListViewColumn(displayName: "Bezahlmethode", Visibility = ListViewColumnVisibility.Hidden)]
        public string PaymentMethod => _amazonBestellungBase.PaymentMethod;

        /// <summary>
        /// The first of the billing columns and the only one of the three billing address lines
        /// that is not declared Hidden.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Rechnungsadresse1)
        )]
        [ListViewColumn(displayName: "Rechnungsadresse1", Width = 132)]
        public string BillAddress1 => _amazonBestellungBase.BillAddress1;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Rechnungsadresse2)
        )]
        [ListViewColumn(displayName: "Rechnungsadresse2", Visibility = ListViewColumnVisibility.Hidden)]
        public string BillAddress2 => _amazonBestellungBase.BillAddress2;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Rechnungsadresse3)
        )]
        [ListViewColumn(displayName: "Rechnungsadresse3", Visibility = ListViewColumnVisibility.Hidden)]
        public string BillAddress3 => _amazonBestellungBase.BillAddress3;

        /// <summary>
        /// The billing city is declared visible with its own width, while state and postal code are
        /// hidden.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_RA_Ort)
        )]
        [ListViewColumn(displayName: "RA-Ort", Width = 100)]
        public string BillCity => _amazonBestellungBase.BillCity;

        /// <summary>
        /// Read-only, unlike the matching ShipState further down.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_RA_Bundesland)
        )]
        [ListViewColumn(displayName: "RA-Bundesland", Visibility = ListViewColumnVisibility.Hidden)]
        public string BillState => _amazonBestellungBase.BillState;

        /// <summary>
        /// Held as a string, so a postal code with a leading zero or letters keeps its exact text.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_RA_PLZ)
        )]
        [ListViewColumn(displayName: "RA-PLZ", Visibility = ListViewColumnVisibility.Hidden)]
        public string BillPostalCode => _amazonBestellungBase.BillPostalCode;

        /// <summary>
        /// Visible with a narrow width of 27, so it holds a short country value.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_RA_Land)
        )]
        [ListViewColumn(displayName: "RA-Land", Width = 27)]
        public string BillCountry => _amazonBestellungBase.BillCountry;

        /// <summary>
        /// One of nine columns whose edit rights BeforeRender sets from Status: this one, the three
        /// address lines, city, state, postal code, country and recipient phone.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Empfaenger)
        )]
        [ListViewColumn(displayName: "Empfänger", Visibility = ListViewColumnVisibility.Hidden)]
        public string RecipientName
        {
            get => _amazonBestellungBase.RecipientName;
            // Writes straight to the business object with no check or change notification here.
            // Whether editing is allowed is decided only in BeforeRender.
            set => _amazonBestellungBase.RecipientName = value;
        }

        /// <summary>
        /// Same write-through as RecipientName. Edits reach the business object only when the list
        /// has let the cell be edited in BeforeRender.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Lieferadresse1)
        )]
        [ListViewColumn(displayName: "Lieferadresse1", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipAddress1
        {
            get => _amazonBestellungBase.ShipAddress1;
            // Stores the value as given, including null or an empty string. No trimming or length
            // check happens here.
            set { _amazonBestellungBase.ShipAddress1 = value; }
        }

        /// <summary>
        /// Write-through shipping field gated by BeforeRender, like ShipAddress1.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Lieferadresse2)
        )]
        [ListViewColumn(displayName: "Lieferadresse2", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipAddress2
        {
            get => _amazonBestellungBase.ShipAddress2;
            // Stores the value unchanged on the business object.
            set { _amazonBestellungBase.ShipAddress2 = value; }
        }

        /// <summary>
        /// Write-through shipping field gated by BeforeRender, like ShipAddress1.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Lieferadresse3)
        )]
        [ListViewColumn(displayName: "Lieferadresse3", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipAddress3
        {
            get => _amazonBestellungBase.ShipAddress3;
            set { _amazonBestellungBase.ShipAddress3 = value; }
        }

        /// <summary>
        /// Shipping city. It is gated by the resource name LA_Ort in BeforeRender, not by the
        /// property name ShipCity.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_Ort)
        )]
        [ListViewColumn(displayName: "LA-Ort", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipCity
        {
            get => _amazonBestellungBase.ShipCity;
            set { _amazonBestellungBase.ShipCity = value; }
        }

        /// <summary>
        /// Shipping state. Its edit rights come from the LA_Bundesland resource match in
        /// BeforeRender.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_Bundesland)
        )]
        [ListViewColumn(displayName: "LA-Bundesland", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipState
        {
            get => _amazonBestellungBase.ShipState;
            set { _amazonBestellungBase.ShipState = value; }
        }

        /// <summary>
        /// Shipping postal code. Its edit rights come from the LA_PLZ resource match in
        /// BeforeRender.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_PLZ)
        )]
        [ListViewColumn(displayName: "LA-PLZ", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipPostalcode
        {
            get => _amazonBestellungBase.ShipPostalcode;
            set { _amazonBestellungBase.ShipPostalcode = value; }
        }

        /// <summary>
        /// Shipping country. Its edit rights come from the LA_Land resource match in BeforeRender.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_Land)
        )]
        [ListViewColumn(displayName: "LA-Land", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipCountry
        {
            get => _amazonBestellungBase.ShipCountry;
            set { _amazonBestellungBase.ShipCountry = value; }
        }

        /// <summary>
        /// The recipient phone is gated through the Empfaenger_Tel resource, the only gated column
        /// outside the address block apart from RecipientName.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Empfaenger_Tel)
        )]
        [ListViewColumn(displayName: "Empfänger Tel", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipPhonenumber
        {
            get => _amazonBestellungBase.ShipPhonenumber;
            set { _amazonBestellungBase.ShipPhonenumber = value; }
        }

        /// <summary>
        /// The amount columns such as SumGesamtOfItemPrice and Versandkosten are bare decimals, so
        /// this column is where the row shows which currency they are in.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Waehrung)
        )]
        [ListViewColumn(displayName: "Währung", Width = 38)]
        public string Currency => _amazonBestellungBase.Currency;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Versandservice)
        )]
        [ListViewColumn(displayName: "Versandservice", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipServicelevel => _amazonBestellungBase.ShipServicelevel;

        /// <summary>
        /// A non-nullable decimal, so an order without a promotion shows whatever value the
        /// business object holds there, not an empty cell.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Aktionsartikel)
        )]
        [ListViewColumn(displayName: "Aktionsartikel", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal ItemPromotionalDiscount => _amazonBestellungBase.ItemPromotionalDiscount;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Aktionsartikel_ID)
        )]
        [ListViewColumn(displayName: "Aktionsartikel ID", Visibility = ListViewColumnVisibility.Hidden)]
        public string ItemPromotionId => _amazonBestellungBase.ItemPromotionId;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Aktionsversand_ID)
        )]
        [ListViewColumn(displayName: "Aktionsversand ID", Visibility = ListViewColumnVisibility.Hidden)]
        public string ShipPromotionId => _amazonBestellungBase.ShipPromotionId;

        /// <summary>
        /// Non-nullable like ItemPromotionalDiscount, while the overall total SumGesamtOfItemPrice
        /// is nullable.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Versand)
        )]
        [ListViewColumn(displayName: "Versand", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal Versandkosten => _amazonBestellungBase.Versandkosten;

        /// <summary>
        /// Passed as DateTime? without formatting, so the list controls how the payment date is
        /// shown.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Zahlungsdatum)
        )]
        [ListViewColumn(displayName: "Zahlungsdatum", Visibility = ListViewColumnVisibility.Hidden)]
        public DateTime? PaymentsDate => _amazonBestellungBase.PaymentsDate;

        /// <summary>
        /// The only column here with a SortOrder, and it is Descending. That matches CompareTo,
        /// which also puts the newest purchase first.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Kaufdatum)
        )]
        [ListViewColumn(displayName: "Kaufdatum", Width = 111, SortOrder = SortOrder.Descending)]
        public DateTime? Purchasedate => _amazonBestellungBase.Purchasedate;

        /// <summary>
        /// Shown as the import date, but read from the business field Erstellt.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Importiert_am)
        )]
        [ListViewColumn(displayName: "Importiert am", Visibility = ListViewColumnVisibility.Hidden)]
        public DateTime? Erstellt => _amazonBestellungBase.Erstellt;

        /// <summary>
        /// Visible count of positions. AnzahlArtikel below is a separate, hidden count.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Anz_Pos)
        )]
        [ListViewColumn(displayName: "Anz Pos", Width = 30)]
        public int? AnzahlPos => _amazonBestellungBase.AnzahlPos;

        /// <summary>
        /// Nullable total, so an order without a computed sum can show an empty cell instead of
        /// zero.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Gesamtsumme)
        )]
        [ListViewColumn(displayName: "Gesamtsumme", Width = 120)]
        public decimal? SumGesamtOfItemPrice => _amazonBestellungBase.SumGesamtOfItemPrice;

        /// <summary>
        /// Shown under the header Account and read from UserName. UserId below is the numeric
        /// counterpart without a column.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Account)
        )]
        [ListViewColumn(displayName: "Account", Width = 88)]
        public string UserName => _amazonBestellungBase.UserName;

        /// <summary>
        /// Hidden and nullable, kept apart from AnzahlPos.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Anz_Artikel)
        )]
        [ListViewColumn(displayName: "Anz Artikel", Visibility = ListViewColumnVisibility.Hidden)]
        public int? AnzahlArtikel => _amazonBestellungBase.AnzahlArtikel;

        /// <summary>
        /// Read-only label column. The numeric Status stays on the business object, and
        /// IstUebernommen and BeforeRender test that number, not this text.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Status)
        )]
        [ListViewColumn(displayName: "Status", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string Status
        {
            get
            {
                // Each case casts an Order_Status member to int, so the labels match only while
                // the enum values equal the integers stored in Status.
                switch (_amazonBestellungBase.Status)
                {
                    // Open orders are labelled "offen", and the error state adds
                    // "Übernahmefehler". These two are the only states in which BeforeRender
                    // allows shipping fields to be edited.
                    case (int)cylatroPf_amazon_bestellungBase.Order_Status.OrderStatus:
                        return "offen";
                    case (int)cylatroPf_amazon_bestellungBase.Order_Status.Finished:
                        // Finished is also the threshold that IstUebernommen uses, so an order
                        // labelled "übernommen" always counts as taken over.
                        return "übernommen";
                    case (int)cylatroPf_amazon_bestellungBase.Order_Status.SendShipmentConfirmationToAmazon:
                        return "Versand an Amazon gesendet";
                    case (int)cylatroPf_amazon_bestellungBase.Order_Status.Pending:
                        // Every label here is a fixed German or mixed-language string, not read
                        // from the resource class as the column names are.
                        return "Pending";
                    case (int)cylatroPf_amazon_bestellungBase.Order_Status.Storno:
                        return "Storno";
                    case (int)cylatroPf_amazon_bestellungBase.Order_Status.SendCancelAcknowledgementToAmazon:
                        return "Storno gesendet";
                    case (int)cylatroPf_amazon_bestellungBase.Order_Status.OrderStatusError:
                        // This is the same state that turns the row orange in BeforeRender and
                        // keeps shipping cells editable.
                        return "offen - Übernahmefehler";
                    case (int)cylatroPf_amazon_bestellungBase.Order_Status.InProcess:
                        return "Auftragsübernahme im Gange";
                    default:
                        // Codes with no label show as their raw number, so a new status value
                        // still appears in the column without a text.
                        return _amazonBestellungBase.Status.ToString();
                }
            }
        }

        /// <summary>
        /// Labels Amazon's fulfilment state, read from VersandStatus, which is separate from the
        /// internal Status above.
        /// </summary>
        [Display(ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Status_Amazon))]
        [ListViewColumn(displayName: "Status Amazon", Width = 130, TextAlign = HorizontalAlignment.Left)]
        public string VersandStatus
        {
            get
            {
                // Same int-cast pattern as Status. Fulfilment codes must equal the
                // Fulfillment_Status values for a label to show.
                switch (_amazonBestellungBase.VersandStatus)
                {
                    case (int)cylatroPf_amazon_bestellungBase.Fulfillment_Status.Cancelled:
                        return "storniert";
                    case (int)cylatroPf_amazon_bestellungBase.Fulfillment_Status.Pending:
                        return "Meldung ausstehend";
                    case (int)cylatroPf_amazon_bestellungBase.Fulfillment_Status.PartiallyShipped:
                        return "teilversendet";
                    case (int)cylatroPf_amazon_bestellungBase.Fulfillment_Status.Shipped:
                        return "versendet";
                    default:
                        // Every fulfilment value not listed, including 0 or an unknown code, shows
                        // as "nicht versendet", never as a number.
                        return "nicht versendet";
                }
            }
        }

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Verkaufkanal)
        )]
        [ListViewColumn(displayName: "Verkaufkanal", Visibility = ListViewColumnVisibility.Hidden)]
        public string SalesChannel => _amazonBestellungBase.SalesChannel;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Fehlercode_Versandbestaetigung)
        )]
        [ListViewColumn(displayName: "Fehlercode Versandbestätigung", Visibility = ListViewColumnVisibility.Hidden)]
        public int? ErrorCode => _amazonBestellungBase.ErrorCode;

        /// <summary>
        /// A cancelled fulfilment always shows "Bestellung storniert", even when a different stored
        /// error message exists. Every other state passes ErrorMessage through, including null.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Fehler_Versandbestaetigung)
        )]
        [ListViewColumn(displayName: "Fehler Versandbestätigung", Visibility = ListViewColumnVisibility.Hidden)]
        public string ErrorMessage => _amazonBestellungBase.VersandStatus == (int)cylatroPf_amazon_bestellungBase.Fulfillment_Status.Cancelled ? "Bestellung storniert" : _amazonBestellungBase.ErrorMessage;

        /// <summary>
        /// Only a stored 1 gives true. Null is treated as 0, so null, 0 and any other number such
        /// as 2 all give false.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_FBA)
        )]
        [ListViewColumn(displayName: "FBA", Visibility = ListViewColumnVisibility.Hidden)]
        public bool Fba => (_amazonBestellungBase.Fba ?? 0) == 1;

        /// <summary>
        /// The FBA shipping country is passed through as stored, whether or not Fba is true.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_FBA_Versandland)
        )]
        [ListViewColumn(displayName: "FBA Versandland", Visibility = ListViewColumnVisibility.Hidden)]
        public string VersandlandIso => _amazonBestellungBase.VersandlandIso;

        /// <summary>
        /// The properties from here to IstCustom have no ListViewColumn attribute, so they are not
        /// shown as list columns.
        /// </summary>
        public int AmazonBestellungId => _amazonBestellungBase.AmazonBestellungId;

        /// <summary>
        /// Numeric account id without a column. The visible account text is UserName.
        /// </summary>
        public int UserId => _amazonBestellungBase.UserId;

        /// <summary>
        /// Is separate from Status. BeforeRender picks most row colours from this value.
        /// </summary>
        public int OrderStatus => _amazonBestellungBase.OrderStatus;

        /// <summary>
        /// This relies on the numeric order of the Order_Status values: every code equal to or
        /// above Finished counts as taken over. Reordering or renumbering the enum changes which
        /// orders count.
        /// </summary>
        public bool IstUebernommen => _amazonBestellungBase.Status >= (int)cylatroPf_amazon_bestellungBase.Order_Status.Finished;

        /// <summary>
        /// Kept as short? rather than bool. BeforeRender counts a row as a gift only when this is
        /// exactly 1.
        /// </summary>
        public short? IstGeschenk => _amazonBestellungBase.IstGeschenk;

        /// <summary>
        /// Passed through as bool without a column.
        /// </summary>
        public bool IstCustom => _amazonBestellungBase.IstCustom;

        /// <summary>
        /// Hidden, but CompareTo depends on it: two rows with the same Id compare as equal without
        /// looking at dates.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_ID)
        )]
        [ListViewColumn(displayName: "ID", Visibility = ListViewColumnVisibility.Hidden)]
        public int Id => _amazonBestellungBase.Id;

        #endregion

        public int CompareTo(object obj)
        {
            // Any other type, and also null, throws instead of returning a sign. Mixing item types
            // in one sorted list therefore fails at sort time.
            if (!(obj is AmazonBestellungViewModel item))
            {
                // The message is built from nameof, so renaming the class keeps the text in step.
                throw new InvalidOperationException("Objekt vom Typ " + nameof(AmazonBestellungViewModel) + " erwartet!");
            }

            // Equal Id returns 0 before the dates are compared, so a row always compares equal to
            // itself whatever its date.
            if (Id == item.Id)
            {
                // Returning 0 here before the date test also makes two distinct view models of the
                // same order compare equal.
                return 0;
            }

            // Sorts by purchase date, newest first, because the negated DateTime.Compare inverts
            // the order. A null date counts as DateTime.MinValue, so orders without a date sink to
            // the end. Two different orders with the same date compare as 0, so a sort does not
            // keep them in any fixed relative order.
            return -DateTime.Compare(Purchasedate ?? DateTime.MinValue, item.Purchasedate ?? DateTime.MinValue);
        }

        /// <summary>
        /// A non-negative code is cast to CancelReason without a check that the value is defined,
        /// and the text then comes from GetEnumDisplayname. A negative code gives an empty string.
        /// If the field is nullable, a null fails the &gt;= 0 test and also gives an empty string.
        /// </summary>
        [Display(ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Stornogrund))]
        [ListViewColumn(displayName: "Stornogrund", Visibility = ListViewColumnVisibility.Hidden)]
        public string Stornogrund => _amazonBestellungBase.Stornogrund >= 0
            ? ((cylatroPf_amazon_bestellung_stornoBase.CancelReason)_amazonBestellungBase.Stornogrund).GetEnumDisplayname()
            : string.Empty;

        /// <summary>
        /// Pass-through of the cancelling user's name, with no formatting.
        /// </summary>
        [Display(ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Stornobenutzer))]
        [ListViewColumn(displayName: "Stornobenutzer", Visibility = ListViewColumnVisibility.Hidden)]
        public string Stornobenutzer => _amazonBestellungBase.Stornobenutzer;

        /// <summary>
        /// The only column here that sets ValueType, marking the cancellation time explicitly as a
        /// DateTime.
        /// </summary>
        [Display(ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Storniert_am))]
        [ListViewColumn(displayName: "Storniert am", ValueType = ListViewValueType.DateTime,
            Visibility = ListViewColumnVisibility.Hidden)]
        public DateTime? Stornozeitpunkt => _amazonBestellungBase.Stornozeitpunkt;

        /// <summary>
        /// Plain bool pass-through with no null handling, unlike Fba, which maps a nullable number
        /// to bool.
        /// </summary>
        [Display(ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_B2B))]
        [ListViewColumn(displayName: "B2B", Visibility = ListViewColumnVisibility.Hidden)]
        public bool B2B => _amazonBestellungBase.B2B;

        #region IListViewCustomRendering

#nullable enable

        /// <summary>
        /// The checks run in order and the first match sets the row colour. An error status wins
        /// over every OrderStatus value, and the gift colour shows only when no earlier branch
        /// matched. Any other OrderStatus with no gift flag leaves BackgroundColor as it was passed
        /// in.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
            // This tests Status, while the branches below test OrderStatus, which is a separate
            // field. A row in the error state is orange even when its OrderStatus would give a
            // different colour.
            if (_amazonBestellungBase.Status == (int)cylatroPf_amazon_bestellungBase.Order_Status.OrderStatusError)
            {
                // Example: Status at OrderStatusError with OrderStatus 30 and IstGeschenk 1 gives
                // Orange. Neither the green-yellow nor the gift colour is applied.
                args.BackgroundColor = Color.Orange;
            }
            else if (_amazonBestellungBase.OrderStatus == 0)
            {
                // OrderStatus 0 is yellow, 30 green-yellow, 40 light green, 50 light salmon, 100
                // light cyan, 90 orange-red and 80 light gray. Because each of these values is
                // checked before the gift flag, they take precedence over it.
                args.BackgroundColor = Color.Yellow;
            }
            else if (_amazonBestellungBase.OrderStatus == 30)
            {
                // The OrderStatus values are raw numbers with no named constants here, unlike the
                // Order_Status casts used for Status.
                args.BackgroundColor = Color.GreenYellow;
            }
            else if (_amazonBestellungBase.OrderStatus == 40)
            {
                // OrderStatus 40 gives light green.
                args.BackgroundColor = Color.LightGreen;
            }
            else if (_amazonBestellungBase.OrderStatus == 50)
            {
                // OrderStatus 50 gives light salmon.
                args.BackgroundColor = Color.LightSalmon;
            }
            else if (_amazonBestellungBase.OrderStatus == 100)
            {
                // 100 is tested before 90 and 80. Each value matches only one branch, so this
                // order does not change the result.
                args.BackgroundColor = Color.LightCyan;
            }
            else if (_amazonBestellungBase.OrderStatus == 90)
            {
                // Example: OrderStatus 90 with IstGeschenk 1 gives OrangeRed. The gift branch
                // below is never reached for such a row.
                args.BackgroundColor = Color.OrangeRed;
            }
            else if (_amazonBestellungBase.OrderStatus == 80)
            {
                // OrderStatus 80 is the last status colour. Any other value, such as 10 or 60,
                // falls through to the gift test.
                args.BackgroundColor = Color.LightGray;
            }
            else if (_amazonBestellungBase.IstGeschenk == 1)
            {
                // Applies only when IstGeschenk is exactly 1 and no status branch above matched. A
                // null flag does not match.
                args.BackgroundColor = Color.LightSkyBlue;
            }

            // Column names are compared with the localized display names from the resource class,
            // not with the property names. A shipping column is only matched if its Display Name
            // resource is the same string the list uses as ColumnName.
            if (args.ColumnName.Equals(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Lieferadresse1) ||
                args.ColumnName.Equals(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Lieferadresse2) ||
                args.ColumnName.Equals(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Lieferadresse3) ||
                args.ColumnName.Equals(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_Ort) ||
                args.ColumnName.Equals(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_Bundesland) ||
                args.ColumnName.Equals(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_PLZ) ||
                args.ColumnName.Equals(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_Land) ||
                args.ColumnName.Equals(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Empfaenger_Tel) ||
                args.ColumnName.Equals(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Empfaenger))
            {
                // Shipping fields are editable only while the order is open or open with an import
                // error. Once Status moves past these, such as to Finished or Storno, the same
                // cells become read-only. The setters on the view model itself do not check
                // Status.
                args.IsEditable = _amazonBestellungBase.Status == (int)cylatroPf_amazon_bestellungBase.Order_Status.OrderStatus ||
                                  _amazonBestellungBase.Status == (int)cylatroPf_amazon_bestellungBase.Order_Status.OrderStatusError;
            }
        }
        
        /// <summary>
        /// Returns the column's bound property name, or null when the column is null or its
        /// PropertyName is null or empty. The result is never an empty string.
        /// </summary>
        public static string? GetPropertyName(IListViewColumn? column)
        {
            // Static, and uses no instance state, so it can be called without a row.
            if (column == null)
            {
                return null;
            }

            // IsNullOrEmpty does not reject whitespace, so a name of only spaces is returned as it
            // is.
            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            // An empty PropertyName becomes null here, so callers need only a null check.
            return null;
        }

        #endregion
    }
}

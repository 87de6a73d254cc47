using System;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;

namespace melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Models
{
    /// <summary>
    /// Represents the view model used in the Stornobeleg view.
    /// </summary>
    public class StornobelegViewModel : OverfillViewModelBase<StornobelegBase>,
                                        IListViewCustomRendering, ILieferadresse, IRechnungsadresse, IVerkaufsvorgang,
                                        IVerkaufsvorgangDetail, ICopyClipboardAdressen
    {
        #region Fields

        /// <summary>
        /// The wrapped document is never replaced after construction, so every pass-through
        /// property reflects this one instance.
        /// </summary>
        private readonly StornobelegBase _stornobeleg;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StornobelegViewModel"/> class.
        /// </summary>
        /// <param name="stornobeleg">The Stornobeleg model</param>
        /// <param name="countryService">The country service used to resolve country names.</param>
        public StornobelegViewModel(
            StornobelegBase stornobeleg,
            ICountryService countryService) : base(stornobeleg)
        {
            // This keeps the document typed as StornobelegBase, so the columns can read its
            // members directly without going through the base view model.
            _stornobeleg = stornobeleg;

            // The country names are resolved once here and stored in get-only properties, so the
            // grid never calls the country service while rendering. If the ISO code gives no
            // match, or the match has no DisplayName, the name stored on the document is shown
            // instead.
            LieferadresseLand = countryService
                                .GetCountryByIso2(_stornobeleg.LieferadresseLandIso, null)?.DisplayName
                                ?? _stornobeleg.LieferadresseLand;
            // The billing country follows the same rule as the shipping country. The two are
            // resolved separately because a document can have different billing and shipping
            // countries.
            RechnungsadresseLand = countryService
                                   .GetCountryByIso2(_stornobeleg.RechnungsadresseLandIso, null)?.DisplayName
                                   ?? _stornobeleg.RechnungsadresseLand;
        }

        #endregion

        #region Properties: Listview Columns

        /// <summary>
        /// Gets the cancellation document number.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Stornobelegnummer),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Stornobelegnummer", DisplayIndex = 2, Width = 147)]
        public string Stornobelegnummer => _stornobeleg.Stornobelegnummer;
        
        /// <summary>
        /// This always returns 0 for cancellation document rows. Code that reads kAuftrag through
        /// the implemented interfaces gets no order key from this type.
        /// </summary>
        public int kAuftrag => 0;

        /// <summary>
        /// A missing invoice reference becomes 0 rather than null, so consumers of the int contract
        /// must treat 0 as "no invoice".
        /// </summary>
        public int kRechnung => _stornobeleg.RechnungId ?? 0;

        /// <summary>
        /// Gets the ID.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_InterneID),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Int. Nr.", Visibility = ListViewColumnVisibility.Hidden)]
        public new int Id => ((BusinessBase<int>)_stornobeleg).Id;

        /// <summary>
        /// Gets the net price.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Wert_Netto),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("WertNetto", DisplayIndex = 7, Width = 150)]
        public Decimal PreisNetto => _stornobeleg.PreisNetto;

        /// <summary>
        /// Gets the gross price
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Wert_Brutto),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Wert", DisplayIndex = 8, Width = 160)]
        public Decimal PreisBrutto => _stornobeleg.PreisBrutto;

        /// <summary>
        /// Gets the creation date.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Erstellungsdatum),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Erstellt am", DisplayIndex = 1, Width = 110)]
        public DateTime? Erstellt => _stornobeleg.Erstellt;

        /// <summary>
        /// Gets the print date.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_GedrucktAm),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Gedruckt am", Visibility = ListViewColumnVisibility.Hidden, ValueType = ListViewValueType.DateTime)]
        public DateTime? Druckdatum => _stornobeleg.Druckdatum;

        /// <summary>
        /// Gets the email date.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_EMailAm),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("E-Mail am", Visibility = ListViewColumnVisibility.Hidden, ValueType = ListViewValueType.DateTime)]
        public DateTime? Maildatum => _stornobeleg.Maildatum;

        /// <summary>
        /// Gets the revenue account.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Erloeskonto),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Erlöskonto", Visibility = ListViewColumnVisibility.Hidden)]
        public string Erloeskonto => _stornobeleg.Erloeskonto;

        /// <summary>
        /// Gets the currency.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Waehrung),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Währung", DisplayIndex = 9, Width = 56)]
        public string Waehrung => _stornobeleg.Waehrung;

        /// <summary>
        /// Gets the status text.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Status),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Status", DisplayIndex = 10, Width = 150)]
        public string Statustext => _stornobeleg.Statustext;

        /// <summary>
        /// Gets the platform.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Plattform),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Plattform", DisplayIndex = 5, Width = 75)]
        public string Plattform => cylatroPlattform.GetDisplayName(_stornobeleg.Plattform);

        /// <summary>
        /// Gets the note.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Anmerkung),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Anmerkung", DisplayIndex = 12, Width = 300)]
        public string Anmerkung => _stornobeleg.Anmerkung;

        /// <summary>
        /// Gets the number of the invoice.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Rechnungsnummer),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Rechnungsnummer", DisplayIndex = 3, Width = 106)]
        public string Rechnungsnummer => _stornobeleg.Rechnungsnummer;

        /// <summary>
        /// This has no list column attribute, so it is not shown in the grid. It still forwards the
        /// flag for the implemented interfaces.
        /// </summary>
        public bool IstStorniert => _stornobeleg.IstStorniert;

        /// <summary>
        /// Gets the shop.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Shop),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Shop", Visibility = ListViewColumnVisibility.Hidden)]
        public string Shopname => _stornobeleg.Shopname;

        /// <summary>
        /// Gets the short text.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kurztext),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Kurztext", Visibility = ListViewColumnVisibility.Hidden)]
        public string Kurztext => _stornobeleg.Kurztext;

        /// <summary>
        /// Gets the text.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Text),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Text", Visibility = ListViewColumnVisibility.Hidden)]
        public string Text => _stornobeleg.Text;

        /// <summary>
        /// Gets the customer comment.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundenkommentar),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Sonstiges", Visibility = ListViewColumnVisibility.Hidden)]
        public string Sonstiges => _stornobeleg.Sonstiges;

        /// <summary>
        /// Gets the mobile phone number of the invoice address.
        /// </summary>
        public string RechnungsadresseMobilTelefon => _stornobeleg.RechnungsadresseMobilTelefon;

        /// <summary>
        /// Gets the post id invoice address.
        /// </summary>
        public string RechnungsadressePostId => _stornobeleg.RechnungsadressePostId;

        /// <summary>
        /// Gets the state of the invoice address.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_RechnungsadresseBundesland),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Rechnung Bundesland", Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseBundesland => _stornobeleg.RechnungsadresseBundesland;

        /// <summary>
        /// The raw ISO code is exposed next to the resolved RechnungsadresseLand. Consumers that
        /// need the code, rather than the display name, read this property.
        /// </summary>
        public string RechnungsadresseLandIso => _stornobeleg.RechnungsadresseLandIso;

        /// <summary>
        /// Gets the ust id of the invoice address.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_RechnungsadresseUstId),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Rechnung UstId", Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseUstId => _stornobeleg.RechnungsadresseUstId;

        /// <summary>
        /// Gets the mobile phone number of the shipping address.
        /// </summary>
        public string LieferadresseMobilTelefon => _stornobeleg.LieferadresseMobilTelefon;

        /// <summary>
        /// Gets the post id shipping address.
        /// </summary>
        public string LieferadressePostId => _stornobeleg.LieferadressePostId;

        /// <summary>
        /// Gets the state of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseBundesland => _stornobeleg.LieferadresseBundesland;

        /// <summary>
        /// The raw ISO code is exposed next to the resolved LieferadresseLand, which may be a
        /// localized name or the stored fallback.
        /// </summary>
        public string LieferadresseLandIso => _stornobeleg.LieferadresseLandIso;

        /// <summary>
        /// Gets the ust id of the shipping address.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_LieferadresseUstId),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Lieferung UstId", Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseUstId => _stornobeleg.LieferadresseUstId;

        /// <summary>
        /// Gets the customer number.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundennummer),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Kundennummer", DisplayIndex = 4, Width = 93)]
        public string KundeNr => _stornobeleg.KundeNr;

        /// <summary>
        /// Gets the customer group
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundengruppe),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Kundengruppe", Visibility = ListViewColumnVisibility.Hidden)]
        public string Kundengruppe => _stornobeleg.Kundengruppe;

        /// <summary>
        /// Gets the username.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Bearbeiter),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Bearbeiter", DisplayIndex = 11, Width = 81)]
        public string Benutzername => _stornobeleg.Benutzername;

        /// <summary>
        /// Gets the company name.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Firma),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Firma", Visibility = ListViewColumnVisibility.Hidden)]
        public string Firmenname => _stornobeleg.Firmenname;

        /// <summary>
        /// Gets the currency factor.
        /// </summary>
        public decimal Waehrungsfaktor => _stornobeleg.Waehrungsfaktor;

        /// <summary>
        /// Gets the cancellation reason.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Stornogrund),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Stornogrund", Visibility = ListViewColumnVisibility.Hidden)]
        public string Stornogrund => _stornobeleg.Stornogrund;

        /// <summary>
        /// Gets the Stornokommentar.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_StornoKommentar),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Stornokommentar", Visibility = ListViewColumnVisibility.Hidden)]
        public string Stornokommentar => _stornobeleg.Stornokommentar;

        /// <summary>
        /// Gets the name of the delivery address company.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseFirma => _stornobeleg.LieferadresseFirma;

        /// <summary>
        /// Gets the degree of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseTitel => _stornobeleg.LieferadresseTitel;

        /// <summary>
        /// Gets the forename of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseVorname => _stornobeleg.LieferadresseVorname;

        /// <summary>
        /// Gets the surname of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseNachname => _stornobeleg.LieferadresseNachname;

        /// <summary>
        /// Gets the street of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseStrasse => _stornobeleg.LieferadresseStrasse;

        /// <summary>
        /// Gets the postal code of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadressePlz => _stornobeleg.LieferadressePlz;

        /// <summary>
        /// Gets the city of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseOrt => _stornobeleg.LieferadresseOrt;

        /// <summary>
        /// Gets the country of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseLand { get; }

        /// <summary>
        /// Gets the phone number of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseTelefon => _stornobeleg.LieferadresseTelefon;

        /// <summary>
        /// Gets the fax number of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseFax => _stornobeleg.LieferadresseFax;

        /// <summary>
        /// Gets the e-mail address of the shipping address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseMail => _stornobeleg.LieferadresseMail;

        /// <summary>
        /// Gets the shipping address extra room.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseAdressZusatz => _stornobeleg.LieferadresseAdressZusatz;

        /// <summary>
        /// Gets the shipping address extra field.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseZusatz => _stornobeleg.LieferadresseZusatz;

        /// <summary>
        /// Cancellation document rows get no per-row render adjustments. The method only satisfies
        /// IListViewCustomRendering.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
        }

        /// <summary>
        /// Gets the name of the invoice address company.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseFirma => _stornobeleg.RechnungsadresseFirma;

        /// <summary>
        /// Gets the degree of the invoice address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseTitel => _stornobeleg.RechnungsadresseTitel;

        /// <summary>
        /// Gets the forename of the invoice address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseVorname => _stornobeleg.RechnungsadresseVorname;

        /// <summary>
        /// Gets the surname of the invoice address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseNachname => _stornobeleg.RechnungsadresseNachname;

        /// <summary>
        /// Gets the street of the invoice address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseStrasse => _stornobeleg.RechnungsadresseStrasse;

        /// <summary>
        /// Gets the postal code of the invoice address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadressePlz => _stornobeleg.RechnungsadressePlz;

        /// <summary>
        /// Gets the city of the invoice address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseOrt => _stornobeleg.RechnungsadresseOrt;

        /// <summary>
        /// Gets the country of the invoice address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseLand { get; }

        /// <summary>
        /// Gets the phone number of the invoice address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseTelefon => _stornobeleg.RechnungsadresseTelefon;

        /// <summary>
        /// Gets the fax number of the invoice address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseFax => _stornobeleg.RechnungsadresseFax;

        /// <summary>
        /// Gets the e-mail address of the invoice address.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseMail => _stornobeleg.RechnungsadresseMail;

        /// <summary>
        /// Gets the invoice address extra room.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseAdressZusatz => _stornobeleg.RechnungsadresseAdressZusatz;

        /// <summary>
        /// Gets the invoice address extra field.
        /// </summary>
        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseZusatz => _stornobeleg.RechnungsadresseZusatz;
        
        #endregion

        /// <summary>
        /// A missing company key maps to 0, following the same convention as kRechnung.
        /// </summary>
        public int kFirma => _stornobeleg.kFirma ?? 0;

        /// <summary>
        /// A missing customer key maps to 0, following the same convention as kRechnung.
        /// </summary>
        public int kKunde => _stornobeleg.KundeId ?? 0;

        /// <summary>
        /// The salutations are not grid columns. They are forwarded for the address interfaces, for
        /// example when addresses are copied to the clipboard.
        /// </summary>
        public string RechnungsadresseAnrede => _stornobeleg.RechnungsadresseAnrede;
        public string LieferadresseAnrede => _stornobeleg.LieferadresseAnrede;

        /// <summary>
        /// This column is hidden by default, like the other secondary customer fields.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_EbayBenutzer),
                 ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("ebay-Benutzer", Visibility = ListViewColumnVisibility.Hidden)]
        public string eBayBenutzername => _stornobeleg.eBayBenutzername;

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <param name="column">The property column.</param>
        /// <returns>string.</returns>
        public static string GetPropertyName(IListViewColumn column)
        {
            // A null column yields null instead of throwing, so callers can pass an unresolved
            // column directly.
            if (column is null)
            {
                return null;
            }
            
            // A null or empty PropertyName is treated as "no mapping". Both cases end in null.
            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            // Callers must handle null as "no property found".
            return null;
        }
    }
}

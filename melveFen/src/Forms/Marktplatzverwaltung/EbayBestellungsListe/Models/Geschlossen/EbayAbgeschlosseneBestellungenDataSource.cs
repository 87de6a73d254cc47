/*
 * Supplies the rows of a list view of closed eBay orders. The data source fixes its filter to the
 * closed state and the default time period when it is built. On each load it asks the repository
 * for matching transactions and wraps each one in a view model. The view model shows base
 * transaction values as list columns with display indexes 11 to 17 and turns the shipping/payment
 * status into a resource text. Before each cell renders, it colors the cell by feedback type,
 * conflict flag and that status.
 */
using Drawing = System.Drawing.Color;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Resources;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using System.ComponentModel.DataAnnotations;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models.Geschlossen;

public class EbayAbgeschlosseneBestellungenDataSource : CustomListViewDataSourceBase<EbayAbgeschlosseneBestellungViewModel, EbayTransactionFilter>
{
    /// <summary>
    /// Each data source instance creates its own repository, and GetDataInternal reads through it.
    /// </summary>
    private readonly EbayTransactionRepository _repository = new EbayTransactionRepository();
    internal EbayAbgeschlosseneBestellungenDataSource() : base(new EbayTransactionFilter())
    {
        // These values are written into the filter object handed to the base class, so later
        // FindAll calls use them unless something changes the filter. TimePeriod is reached
        // through a cast to the time-period filter type.
        this.Filter.OrderState = OrderState.Abgeschlossen;
        ((EbayZeitraumFilterBase)this.Filter).TimePeriod = AmazonZeitraum.Default;
    }

    protected override IEnumerable<EbayAbgeschlosseneBestellungViewModel> GetDataInternal()
    {
        // FindAll runs when this method is called, but Select is deferred, so view models are only
        // created as the caller enumerates. Each transaction maps to exactly one view model.
        return this._repository.FindAll(this.Filter).Select<EbayTransactionBase, EbayAbgeschlosseneBestellungViewModel>(ebayAngebot => new EbayAbgeschlosseneBestellungViewModel(ebayAngebot)
        );
    }
}

/// <summary>
/// The overrides only attach column attributes; every value still comes from the base view model.
/// </summary>
public class EbayAbgeschlosseneBestellungViewModel : EbayTransactionViewmodelBase
{
    internal EbayAbgeschlosseneBestellungViewModel(EbayTransactionBase business) : base(business)
    {
    }

    /// <summary>
    /// ListViewColumn names are the strings BeforeRender compares against, such as
    /// "Kundenbewertung", so renaming a column also means changing those cases.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzEbayResources),
       Name = "ListViewColumn_DisplayAttribute_Auftragsnummer")]
    [ListViewColumn("Auftragsnummer",
        Width = 100, DisplayIndex = 11)]
    public override string BestellNr => base.BestellNr;

    [Display(ResourceType = typeof(MarktplatzEbayResources),
        Name = "ListViewColumn_DisplayAttribute_Versendet")]
    [ListViewColumn("Versendet",
        Width = 125, DisplayIndex = 12)]
    public override DateTime? Versendet => base.Versendet;

    [Display(ResourceType = typeof(MarktplatzEbayResources),
        Name = "ListViewColumn_DisplayAttribute_Bezahlt")]
    [ListViewColumn("Bezahlt",
        Width = 125, DisplayIndex = 13)]
    public override DateTime? BezahltAbgeschlossen => base.BezahltAbgeschlossen;

    [Display(ResourceType = typeof(MarktplatzEbayResources),
        Name = "ListViewColumn_DisplayAttribute_Kundenbewertung")]
    [ListViewColumn("Kundenbewertung", Width = 60, DisplayIndex = 14)]
    public override string CommentTextIn => base.CommentTextIn;

    [Display(ResourceType = typeof(MarktplatzEbayResources),
        Name = "ListViewColumn_DisplayAttribute_Marktplatz")]
    [ListViewColumn("Marktplatz", Width = 70,
        DisplayIndex = 15)]
    public override string Plattform => base.Plattform;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = "ListViewColumn_DisplayAttribute_eBay_Konto")]
    [ListViewColumn("eBay Konto",
        Width = 100, DisplayIndex = 16)]
    public override string EbayUserName => base.EbayUserName;

    /// <summary>
    /// This column has no Display attribute, and IsEditable is false, so its value is only read
    /// from the transaction status.
    /// </summary>
    [ListViewColumn("Status Versand/Zahlung", 
        Width = 200, DisplayIndex = 17, IsEditable = false)]
    public string VersandZahlungStatus
    {
        get
        {
            // Any status without a case here, including VersandZahlung.Default, yields an empty
            // string. For example, Zahlung_Fehler gives the payment-error resource text.
            switch (this.EbayTransactionBase.VersandZahlungStatus)
            {
                case VersandZahlung.Versandbesttigung_erfolgreich:
                    return EbayBestellungsListeResources.EbayAbgeschlosseneBestellungen_ListView_Row_VersandErfolgreich;
                case VersandZahlung.Versandbesttigung_Fehler:
                    return EbayBestellungsListeResources.EbayAbgeschlosseneBestellungen_ListView_Row_VersandFehler;
                case VersandZahlung.Zahlung_erfolgreich:
                    return EbayBestellungsListeResources.EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungErfolgreich;
                case VersandZahlung.Zahlung_Fehler:
                    return EbayBestellungsListeResources.EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungFehler;
                case VersandZahlung.Zahlung_und_Versandbesttigung_erfolgreich:
                    return EbayBestellungsListeResources.EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungVersandErfolgreich;
                case VersandZahlung.Zahlung_und_Versandbesttigung_Fehler:
                    return EbayBestellungsListeResources.EbayAbgeschlosseneBestellungen_ListView_Row_ZahlungVersandFehler;
                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// The base runs first, so the colors set below override it. Columns that reach no assignment
    /// here keep whatever the base set.
    /// </summary>
    public override void BeforeRender(ListViewRenderArgs args)
    {
        base.BeforeRender(args);
        switch (args.ColumnName)
        {
            case "Kundenbewertung":
                // The match is exact and case-sensitive, so "positive" in lower case falls to the
                // default case and gets no color.
                switch (this.EbayTransactionBase.CommentTypeIn)
                {
                    case "Positive":
                        args.BackgroundColor = Drawing.Lime;
                        return;
                    case "Neutral":
                        args.BackgroundColor = Drawing.Orange;
                        return;
                    case "Negative":
                        args.BackgroundColor = Drawing.Red;
                        return;
                    // Null and empty feedback both clear the color. The conflict check below never
                    // runs for this column, so a conflicting row does not turn its feedback cell
                    // red.
                    case null:
                    case "":
                        args.BackgroundColor = Drawing.Empty;
                        return;
                    default:
                        // Any feedback type other than Positive, Neutral, Negative, null or empty
                        // shows the default color, so a new type from the marketplace needs its
                        // own case here to be colored.
                        args.BackgroundColor = Drawing.Empty;
                        return;
                }
   
            default:
                // A conflict paints every other column red except "Zusatzoptionen", and this takes
                // precedence over the status colors below.
                if (this.Konflikt && args.ColumnName != "Zusatzoptionen")
                {
                    args.BackgroundColor = Drawing.Red;
                    return;
                }
                if (args.ColumnName == "Status Versand/Zahlung")
                {
                    // Only the three successful statuses turn green, and Default stays uncolored.
                    // Every other status, for example Versandbesttigung_Fehler, leaves the switch
                    // and becomes Tomato.
                    switch (this.EbayTransactionBase.VersandZahlungStatus)
                    {
                        case VersandZahlung.Default:
                            args.BackgroundColor = Drawing.Empty;
                            return;
                        case VersandZahlung.Zahlung_erfolgreich:
                        case VersandZahlung.Zahlung_und_Versandbesttigung_erfolgreich:
                        case VersandZahlung.Versandbesttigung_erfolgreich:
                            args.BackgroundColor = Drawing.Lime;
                            return;

                    }
                    args.BackgroundColor = Drawing.Tomato;
                }
                // Columns other than the status column, in a row without conflict, keep the color
                // from base.BeforeRender.
                return;
        }
    }
}

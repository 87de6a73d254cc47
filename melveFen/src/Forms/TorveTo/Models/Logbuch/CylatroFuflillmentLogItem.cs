/*
 * Turns fulfillment log records into observable list rows, colors each row by severity, and pages
 * them through a datasource. Rows come either from a stored log entity or from an in-memory
 * LogItem. The entity path copies texts, turns each nullable foreign id into a typed key with 0
 * for missing, and uses the message itself as Details when no details are stored. The LogItem path
 * fills only level, message and timestamp and marks the sender as the connection. BeforeRender
 * reads LogLevel to choose the background color. CylatroFulfillmentLogItemListeDatasource builds
 * rows from repository results under its LogbuchFilter.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Helper;
using melveFen.Properties;
using prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillmentlogBase;
using prireTec.DbaLayer.TorveTo.Entity;
using prireTec.DbaLayer.TorveTo.Repository;
using mellaRel;
using CYLATRO.Shared.Logging;
using CYLATRO.Shared.Patterns.Observable;
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts;
using System.Collections.Generic;
using prireTec.BusinessLayer.TorveTo.Logbuch;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using Resources = melveFen.Properties.Resources;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.TorveTo.Models.Logbuch;

/// <summary>
/// Implements IListViewCustomRendering so that BeforeRender can color each row. The display columns
/// come from the ListViewColumn attributes on its properties.
/// </summary>
public class CylatroFuflillmentLogItem : ObservableObject, IListViewCustomRendering
{
    #region Fields

    private decimal _anzahlGebucht;
    private string? _artikel;
    private string? _kundennummer;
    private string? _artikelNummer;
    private string? _bestellnummer;
    private string? _fulfillmentAuftrag;
    private string? _fulfillmentLager;
    private string? _fulfillmentLieferant;
    private string? _lieferantenBestellung;
    private string? _lieferscheinNr;
    private FulfillmentLogLevel _logLevel;
    private string? _logLevelString;
    private string? _meldung;
    private string? _details;
    private string? _sender;
    private DateTime _timestamp;
    private string? _requestId;
    private string? _retourenNr;
    private string? _lieferavisnummer;

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Assigns through the public properties, so every value that differs from its default raises a
    /// change notification while the object is being built.
    /// </summary>
    public CylatroFuflillmentLogItem(LogbuchEntity fulfillmentlog)
    {
        try
        {
            // The numeric message source is cast to the NachrichtVon enum, and only its name text
            // is kept, in Sender.
            NachrichtVon nachrichtVon = (NachrichtVon)fulfillmentlog.nMessageSource;

            Timestamp = fulfillmentlog.dTimestamp;
            Sender = nachrichtVon.ToString();
            // The level number is read twice. LogLevelString takes its text from the LogLevel
            // enum, while LogLevel casts the same number to FulfillmentLogLevel. The displayed
            // text and the value BeforeRender reads therefore come from two different enums.
            LogLevelString = ((LogLevel)fulfillmentlog.nLogLevel).ToString();
            LogLevel = (FulfillmentLogLevel)fulfillmentlog.nLogLevel;

            ArtikelNummer = fulfillmentlog.Artikelnummer;
            Artikel = fulfillmentlog.Artikelname;
            // Each foreign id follows the same pattern: a null id becomes key 0, so after this
            // constructor every key property is non-null. For example, kArtikel null gives
            // ArtikelKey(0), and kArtikel 42 gives ArtikelKey(42).
            int artikelKey = 0;
            if (fulfillmentlog.kArtikel.HasValue) artikelKey = fulfillmentlog.kArtikel.Value;
            ArtikelKey = new ArtikelKey(artikelKey);

            // When no booked quantity is stored the setter is never called, so AnzahlGebucht stays
            // at the field default of 0. A missing quantity and a real 0 therefore look the same.
            if (fulfillmentlog.AnzahlGebucht.HasValue)
                AnzahlGebucht = fulfillmentlog.AnzahlGebucht.Value;

            LieferscheinNr = fulfillmentlog.cLieferscheinNr;
            int liefernKey = 0;
            if (fulfillmentlog.kLieferschein.HasValue) liefernKey = fulfillmentlog.kLieferschein.Value;
            LieferscheinKey = new LieferscheinKey(liefernKey);

            Kundennummer  = fulfillmentlog.Kundennummer;
            int kundeKey = 0;
            if (fulfillmentlog.kKunde.HasValue) kundeKey = fulfillmentlog.kKunde.Value;
            KundeKey = new KundeKey(kundeKey);

            Lieferavisnummer = fulfillmentlog.Lieferavisnummer;
            int lieferavisKey = 0;
            if (fulfillmentlog.kLieferavis.HasValue) lieferavisKey = fulfillmentlog.kLieferavis.Value;
            LieferavisKey = new LieferavisKey(lieferavisKey);

            FulfillmentLieferant = fulfillmentlog.FulfillmentLieferant;
            int lieferantKey = 0;
            if (fulfillmentlog.kLieferant.HasValue) lieferantKey = fulfillmentlog.kLieferant.Value;
            LieferantKey = new LieferantKey(lieferantKey);

            Bestellnummer = fulfillmentlog.Bestellnummer;
            int auftragKey = 0;
            if (fulfillmentlog.kBestellung.HasValue) auftragKey = fulfillmentlog.kBestellung.Value;
            AuftragKey = new VerkaufAuftragKey(auftragKey);

            // FulfillmentAuftrag is copied as text only; this entity supplies no key for it.
            FulfillmentAuftrag = fulfillmentlog.FulfillmentAuftrag;

            LieferantenBestellung = fulfillmentlog.LieferantenBestellung;
            int lieferantanBestellungKey = 0;
            if (fulfillmentlog.kLieferantenBestellung.HasValue) lieferantanBestellungKey = fulfillmentlog.kLieferantenBestellung.Value;
            LieferantenBestellungKey = new LieferantenBestellungKey(lieferantanBestellungKey);

            // RetoureKey and WarenlagerKey are built here without their texts. Retourennummer and
            // FulfillmentLager are assigned further down.
            int retourenKey = 0;
            if (fulfillmentlog.kRmRetoure.HasValue) retourenKey = fulfillmentlog.kRmRetoure.Value;
            RetoureKey = new RetoureKey(retourenKey);

            int warenlagerKey = 0;
            if (fulfillmentlog.kWarenlager.HasValue) warenlagerKey = fulfillmentlog.kWarenlager.Value;
            WarenlagerKey = new WarenlagerKey(warenlagerKey);

            FulfillmentLager = fulfillmentlog.FulfillmentLager;
            Meldung = fulfillmentlog.cMessage;
            // The fallback applies only to null. If the entity stores an empty string as details,
            // Details stays empty rather than showing cMessage. With cMessageDetails null and
            // cMessage "x", both Meldung and Details read "x".
            Details = fulfillmentlog.cMessageDetails ?? fulfillmentlog.cMessage;
            RequestId = fulfillmentlog.cRequestId;
            Retourennummer = fulfillmentlog.Retourennummer;
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            throw;
        }
    }

    /// <summary>
    /// LogLevel is set here and again inside InitLogItem. The second assignment is equal to the
    /// first, so it returns early without a second notification. On this path every key property
    /// stays null, AnzahlGebucht stays 0 and the remaining texts stay null.
    /// </summary>
    public CylatroFuflillmentLogItem(LogItem logItem)
    {
        LogLevel = logItem.LogLevel;
        InitLogItem(logItem);
        // Assigned last, after InitLogItem, so Sender is fixed to the connection value whatever
        // the LogItem contains.
        Sender = NachrichtVon.DieVerbindung.ToString();
    }

    #endregion Constructors

    #region Properties
    /// <summary>
    /// Column layout comes from the attribute values. DisplayIndex runs 1 to 8 on the main columns,
    /// and Meldung uses 9999, the largest in this class.
    /// </summary>
    [ListViewColumn("Erstellt am", Width = 120, IsEditable = false, DisplayIndex = 1)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_ErstelltAm")]
    public DateTime Timestamp
    {
        get => _timestamp;
        set
        {
            if (value.Equals(_timestamp))
            {
                return;
            }

            _timestamp = value;
            OnPropertyChanged(nameof(Timestamp));
        }
    }

    [ListViewColumn("Meldung von", Width = 90, IsEditable = false, DisplayIndex = 3)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_MeldungVon")]
    public string? Sender
    {
        get => _sender;
        set
        {
            if (value == _sender)
            {
                return;
            }

            _sender = value;
            OnPropertyChanged(nameof(Sender));
        }
    }

    [ListViewColumn("Log Level", Width = 70, IsEditable = false, DisplayIndex = 2)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_LogLevel")]
    public string? LogLevelString
    {
        get => _logLevelString;
        set
        {
            if (value == _logLevelString)
            {
                return;
            }

            _logLevelString = value;
            OnPropertyChanged(nameof(LogLevelString));
        }
    }

    /// <summary>
    /// LogLevel has no column of its own; the list shows LogLevelString, while BeforeRender reads
    /// this value. Setting one does not update the other, so code that changes the level must set
    /// both, as both constructors and InitLogItem do.
    /// </summary>
    public FulfillmentLogLevel LogLevel
    {
        get => _logLevel;
        set
        {
            if (value == _logLevel)
            {
                return;
            }

            _logLevel = value;
            OnPropertyChanged(nameof(LogLevel));
        }
    }

    [ListViewColumn("Artikelnummer", IsEditable = false, DisplayIndex = 4)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_Artikelnummer")]
    public string? ArtikelNummer
    {
        get => _artikelNummer;
        set
        {
            if (value == _artikelNummer)
            {
                return;
            }

            _artikelNummer = value;
            OnPropertyChanged(nameof(ArtikelNummer));
        }
    }

    [ListViewColumn("Artikel", IsEditable = false, Visibility = ListViewColumnVisibility.Optional)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_Artikel")]
    public string? Artikel
    {
        get => _artikel;
        set
        {
            if (value == _artikel)
            {
                return;
            }

            _artikel = value;
            OnPropertyChanged(nameof(Artikel));
        }
    }


    [ListViewColumn("Kundennummer", IsEditable = false, Visibility = ListViewColumnVisibility.Optional)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_Kundennummer")]
    public string? Kundennummer
    {
        get => _kundennummer;
        set
        {
            if (value == _kundennummer)
            {
                return;
            }

            _kundennummer = value;
            OnPropertyChanged(nameof(Kundennummer));
        }
    }


    [ListViewColumn("Retourennummer", IsEditable = false, Visibility = ListViewColumnVisibility.Optional)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_Retourennummer")]
    public string? Retourennummer
    {
        get => _retourenNr;
        set
        {
            if (value == _retourenNr)
            {
                return;
            }

            _retourenNr = value;
            OnPropertyChanged(nameof(Retourennummer));
        }
    }

    [ListViewColumn("Lieferavisnummer", IsEditable = false, Visibility = ListViewColumnVisibility.Optional)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_Lieferavisnummer")]
    public string? Lieferavisnummer
    {
        get => _lieferavisnummer;
        set
        {
            if (value == _lieferavisnummer)
            {
                return;
            }

            _lieferavisnummer = value;
            OnPropertyChanged(nameof(Lieferavisnummer));
        }
    }

    /// <summary>
    /// The typed keys are plain auto-properties that raise no notifications. The entity constructor
    /// sets all nine of them; the LogItem constructor sets none.
    /// </summary>
    public ArtikelKey? ArtikelKey { get; set; }

    public VerkaufAuftragKey? AuftragKey { get; set; }
    public LieferantKey? LieferantKey { get; set; }

    public LieferscheinKey? LieferscheinKey { get; set; }

    public LieferantenBestellungKey? LieferantenBestellungKey { get; set; }

    public WarenlagerKey? WarenlagerKey { get; set; }

    public KundeKey? KundeKey { get; set; }

    public LieferavisKey? LieferavisKey { get; set; }

    public RetoureKey? RetoureKey { get; set; }

    /// <summary>
    /// Carries no ListViewColumn attribute, so it is not turned into a column by that attribute.
    /// </summary>
    public decimal AnzahlGebucht
    {
        get => _anzahlGebucht;
        set
        {
            if (value == _anzahlGebucht)
            {
                return;
            }

            _anzahlGebucht = value;
            OnPropertyChanged(nameof(AnzahlGebucht));
        }
    }


    [ListViewColumn("Lieferschein", IsEditable = false, Visibility = ListViewColumnVisibility.Optional)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_Lieferschein")]
    public string? LieferscheinNr
    {
        get => _lieferscheinNr;
        set
        {
            if (value == _lieferscheinNr)
            {
                return;
            }

            _lieferscheinNr = value;
            OnPropertyChanged(nameof(LieferscheinNr));
        }
    }

    [ListViewColumn("Fulfillment-Lieferant", IsEditable = false, Visibility = ListViewColumnVisibility.Optional)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_FulfillmentLieferant")]
    public string? FulfillmentLieferant
    {
        get => _fulfillmentLieferant;
        set
        {
            if (value == _fulfillmentLieferant)
            {
                return;
            }

            _fulfillmentLieferant = value;
            OnPropertyChanged(nameof(FulfillmentLieferant));
        }
    }

    [ListViewColumn("Warenlager", IsEditable = false, Visibility = ListViewColumnVisibility.Optional)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_Warenlager")]
    public string? FulfillmentLager
    {
        get => _fulfillmentLager;
        set
        {
            if (value == _fulfillmentLager)
            {
                return;
            }

            _fulfillmentLager = value;
            OnPropertyChanged(nameof(FulfillmentLager));
        }
    }

    [ListViewColumn("Bestellnummer", IsEditable = false, DisplayIndex = 6)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_Bestellnummer")]
    public string? Bestellnummer
    {
        get => _bestellnummer;
        set
        {
            if (value == _bestellnummer)
            {
                return;
            }

            _bestellnummer = value;
            OnPropertyChanged(nameof(Bestellnummer));
        }
    }

    [ListViewColumn("Fulfillment-Auftrag", IsEditable = false, DisplayIndex = 7)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_FulfillmentAuftrag")]
    public string? FulfillmentAuftrag
    {
        get => _fulfillmentAuftrag;
        set
        {
            if (value == _fulfillmentAuftrag)
            {
                return;
            }

            _fulfillmentAuftrag = value;
            OnPropertyChanged(nameof(FulfillmentAuftrag));
        }
    }

    [ListViewColumn("Lieferanten-Bestellung", IsEditable = false, DisplayIndex = 8)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_LieferantenBestellung")]
    public string? LieferantenBestellung
    {
        get => _lieferantenBestellung;
        set
        {
            if (value == _lieferantenBestellung)
            {
                return;
            }

            _lieferantenBestellung = value;
            OnPropertyChanged(nameof(LieferantenBestellung));
        }
    }

    [ListViewColumn("Meldung", Width = 400, IsEditable = false, DisplayIndex = 9999)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_Meldung")]
    public string? Meldung
    {
        get => _meldung;
        set
        {
            if (value == _meldung)
            {
                return;
            }

            _meldung = value;
            OnPropertyChanged(nameof(Meldung));
        }
    }

    /// <summary>
    /// Also has no column attribute. For entity rows it holds the stored details, or the message
    /// when the details are null.
    /// </summary>
    public string? Details
    {
        get => _details;
        set
        {
            if (value == _details)
            {
                return;
            }

            _details = value;
            OnPropertyChanged(nameof(Details));
        }
    }

    [ListViewColumn("Request ID", Width = 250, IsEditable = false, DisplayIndex = 5)]
    [Display(ResourceType = typeof(Resources), Name = "CylatroFuflillmentLogItem_ColumnName_RequestID")]
    public string? RequestId
    {
        get => _requestId;
        set
        {
            if (value == _requestId)
            {
                return;
            }

            _requestId = value;
            OnPropertyChanged(nameof(RequestId));
        }
    }
    #endregion Properties

    /// <summary>
    /// Maps severity to a row color. Trace, Debug and any value without a case get white;
    /// Information gets the shared fulfillment color from defines; Warning gets orange; Error and
    /// Critical both get light coral. A level number cast from the entity that matches no named
    /// member falls to default and renders white.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        switch (LogLevel)
        {
            case FulfillmentLogLevel.Trace:
                args.BackgroundColor = Color.White;
                break;
            case FulfillmentLogLevel.Debug:
                args.BackgroundColor = Color.White;
                break;
            case FulfillmentLogLevel.Information:
                args.BackgroundColor = mellaRel.defines.CYLATRO_FULFILLMENT_COLOR;
                break;
            case FulfillmentLogLevel.Warning:
                args.BackgroundColor = Color.Orange;
                break;
            case FulfillmentLogLevel.Error:
            case FulfillmentLogLevel.Critical:
                args.BackgroundColor = Color.LightCoral;
                break;
            default:
                args.BackgroundColor = Color.White;
                break;
        }
    }

    /// <summary>
    /// Each setter passes nameof explicitly. CallerMemberName supplies the name only when a caller
    /// omits it. The call forwards to ObservableObject's RaisePropertiesChanged.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        RaisePropertiesChanged(propertyName);
    }

    /// <summary>
    /// Copies only level, message and timestamp. Here LogLevelString is the text of
    /// FulfillmentLogLevel, whereas the entity constructor uses the other LogLevel enum for that
    /// text.
    /// </summary>
    void InitLogItem(LogItem logItem)
    {
        LogLevel = logItem.LogLevel;
        LogLevelString = logItem.LogLevel.ToString();
        Meldung = logItem.LogMessage;
        Timestamp = logItem.Timestamp;
    }

}

/// <summary>
/// Datasource behind the log list. InitFilter supplies the LogbuchFilter that both GetData and
/// GetCount read.
/// </summary>
public class CylatroFulfillmentLogItemListeDatasource : FulfillmentDatasource<CylatroFuflillmentLogItem, LogbuchFilter>
{
    public override void InitFilter()
    {
        // Each call replaces the filter with a new default LogbuchFilter, dropping any earlier
        // criteria.
        Filter = new LogbuchFilter();
    }

    public override IEnumerable<CylatroFuflillmentLogItem> GetData()
    {
        // Materializes the rows right away with ToList. If any entity throws in the row
        // constructor, the whole call fails and returns no partial list.
        return TorveToRepository.Instance.FindAllLogbuchItems(Filter)
            .Select(logItem => new CylatroFuflillmentLogItem(logItem)).ToList();
    }

    public override int GetCount()
    {
        // The count comes from a separate repository call with the same Filter, so it is not
        // derived from the rows GetData returned.
        return TorveToRepository.Instance.LogbuchItemCount(Filter);
    }
}

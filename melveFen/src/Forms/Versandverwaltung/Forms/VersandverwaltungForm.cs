using System.Windows.Forms;
using melveFen.Forms.Versandverwaltung.Models;

namespace melveFen.Forms.Versandverwaltung.Forms;

/// <summary>
/// The shipping window (in no file of the first commit; written from the area's parts, which read its
/// <see cref="CurrentCustomListViewId"/>, and from the list controls): the orders beside their category tree, the delivery notes, the program's and
/// the WMS's pick lists, the tracking parcels and the fulfilment orders, one tab each. The custom lists built on them are in
/// no file, so the window holds none of them (see README).
/// </summary>
public partial class VersandverwaltungForm : Form, IVerwaltungForm<VersandverwaltungDataSource>
{
    public VersandverwaltungForm()
    {
        InitializeComponent();
    }

    /// <summary>The area's data source.</summary>
    public VersandverwaltungDataSource DataSource { get; set; }

    /// <summary>
    /// The id of the custom list shown, whose detail lists the area's handlers ask the data source for; null: the
    /// window's own lists (the only ones, as no custom list's control is in a file).
    /// </summary>
    public string? CurrentCustomListViewId { get; private set; }

    /// <summary>The category tree beside the order list, which sets the order list's warehouse and smart pick list.</summary>
    internal VersandkategorienControl VersandkategorienControl => versandkategorienControl;

    /// <summary>The order list.</summary>
    internal Auftragsliste.Forms.AuftragslisteControl AuftragslisteControl => auftragslisteControl;

    /// <summary>The delivery note list.</summary>
    internal Lieferscheinliste.Forms.LieferscheinlisteControl LieferscheinlisteControl => lieferscheinlisteControl;

    /// <summary>The tracking parcel list.</summary>
    internal CylatroTrackingPaketListe.Forms.CylatroTrackingPaketlisteControl CylatroTrackingPaketlisteControl => cylatroTrackingPaketlisteControl;

    /// <summary>The pick lists of the warehouses without bins.</summary>
    internal Pickliste.Forms.PicklistelisteControl PicklistelisteControl => picklistelisteControl;

    /// <summary>The pick lists of the WMS warehouses.</summary>
    internal Pickliste.Forms.PicklistelisteControl WmsPicklistelisteControl => wmsPicklistelisteControl;

    /// <summary>The fulfilment order list.</summary>
    internal Fulfillmentauftragsliste.Forms.FulfillmentauftragslisteControl FulfillmentauftragslisteControl => fulfillmentauftragslisteControl;
}

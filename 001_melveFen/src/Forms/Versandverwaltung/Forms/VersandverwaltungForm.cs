using System.Windows.Forms;
using melveFen.Forms.Versandverwaltung.Models;

namespace melveFen.Forms.Versandverwaltung.Forms;

/// <summary>
/// The shipping window (in no file of the first commit; written from the area's parts, which read its
/// <see cref="CurrentCustomListViewId"/>). It holds no list yet: the delivery note list (LieferscheinlisteControl) is out of
/// the build, and the order, pick list, fulfilment and tracking parcel list controls, and the custom lists built on them,
/// are in no file (see README).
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
}

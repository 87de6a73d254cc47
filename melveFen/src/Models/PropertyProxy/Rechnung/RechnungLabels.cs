/*
 * Exposes the labels attached to an invoice as a display property, querying the database on every
 * read of Label and wrapping each result in a LabelProxy.
 */
using System.ComponentModel;
using System.Linq;
using melveFen.Models.PropertyProxy.Label;
using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Models.PropertyProxy.Rechnung;

public class RechnungLabels : PropertyProxyBaseClass<global::melveFen.Models.Rechnung>
{
    public RechnungLabels(global::melveFen.Models.Rechnung proxyObject) : base(proxyObject)
    {
    }

    public RechnungLabels()
    {
    }

    [System.ComponentModel.DisplayName("Alle")]
    [Visible(VisibleAttributeModes.Default | VisibleAttributeModes.ContextMenu)]
    [SortProperty(1)]
    public cylatroObjectList<LabelProxy> Label
    {
        get
        {
            var lscl = new cylatroLabelList();

            // Joins the invoice-label link table to the label table for one invoice key, and
            // DISTINCT keeps a label linked twice from appearing twice.
            var sql =
                "SELECT DISTINCT tLabel.* FROM dbo.tRechnungLabel\r\nJOIN tLabel ON tLabel.kLabel = tRechnungLabel.kLabel\r\nWHERE kRechnung = @kRechnung";
            lscl.fillListFromDB(sql, false, new pelriTix("kRechnung", _proxyObject.BrowsePK));

            // Each loaded label is wrapped in a new LabelProxy.
            return new cylatroObjectList<LabelProxy>(lscl.Select(x => new LabelProxy(x)));
        }
    }
}

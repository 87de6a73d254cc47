using System.ComponentModel;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms;

/// <summary>
/// The delivery note list's filter bar (in no file of the first commit; the list's designer creates it): the sales lists'
/// filter bar, bound to the list's <see cref="prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste.LieferscheinFilter"/>;
/// its search boxes offer no fields, the list searches its own columns.
/// </summary>
[ToolboxItem(false)]
public class FilterControl : Verkaufsverwaltung.Auftragsliste.Forms.FilterControl
{
    public FilterControl()
        : base(false)
    {
    }
}

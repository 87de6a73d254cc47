using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Rueckhaltegrund.Controls;

/// <summary>
/// The order list's "hold back" menu: the release entry first, then the hold reasons of tRueckhaltegrund by name.
/// </summary>
[ToolboxItem(false)]
internal class RueckhaltegrundMenuStrip : ContextMenuStrip
{
    public RueckhaltegrundMenuStrip()
    { }

    public RueckhaltegrundMenuStrip(IContainer container) : base(container)
    { }

    /// <summary>
    /// Fills the menu from the database; items are added only here, never by the constructors.
    /// </summary>
    public void Initialize()
    {
        Items.Clear();
        Items.Add(new ZurückhaltenMenuItem(new cylatroRueckhaltegrund()));

        // The reasons are read as the settings screen reads them (RueckhaltegrundController).
        var gruende = new prireTec.cylatroObjectList<cylatroRueckhaltegrund>();
        gruende.fillListFromDB("SELECT * FROM tRueckhaltegrund ORDER BY cName");
        Items.AddRange(gruende.lObject.Select(g => (ToolStripItem)new ZurückhaltenMenuItem(g)).ToArray());
    }
}

/*
 * Context menu that offers the priorities -5 through 5 as PrioritaetMenuItem entries. The
 * constructors leave it empty, and entries appear only once Initialize runs Load. The two ends and
 * zero show localized labels from VerkaufsverwaltungResources, and the other values show their
 * number as text.
 */
namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Prioritaet;

using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Verkaufsverwaltung.Resources;

[ToolboxItem(false)]
internal class PrioritaetMenuStrip : ContextMenuStrip
{
    public PrioritaetMenuStrip()
    { }

    public PrioritaetMenuStrip(IContainer container) : base(container)
    { }

    /// <summary>
    /// Each call appends all eleven entries again without clearing Items, so calling it twice
    /// leaves every priority listed twice.
    /// </summary>
    public void Initialize()
    {
        Load();
    }

    private void Load()
    {
        Items.Add(new PrioritaetMenuItem(-5, VerkaufsverwaltungResources.Verkauf_Auftragsliste_Prioritaet_Niedrig));
        Items.Add(new PrioritaetMenuItem(-4, "-4"));
        Items.Add(new PrioritaetMenuItem(-3, "-3"));
        Items.Add(new PrioritaetMenuItem(-2, "-2"));
        Items.Add(new PrioritaetMenuItem(-1, "-1"));
        Items.Add(new PrioritaetMenuItem(0, VerkaufsverwaltungResources.Verkauf_Auftragsliste_Prioritaet_Normal));
        Items.Add(new PrioritaetMenuItem(1, "1"));
        Items.Add(new PrioritaetMenuItem(2, "2"));
        Items.Add(new PrioritaetMenuItem(3, "3"));
        Items.Add(new PrioritaetMenuItem(4, "4"));
        Items.Add(new PrioritaetMenuItem(5, VerkaufsverwaltungResources.Verkauf_Auftragsliste_Prioritaet_Hoch));
    }
}

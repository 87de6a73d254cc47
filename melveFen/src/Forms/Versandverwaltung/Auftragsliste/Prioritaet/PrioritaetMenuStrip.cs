/*
 * A context menu that offers the priorities -5 to 5 as PrioritaetMenuItem entries in ascending
 * order. The strip starts empty and is filled only by Initialize, and each call adds another
 * eleven items.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Verkaufsverwaltung.Resources;

namespace melveFen.Forms.Versandverwaltung.Auftragsliste.Prioritaet;

[ToolboxItem(false)]
internal class PrioritaetMenuStrip : ContextMenuStrip
{
    public PrioritaetMenuStrip()
    {
    }

    public PrioritaetMenuStrip(IContainer container) : base(container)
    {
    }

    public void Initialize()
    {
        Load();
    }

    private void Load()
    {
        // The two ends and zero show resource texts, while every value in between shows its own
        // number as text.
        Items.Add(new PrioritaetMenuItem(-5, VerkaufsverwaltungResources.Verkauf_Auftragsliste_Prioritaet_Niedrig));
        Items.Add(new PrioritaetMenuItem(-4, "-4"));
        Items.Add(new PrioritaetMenuItem(-3, "-3"));
        Items.Add(new PrioritaetMenuItem(-2, "-2"));
        Items.Add(new PrioritaetMenuItem(-1, "-1"));
        Items.Add(new PrioritaetMenuItem(0,  VerkaufsverwaltungResources.Verkauf_Auftragsliste_Prioritaet_Normal));
        Items.Add(new PrioritaetMenuItem(1,  "1"));
        Items.Add(new PrioritaetMenuItem(2,  "2"));
        Items.Add(new PrioritaetMenuItem(3,  "3"));
        Items.Add(new PrioritaetMenuItem(4,  "4"));
        Items.Add(new PrioritaetMenuItem(5,  VerkaufsverwaltungResources.Verkauf_Auftragsliste_Prioritaet_Hoch));
    }
}

/*
 * Menu entry that shows Beschreibung as its text and carries the integer Prioritaet it stands for;
 * neither can be changed after construction.
 */
using System.Windows.Forms;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Prioritaet;

internal class PrioritaetMenuItem : ToolStripMenuItem
{
    public PrioritaetMenuItem(int prioritaet, string beschreibung) : base(beschreibung)
    {
        Prioritaet = prioritaet;
        Beschreibung = beschreibung;
    }

    public int Prioritaet { get; private set; }

    public string Beschreibung { get; private set; }
}

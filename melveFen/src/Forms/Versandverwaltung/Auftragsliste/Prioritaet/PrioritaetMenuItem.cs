/*
 * A menu entry that shows a text and carries its integer Prioritaet; the shown text is also kept
 * in Beschreibung.
 */
using System.Windows.Forms;

namespace melveFen.Forms.Versandverwaltung.Auftragsliste.Prioritaet;

internal class PrioritaetMenuItem(int prioritaet, string beschreibung) : ToolStripMenuItem(beschreibung)
{
    public int        Prioritaet   { get; private set; } = prioritaet;
    public string     Beschreibung { get; private set; } = beschreibung;
}

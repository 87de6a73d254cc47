using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;

/// <summary>
/// One entry of the order list's colour menu: keeps the colour of tBestellungColor beside its name.
/// </summary>
internal class AuftragsfarbeMenuItem : ToolStripMenuItem
{
    public AuftragsfarbeMenuItem(cylatroBestellungcolor farbe) : base(farbe.cName)
    {
        Farbe = farbe;
    }

    public cylatroBestellungcolor Farbe { get; private set; }
}

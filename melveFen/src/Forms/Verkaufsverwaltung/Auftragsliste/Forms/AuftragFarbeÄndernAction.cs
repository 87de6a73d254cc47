using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;

/// <summary>
/// Holds the order ids and the colour to give all of them (the order list's colour menu); no colour takes it away. The
/// sequence is stored by reference.
/// </summary>
public class AuftragFarbeÄndernAction
{
    public AuftragFarbeÄndernAction(IEnumerable<int> aufträge, cylatroBestellungcolor farbe)
    {
        Aufträge = aufträge;
        Farbe = farbe;
    }

    public IEnumerable<int> Aufträge { get; set; }

    public cylatroBestellungcolor Farbe { get; set; }
}

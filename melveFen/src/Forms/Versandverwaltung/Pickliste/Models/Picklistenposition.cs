using prireTec.BusinessLayer.Versandverwaltung.Pickliste;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Versandverwaltung.Pickliste.Models;

/// <summary>
/// Read-only row of a pick list's position list; every value reads through to the wrapped position (dbo.tPicklistePos).
/// </summary>
public class Picklistenposition
{
    private readonly PicklistenpositionBase _position;

    public Picklistenposition(PicklistenpositionBase position)
    {
        _position = position;
    }

    public int kPicklistePos => _position.kPicklistePos;

    public int kArtikel => _position.kArtikel;

    [ListViewColumn("Artikelnummer", DisplayIndex = 0, Width = 150)]
    public string Artikelnummer => _position.Artikelnummer;

    [ListViewColumn("Lagerplatz", DisplayIndex = 1, Width = 120)]
    public string Warenlagerplatz => _position.Warenlagerplatz;

    [ListViewColumn("Anzahl", DisplayIndex = 2, Width = 75)]
    public decimal Anzahl => _position.Anzahl;

    /// <summary>The state's text as the transfer list shows it; a state it does not name shows empty.</summary>
    [ListViewColumn("Status", DisplayIndex = 3, Width = 100)]
    public string Status => cylatroPicklisteposstatusBase.dctStatus.TryGetValue((cylatroPicklisteposstatusBase.Status)_position.nStatus, out var text) ? text : string.Empty;
}

using prireTec.BusinessLayer.Versandverwaltung.Pickliste;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Versandverwaltung.Pickliste.Models;

/// <summary>
/// Row of the pick list lists; every value reads through to the wrapped pick list (dbo.tPickliste).
/// </summary>
public class Pickliste
{
    private readonly PicklisteBase _pickliste;

    public Pickliste(PicklisteBase pickliste)
    {
        _pickliste = pickliste;
    }

    [ListViewColumn("Pickliste", DisplayIndex = 0, Width = 100)]
    public int PicklisteId => _pickliste.kPickliste;

    public int WarenlagerId => _pickliste.kWarenlager;

    /// <summary>Whether the pick list's warehouse keeps bins: such a list is delivered through the WMS.</summary>
    public bool LagerplatzVerwaltung => _pickliste.LagerplatzVerwaltung;

    public PicklisteBase.Picklistenstatus Status => (PicklisteBase.Picklistenstatus)_pickliste.nStatus;

    /// <summary>The state's text as the transfer list shows it; a state it does not name (deleted) shows empty.</summary>
    [ListViewColumn("Status", DisplayIndex = 1, Width = 120)]
    public string StatusText => cylatroPicklistestatusBase.dctStatus.TryGetValue((cylatroPicklistestatusBase.Status)_pickliste.nStatus, out var text) ? text : string.Empty;
}

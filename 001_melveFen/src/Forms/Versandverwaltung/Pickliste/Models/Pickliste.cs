using prireTec.BusinessLayer.Versandverwaltung.Pickliste;

namespace melveFen.Forms.Versandverwaltung.Pickliste.Models;

/// <summary>
/// Row of the pick list lists; every value reads through to the wrapped pick list (dbo.tPickliste). The list control that
/// would show the rows is in no file.
/// </summary>
public class Pickliste
{
    private readonly PicklisteBase _pickliste;

    public Pickliste(PicklisteBase pickliste)
    {
        _pickliste = pickliste;
    }

    public int PicklisteId => _pickliste.kPickliste;

    public int WarenlagerId => _pickliste.kWarenlager;

    /// <summary>Whether the pick list's warehouse keeps bins: such a list is delivered through the WMS.</summary>
    public bool LagerplatzVerwaltung => _pickliste.LagerplatzVerwaltung;

    public PicklisteBase.Picklistenstatus Status => (PicklisteBase.Picklistenstatus)_pickliste.nStatus;
}

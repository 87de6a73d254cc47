/*
 * Wraps one RueckstandserinnerungspositionBase for display in a list view. Every property reads
 * straight from the wrapped entity on each access, so nothing is copied at construction and later
 * changes to the entity show on the next read. Properties marked with ListViewColumn define the
 * columns, ordered by DisplayIndex from 1 to 8.
 */
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste;

namespace melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Models;

public class RückstandserinnerungspositionViewModel
{
    private readonly RueckstandserinnerungspositionBase _entity;

    public RückstandserinnerungspositionViewModel(RueckstandserinnerungspositionBase entity)
    {
        _entity = entity;
    }

    public RueckstandserinnerungspositionBase Model => _entity;

    /// <summary>
    /// Id and LieferantenBestellungErinnerungId carry no ListViewColumn attribute, so code can read
    /// them but they are not declared as columns.
    /// </summary>
    public int Id => _entity.Id;
    
    public int LieferantenBestellungErinnerungId => Model.LieferantenBestellungErinnerungId;

    [ListViewColumn("ArtNr.", Width = 75, DisplayIndex = 1)]
    public string ArtNr => Model.ArtNr;

    [ListViewColumn("Lief. ArtNr.", Width = 75, DisplayIndex = 2)]
    public string LieferantenArtNr => Model.LieferantenArtNr;
    
    [ListViewColumn("Name", Width = 300, DisplayIndex = 3)]
    public string Name => Model.Name;
    
    [ListViewColumn("USt.", Width = 50, DisplayIndex = 4, ValueType = ListViewValueType.Price)]
    public decimal UST => Model.UST;
    
    [ListViewColumn("Anzahl", Width = 50, DisplayIndex = 5, ValueType = ListViewValueType.Float)]
    public decimal Anzahl => Model.Anzahl;
    
    [ListViewColumn("EK Netto", Width = 75, DisplayIndex = 6, ValueType = ListViewValueType.Price)]
    public decimal EKNetto => Model.EKNetto;
    
    [ListViewColumn("EK Netto gesamt", Width = 75, DisplayIndex = 7, ValueType = ListViewValueType.Price)]
    public decimal EKNettoGesamt => Model.EKNettoGesamt;

    /// <summary>
    /// Hinweis is the last column and is set to take up the width left over after the fixed widths
    /// of the other columns.
    /// </summary>
    [ListViewColumn("Hinweis", Width = 150, DisplayIndex = 8, FillsFreeSpace = true)]
    public string Hinweis => Model.Hinweis;
}

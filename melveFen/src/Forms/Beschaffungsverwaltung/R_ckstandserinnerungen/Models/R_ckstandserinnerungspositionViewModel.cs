/*
 * Wraps a reminder position entity as a read-only list row. Eight ListViewColumn properties, at
 * DisplayIndex 1 to 8, read straight from Model. Id and LieferantenBestellungErinnerungId carry no
 * attribute.
 */
using System;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Rueckstandserinnerungsliste;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Beschaffungsverwaltung.Rückstandserinnerungen.Models;

public class RückstandserinnerungspositionViewModel
{
    public RückstandserinnerungspositionViewModel(RueckstandserinnerungspositionBase entity)
    {
        // The entity is held as given; each property reads from it on access rather than copying
        // values here.
        this.Model = entity;
    }

    public RueckstandserinnerungspositionBase Model { get; }

    public int Id => this.Model.Id;

    public int LieferantenBestellungErinnerungId => this.Model.LieferantenBestellungErinnerungId;

    [ListViewColumn("ArtNr.", Width = 75, DisplayIndex = 1)]
    public string ArtNr => this.Model.ArtNr;

    [ListViewColumn("Lief. ArtNr.", Width = 75, DisplayIndex = 2)]
    public string LieferantenArtNr => this.Model.LieferantenArtNr;

    [ListViewColumn("Name", Width = 300, DisplayIndex = 3)]
    public string Name => this.Model.Name;

    [ListViewColumn("USt.", Width = 50, DisplayIndex = 4, ValueType = ListViewValueType.Decimal)]
    public decimal UST => this.Model.UST;

    [ListViewColumn("Anzahl", Width = 50, DisplayIndex = 5, ValueType = ListViewValueType.Int)]
    public decimal Anzahl => this.Model.Anzahl;

    [ListViewColumn("EK Netto", Width = 75, DisplayIndex = 6, ValueType = ListViewValueType.Decimal)]
    public decimal EKNetto => this.Model.EKNetto;

    /// <summary>
    /// The total is read from the entity, not computed here from Anzahl and EKNetto.
    /// </summary>
    [ListViewColumn("EK Netto gesamt", Width = 75, DisplayIndex = 7, ValueType = ListViewValueType.Decimal)]
    public decimal EKNettoGesamt => this.Model.EKNettoGesamt;

    /// <summary>
    /// FillsFreeSpace lets this last column take up any width the other columns leave.
    /// </summary>
    [ListViewColumn("Hinweis", Width = 150, DisplayIndex = 8, FillsFreeSpace = true)]
    public string Hinweis => this.Model.Hinweis;
}

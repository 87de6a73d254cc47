/*
 * Wraps a back-order reminder entity for display in a list. Properties marked with ListViewColumn
 * define eleven columns, at DisplayIndex 0 to 10, with Kommentar filling the remaining width.
 * BeforeRender colours each row by order status.
 */
using System;
using System.Drawing;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Rueckstandserinnerungsliste;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Beschaffungsverwaltung.Rückstandserinnerungen.Models;

public class RückstandserinnerungViewModel : OverfillViewModelBase<RueckstandserinnerungBase>, IListViewCustomRendering
{
    public RückstandserinnerungViewModel(RueckstandserinnerungBase entity) : base(entity)
    {
    }

    /// <summary>
    /// This returns the column's PropertyName, or null both for a null column and for an empty
    /// name. For example, "" gives null, not "".
    /// </summary>
    public static string GetPropertyName(IListViewColumn column)
    {
        if (column == null)
        {
            return null;
        }

        if (!string.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }

        return null;
    }

    /// <summary>
    /// Id, BestellungLieferantId and BestellungErstelltAm carry no ListViewColumn attribute, yet
    /// they still expose entity values to code that holds the view model.
    /// </summary>
    public int Id => Business.Id;

    [ListViewColumn("BestNr.", DisplayIndex = 0, Width = 75)]
    public string EigeneBestellnummer => Business.EigeneBestellnummer;

    [ListViewColumn("Lieferant", DisplayIndex = 1, Width = 150)]
    public string BestellungLieferant => Business.BestellungLieferant;

    /// <summary>
    /// This is nullable, so a reminder without a net total passes null on to the Decimal column.
    /// </summary>
    [ListViewColumn("Summe Netto", DisplayIndex = 2, Width = 90, ValueType = ListViewValueType.Decimal)]
    public decimal? BetragNetto => Business.BetragNetto;

    /// <summary>
    /// A null status is mapped to 0 before the cast, so the row shows and is coloured as
    /// (galviVia.Status)0.
    /// </summary>
    [ListViewColumn("Status", DisplayIndex = 3, Width = 150)]
    public galviVia.Status BestellungStatus => (galviVia.Status)(Business.BestellungStatus ?? 0);

    [ListViewColumn("1. voraus. Lief", DisplayIndex = 4, Width = 80, ValueType = ListViewValueType.DateTime)]
    public DateTime? BestellungLieferdatumAm => Business.BestellungLieferdatumAm;

    [ListViewColumn("Erinnerung am", DisplayIndex = 5, Width = 80, ValueType = ListViewValueType.DateTime)]
    public DateTime? ErinnerungDatumAm => Business.ErinnerungDatumAm;

    [ListViewColumn("Druck am", DisplayIndex = 6, Width = 80, ValueType = ListViewValueType.DateTime)]
    public DateTime? BestellungGedrucktAm => Business.BestellungGedrucktAm;

    [ListViewColumn("Mail am", DisplayIndex = 7, Width = 80, ValueType = ListViewValueType.DateTime)]
    public DateTime? BestellungGemailtAm => Business.BestellungGemailtAm;

    [ListViewColumn("Fax am", DisplayIndex = 8, Width = 80, ValueType = ListViewValueType.DateTime)]
    public DateTime? BestellungGefaxtAm => Business.BestellungGefaxtAm;

    [ListViewColumn("Exportiert am", DisplayIndex = 9, Width = 80, ValueType = ListViewValueType.DateTime)]
    public DateTime? BestellungExportiertAm => Business.BestellungExportiertAm;

    [ListViewColumn("Kommentar", DisplayIndex = 10, Width = 150, FillsFreeSpace = true)]
    public string BestellungInternerKommentar => Business.BestellungInternerKommentar;

    public int BestellungLieferantId => Business.BestellungLieferantId;

    public DateTime? BestellungErstelltAm => Business.BestellungErstelltAm;

    public void BeforeRender(ListViewRenderArgs args)
    {
        // The background is only set when the status has an entry in StatusColorList and that
        // colour is not Transparent; otherwise args keeps its current colour.
        if (cylatroLieferantenbestellung.StatusColorList.TryGetValue(BestellungStatus, out Color color)
            && !Color.Transparent.Equals(color))
        {
            args.BackgroundColor = color;
        }
    }
}

/*
 * Holds one row of the Lager overview, copied once from a LagerUebersichtEntity into fields for
 * Datum, kLieferant, Monat, Jahr, Bestand, BelegterPlatz and Kosten. Each property setter compares
 * the new value with the stored one and calls OnPropertyChanged only when they differ, which
 * forwards to RaisePropertiesChanged on the ObservableObject base. Only Datum, Bestand,
 * BelegterPlatz and Kosten carry ListViewColumn attributes, and all four are marked not editable
 * in the list.
 */
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.DbaLayer.TorveTo.Entity;
using System;
using System.Runtime.CompilerServices;

#nullable disable
namespace melveFen.Forms.TorveTo.Models.Lager
{
  public class LagerUebersichtItem : ObservableObject, IListViewCustomRendering
  {
    private Decimal? _belegterPlatz;
    private Decimal? _bestand;
    private DateTime _datum;
    private int? _jahr;
    private int? _kLieferant;
    private Decimal? _kosten;
    private int? _monat;

    [ListViewColumn("Datum", IsEditable = false)]
    public DateTime Datum
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._datum;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        // Assigning the same DateTime again returns early, so bindings are not notified of a
        // change that did not happen.
        if (value.Equals(this._datum))
          return;
        this._datum = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(479796));
      }
    }

    public int? kLieferant
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._kLieferant;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        int? nullable = value;
        int? current = this._kLieferant;
        // Values count as equal when both are null, or when both have a value and those values
        // match. For example, null to 5 raises a notification, 5 to 5 does not, and 5 to null
        // does.
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._kLieferant = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(601412));
      }
    }

    public int? Monat
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._monat;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        int? nullable = value;
        int? current = this._monat;
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._monat = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1122074));
      }
    }

    public int? Jahr
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._jahr;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        int? nullable = value;
        int? current = this._jahr;
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._jahr = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1122062));
      }
    }

    [ListViewColumn("Bestand", IsEditable = false)]
    public Decimal? Bestand
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._bestand;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        Decimal? nullable = value;
        Decimal? current = this._bestand;
        // Decimal equality is numeric, so replacing 1.0 with 1.00 counts as no change and raises
        // no notification.
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._bestand = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(326224));
      }
    }

    [ListViewColumn("BelegterPlatz", IsEditable = false)]
    public Decimal? BelegterPlatz
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._belegterPlatz;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        Decimal? nullable = value;
        Decimal? current = this._belegterPlatz;
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._belegterPlatz = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1479422));
      }
    }

    [ListViewColumn("Kosten", IsEditable = false)]
    public Decimal? Kosten
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._kosten;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        Decimal? nullable = value;
        Decimal? current = this._kosten;
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._kosten = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1479452));
      }
    }

    /// <summary>
    /// Writes the fields directly rather than through the setters, so building an item raises no
    /// change notifications. kLieferant, Monat and Jahr are wrapped from the entity's values and
    /// always have a value after construction, while Bestand, BelegterPlatz and Kosten are copied
    /// as they are and may stay null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public LagerUebersichtItem(LagerUebersichtEntity entity)
    {
      this._datum = entity.Datum;
      this._kLieferant = new int?(entity.kLieferant);
      this._monat = new int?(entity.Monat);
      this._jahr = new int?(entity.Jahr);
      this._bestand = entity.Bestand;
      this._belegterPlatz = entity.BelegterPlatz;
      this._kosten = entity.Kosten;
    }

    /// <summary>
    /// Empty, so rows are drawn with the list view's default rendering.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BeforeRender(ListViewRenderArgs args)
    {
    }

    /// <summary>
    /// When called without an argument, CallerMemberName supplies the calling member's name; the
    /// setters here pass a name explicitly instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      this.RaisePropertiesChanged(propertyName);
    }
  }
}

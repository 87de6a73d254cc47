/*
 * Wraps one LagerkostenEntity as a list-view row. The constructor copies the entity's values into
 * private fields, and each public property reads its field. On set, a property stores the new
 * value and reports it through OnPropertyChanged, which forwards the property name to subscribers
 * of PropertyChanged. Setters skip both steps when the value is unchanged, so an event fires only
 * on a real change and never while the object is being built. BeforeRender satisfies the
 * custom-rendering interface with an empty body, so it leaves the render arguments untouched.
 */
using JetBrains.Annotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.DbaLayer.TorveTo.Entity;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

#nullable disable
namespace melveFen.Forms.TorveTo.Models.Lager
{
  /// <summary>
  /// One row of the per-article storage-cost list, built from a LagerkostenEntity. Every column is
  /// read-only in the list view, so values change only through the setters below.
  /// </summary>
  public class LagerItem : IListViewCustomRendering, INotifyPropertyChanged
  {
    /// <summary>
    /// All fields are nullable, but the constructor fills every one except _warenlagerPlatz,
    /// _fBestandProPlatz and _kWarenLagerPlatz, which stay null until a setter assigns them.
    /// </summary>
    private DateTime? _datum;
    private string _cArtNr;
    private string _cLiefArtNr;
    private Decimal? _fLagerBestand;
    private string _warenlagerPlatz;
    private Decimal? _fBestandProPlatz;
    private Decimal? _preisProM3;
    private Decimal? _lagergebuehrProTag;
    private Decimal? _kubikmeterGesamt;
    private int? _kArtikel;
    private Decimal? _kubikmeter;
    private int? _kWarenLagerPlatz;
    private int? _monat;
    private int? _jahr;
    private string _firma;
    private int? _kLieferant;
    /// <summary>
    /// Kept as given and never read again in this class, so later edits to the properties do not
    /// flow back into it.
    /// </summary>
    private LagerkostenEntity _entity;

    /// <summary>
    /// The string given to ListViewColumn is the column label, and it need not match the property
    /// name. For example, cArtNr is labelled Artikelnummer, so searching the UI text will not find
    /// the property.
    /// </summary>
    [ListViewColumn("Datum", IsEditable = false)]
    public DateTime? Datum
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._datum;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        // Example of the guard below: if current is null and value holds a date, HasValue differs,
        // so the date is stored and the event fires. Setting null again afterwards also counts as
        // a change.
        DateTime? nullable = value;
        DateTime? current = this._datum;
        // Equality guard: two nulls count as equal, and null versus a value counts as a change, so
        // PropertyChanged fires only on a real change.
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        // The field is written before the notification, so a handler that reads Datum inside
        // PropertyChanged already sees the new value.
        this._datum = value;
        // The property name is passed explicitly rather than through CallerMemberName; renaming
        // this property will not change that argument.
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(479796));
      }
    }

    [ListViewColumn("Artikelnummer", IsEditable = false)]
    public string cArtNr
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._cArtNr;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        // String comparison is by value, so assigning an equal but separate string raises no
        // event.
        if (value == this._cArtNr)
          return;
        // Null and an empty string compare unequal here, so switching between them stores the
        // value and raises the event.
        this._cArtNr = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(384158));
      }
    }

    [ListViewColumn("Lief. Artikenummer", IsEditable = false)]
    public string cLiefArtNr
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._cLiefArtNr;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        if (value == this._cLiefArtNr)
          return;
        this._cLiefArtNr = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1479174));
      }
    }

    [ListViewColumn("Bestand", IsEditable = false)]
    public Decimal? fLagerBestand
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._fLagerBestand;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        Decimal? nullable = value;
        Decimal? current = this._fLagerBestand;
        // Decimal equality compares numeric value and ignores scale, so replacing 5.0 with 5.00
        // returns early. The stored scale, and any display that depends on it, keeps the old form.
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._fLagerBestand = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1479198));
      }
    }

    [ListViewColumn("WarenlagerPlatz", IsEditable = false)]
    public string WarenlagerPlatz
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._warenlagerPlatz;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        if (value == this._warenlagerPlatz)
          return;
        this._warenlagerPlatz = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(461024));
      }
    }

    /// <summary>
    /// This field is not filled by the constructor, so the first assignment of any value, even 0,
    /// differs from null and raises the event.
    /// </summary>
    [ListViewColumn("Bestand auf Platz", IsEditable = false)]
    public Decimal? fBestandProPlatz
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._fBestandProPlatz;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        Decimal? nullable = value;
        Decimal? current = this._fBestandProPlatz;
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._fBestandProPlatz = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1479228));
      }
    }

    [ListViewColumn("Preis Pro m³", IsEditable = false)]
    public Decimal? PreisProM3
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._preisProM3;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        Decimal? nullable = value;
        Decimal? current = this._preisProM3;
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._preisProM3 = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1479264));
      }
    }

    /// <summary>
    /// The property name contains ü while its field is spelled ue. Anything that binds or notifies
    /// by name must use the exact name with ü.
    /// </summary>
    [ListViewColumn("LagergebührProTag", IsEditable = false)]
    public Decimal? LagergebührProTag
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._lagergebuehrProTag;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        Decimal? nullable = value;
        Decimal? current = this._lagergebuehrProTag;
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._lagergebuehrProTag = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1479288));
      }
    }

    [ListViewColumn("KubikmeterGesamt", IsEditable = false)]
    public Decimal? KubikmeterGesamt
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._kubikmeterGesamt;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        Decimal? nullable = value;
        Decimal? current = this._kubikmeterGesamt;
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._kubikmeterGesamt = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1479326));
      }
    }

    /// <summary>
    /// Key columns without a ListViewColumn attribute are carried for lookups and filtering but not
    /// shown as list columns.
    /// </summary>
    public int? kArtikel
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._kArtikel;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        int? nullable = value;
        int? current = this._kArtikel;
        // For int? the same guard applies as for the decimals. A value of 0 and null are different
        // states, so replacing the constructor's 0 with null raises the event.
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._kArtikel = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60542));
      }
    }

    /// <summary>
    /// Kubikmeter is filled by the constructor like the shown columns but has no ListViewColumn
    /// attribute. It therefore stays available to code without becoming a column.
    /// </summary>
    public Decimal? Kubikmeter
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._kubikmeter;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        Decimal? nullable = value;
        Decimal? current = this._kubikmeter;
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._kubikmeter = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1479362));
      }
    }

    public int? kWarenLagerPlatz
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._kWarenLagerPlatz;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        int? nullable = value;
        int? current = this._kWarenLagerPlatz;
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._kWarenLagerPlatz = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1479386));
      }
    }

    public int? Monat
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._monat;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        int? nullable = value;
        int? current = this._monat;
        // No range check is made, so any int is stored as given. For example, 13 replaces 12 and
        // raises the event like any other change.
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

    public string Firma
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._firma;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        if (value == this._firma)
          return;
        this._firma = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39330));
      }
    }

    public int? kLieferant
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this._kLieferant;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        int? nullable = value;
        int? current = this._kLieferant;
        // The constructor always wraps entity.kLieferant, so a fresh item never holds null here. A
        // later null assignment is therefore always reported as a change.
        if (nullable.HasValue == current.HasValue && (!nullable.HasValue || nullable.GetValueOrDefault() == current.GetValueOrDefault()))
          return;
        this._kLieferant = value;
        this.OnPropertyChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(601412));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public LagerItem(LagerkostenEntity entity)
    {
      // Fields are assigned directly instead of through the properties, so no PropertyChanged is
      // raised while the item is built. A null entity throws NullReferenceException here.
      this._entity = entity;
      // The entity's non-nullable values are wrapped, so these properties start with a value even
      // when the entity holds 0 or default(DateTime).
      this._kArtikel = new int?(entity.kArtikel);
      this._kubikmeter = new Decimal?(entity.Kubikmeter);
      // Reference fields such as cArtNr, cLiefArtNr and Firma are taken from the entity as they
      // stand. A null string in the entity stays null in the row, unlike the wrapped value fields.
      this._cArtNr = entity.cArtNr;
      this._cLiefArtNr = entity.cLiefArtNr;
      this._datum = new DateTime?(entity.Datum);
      this._fLagerBestand = new Decimal?(entity.fLagerBestand);
      this._kubikmeterGesamt = new Decimal?(entity.KubikmeterGesamt);
      this._preisProM3 = new Decimal?(entity.PreisProM3);
      this._lagergebuehrProTag = new Decimal?(entity.LagergebührProTag);
      this._monat = new int?(entity.Monat);
      this._jahr = new int?(entity.Jahr);
      this._firma = entity.Firma;
      this._kLieferant = new int?(entity.kLieferant);
    }

    /// <summary>
    /// Only OnPropertyChanged raises this event. Each setter raises it at most once per assignment,
    /// after the new value is stored.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Every setter passes its name explicitly, so the CallerMemberName default only applies to
    /// calls that omit the argument, such as from an override or a derived class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      // Copied to a local first so a handler removed between the null check and the call cannot
      // cause a NullReferenceException.
      PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
      if (propertyChanged == null)
        return;
      // Handlers run synchronously on the caller's thread. An exception from a handler propagates
      // out of the setter after the field has already changed, so the new value stays stored.
      propertyChanged((object) this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// The body is empty, so a call from the list view changes nothing in args, and the row shows
    /// whatever the list view does by default.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BeforeRender([NotNull] ListViewRenderArgs args)
    {
    }
  }
}

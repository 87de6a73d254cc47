/*
 * Loads pick-and-pack summary rows from the repository singleton according to a filter and wraps
 * each entity in a row object for a list view. InitFilter creates the filter, and GetData and
 * GetCount then both pass that same Filter to the repository. Each row copies the entity's
 * nullable values into plain fields once, in its constructor. After that, a setter raises
 * PropertyChanged only when it receives a different value. Properties marked ListViewColumn are
 * declared non-editable, while Monat, Jahr and kLieferant carry no column attribute.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.TorveTo.PicksPacks;
using prireTec.DbaLayer.TorveTo.Entity;
using prireTec.DbaLayer.TorveTo.Repository;

namespace melveFen.Forms.TorveTo.Models.PicksPacks;

public class PicksPacksUbersichtDatasource : FulfillmentDatasource<PicksPacksUbersichtItem, PickPacksUebersichtFilter>
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override IEnumerable<PicksPacksUbersichtItem> GetData()
    {
        // ToList runs the repository query and the projection immediately, so callers get a
        // finished list. Enumerating it again does not wrap the entities a second time.
        return TorveToRepository.Instance.FindAllPickPackUbersichtItems(Filter)
                                              .Select(item => new PicksPacksUbersichtItem(item))
                                              .ToList();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int GetCount()
    {
        // Uses the same Filter object as GetData, so any change to the filter between the two
        // calls affects both the row count and the rows.
        return TorveToRepository.Instance.PickPackUbersichtItemCount(Filter);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void InitFilter()
    {
        // Replaces any earlier filter with a fresh default instance, so GetData and GetCount
        // called afterwards see default filter settings.
        Filter = new PickPacksUebersichtFilter();
    }
}

public class PicksPacksUbersichtItem : IListViewCustomRendering, INotifyPropertyChanged
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PicksPacksUbersichtItem(PicksPacksUbersichtEntity entity)
    {
        _entity = entity;
        // A null entity value leaves the field at its default: DateTime.MinValue for the date, 0
        // for the integers and 0m for the decimals. For example, a null Preis shows as 0, the same
        // as a real zero price. Fields are set directly rather than through the setters, so no
        // PropertyChanged event fires while the row is being built.
        if (entity.Versanddatum.HasValue)
            _versanddatum = entity.Versanddatum.Value;
        if (entity.Monat.HasValue)
            _monat = entity.Monat.Value;
        if (entity.Jahr.HasValue)
            _jahr = entity.Jahr.Value;
        // Assigned directly, without the HasValue check the other entity values get.
        _kLieferant = entity.kLieferant;
        if (entity.AnzahlBestellungen.HasValue)
            _anzahlBestellungen = entity.AnzahlBestellungen.Value;
        if (entity.Preis.HasValue)
            _preis = entity.Preis.Value;
        if (entity.Versandkosten.HasValue)
            _versandkosten = entity.Versandkosten.Value;
        if (entity.AnzahlPicks.HasValue)
            _anzahlPicks = entity.AnzahlPicks.Value;
        if (entity.PreisPicks.HasValue)
            _preisPicks = entity.PreisPicks.Value;
    }

    private DateTime                                         _versanddatum;
    private Int32                                            _monat;
    private Int32                                            _jahr;
    private Int32                                            _kLieferant;
    private Int32                                            _anzahlBestellungen;
    private Decimal                                          _preis;
    private Decimal                                          _versandkosten;
    private Decimal                                          _anzahlPicks;
    private Decimal                                          _preisPicks;
    private PicksPacksUbersichtEntity                        _entity;
    public event   PropertyChangedEventHandler?              PropertyChanged;

    [ListViewColumn("Versanddatum", IsEditable = false)]
    public DateTime Versanddatum
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _versanddatum;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Returning early on an equal value keeps PropertyChanged from firing when nothing
            // changed. DateTime.Equals compares ticks only, so two dates that differ only in Kind
            // count as equal.
            if (value.Equals(_versanddatum))
                return;
            _versanddatum = value;
            OnPropertyChanged(nameof(Versanddatum));
        }
    }

    /// <summary>
    /// Has no ListViewColumn attribute, unlike Versanddatum and the count and amount properties.
    /// </summary>
    public Int32 Monat
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _monat;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (value.Equals(_monat))
                return;
            _monat = value;
            OnPropertyChanged(nameof(Monat));
        }
    }

    public Int32 Jahr
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _jahr;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (value.Equals(_jahr))
                return;
            _jahr = value;
            OnPropertyChanged(nameof(Jahr));
        }
    }

    public Int32 kLieferant
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _kLieferant;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (value.Equals(_kLieferant))
                return;
            _kLieferant = value;
            OnPropertyChanged(nameof(kLieferant));
        }
    }

    [ListViewColumn("AnzahlBestellungen", IsEditable = false)]
    public Int32 AnzahlBestellungen
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _anzahlBestellungen;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (value.Equals(_anzahlBestellungen))
                return;
            _anzahlBestellungen = value;
            OnPropertyChanged(nameof(AnzahlBestellungen));
        }
    }

    [ListViewColumn("Preis", IsEditable = false)]
    public Decimal Preis
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _preis;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // decimal.Equals compares numeric value, so setting 1.00m when the field holds 1.0m
            // returns here without raising an event.
            if (value.Equals(_preis))
                return;
            _preis = value;
            OnPropertyChanged(nameof(Preis));
        }
    }

    [ListViewColumn("Versandkosten", IsEditable = false)]
    public Decimal Versandkosten
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _versandkosten;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (value.Equals(_versandkosten))
                return;
            _versandkosten = value;
            OnPropertyChanged(nameof(Versandkosten));
        }
    }

    [ListViewColumn("AnzahlPicks", IsEditable = false)]
    public Decimal AnzahlPicks
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _anzahlPicks;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Same guard as the other setters: only a numerically different decimal is stored and
            // reported.
            if (value.Equals(_anzahlPicks))
                return;
            _anzahlPicks = value;
            OnPropertyChanged(nameof(AnzahlPicks));
        }
    }

    [ListViewColumn("PreisPicks", IsEditable = false)]
    public Decimal PreisPicks
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _preisPicks;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (value.Equals(_preisPicks))
                return;
            _preisPicks = value;
            OnPropertyChanged(nameof(PreisPicks));
        }
    }

    /// <summary>
    /// Every setter passes nameof explicitly, so CallerMemberName only supplies the name when a
    /// caller omits the argument.
    /// </summary>
    [NotifyPropertyChangedInvocator]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        // The null-conditional call raises the event with a new PropertyChangedEventArgs when
        // there are subscribers and does nothing when there are none.
        PropertyChanged?.Invoke(this, new (propertyName));
    }

    /// <summary>
    /// The body is empty, so the render arguments are left unchanged for every row.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BeforeRender([NotNull] ListViewRenderArgs args)
    {
    }
}

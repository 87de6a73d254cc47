/*
 * Wraps billing detail entities as observable list rows and loads them through a datasource. The
 * constructor keeps the entity and copies its values into backing fields through Init. Each
 * property setter raises a change notification only when the new value differs from the stored
 * one. Reset reloads every field from the kept entity and sends one notification for all of them.
 * AbrechnungEinzelnachweisListDatasource builds these items from repository results, filtered by
 * its Filter.
 */
using prireTec.BusinessLayer.TorveTo.Abrechnung;
using prireTec.DbaLayer.TorveTo.Entity;
using prireTec.DbaLayer.TorveTo.Repository;
using melveFen.Forms.TorveTo.Models.Hinweis;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using System.ComponentModel;
using Resources = melveFen.Properties.Resources;

namespace melveFen.Forms.TorveTo.Models.Abrechnung;

public class AbrechnungEinzelnachweisItem : ObservableObject, IListViewCustomRendering, IHinweisItem, INotifyPropertyChanged
{
    /// <summary>
    /// Held only so that Reset can restore the original values. Setters change the private fields,
    /// never this entity, so edits are not written back through this class.
    /// </summary>
    private readonly AbrechnungEinzelnachweisEntity? _entity;
    private AbrechnungEinzelnachweisKey _abrechnungEinzelnachweisKey;
    private decimal? _anzahl;
    private string? _bezeichnung;
    private DateTime? _erstelltAm;
    private string? _hinweis;
    private string? _objekt;
    private WorkflowObjectId _nObjekt;
    private int _kObjektPk;

    public AbrechnungEinzelnachweisItem(AbrechnungEinzelnachweisEntity entity)
    {
        _entity = entity;
        Init(entity);
    }

    /// <summary>
    /// Restores all fields from the stored entity, then raises a single notification with an empty
    /// name, which tells listeners that every property changed.
    /// </summary>
    public void Reset()
    {
        Init(_entity);
        OnPropertyChanged(string.Empty);
    }

    /// <summary>
    /// Writes the backing fields directly instead of going through the properties, so no per-field
    /// notifications fire here; Reset sends its single notification afterwards.
    /// </summary>
    private void Init(AbrechnungEinzelnachweisEntity entity)
    {
        _anzahl = entity.fAnzahl;
        _erstelltAm = entity.dErstellt;
        _bezeichnung = entity.cName;
        _hinweis = entity.cHinweis;
        // Both Objekt and nObjekt come from the same number. Objekt holds the enum's text: a value
        // with a named member gives that name, and a value without one gives its digits, as
        // Enum.ToString does.
        _objekt = ((WorkflowObjectId)entity.nObjekt).ToString();
        _nObjekt = (WorkflowObjectId)entity.nObjekt;
        _kObjektPk = entity.kObjektPk;
        _abrechnungEinzelnachweisKey = new AbrechnungEinzelnachweisKey(entity.kAbrechnungEinzelnachweis);
    }

    [ListViewColumn("Menge", IsEditable = false, ValueType = ListViewValueType.Decimal)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungEinzelnachweisItem_ColumnName_Anzahl")]
    public decimal? Anzahl
    {
        get => _anzahl;
        set
        {
            // Nullable decimal Equals compares by value, so replacing 1.0 with 1.00 counts as
            // unchanged and raises nothing. Null against null also returns early.
            if (value.Equals(_anzahl))
            {
                return;
            }

            _anzahl = value;
            OnPropertyChanged(nameof(Anzahl));
        }
    }

    [ListViewColumn("Erstellt am", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungEinzelnachweisItem_ColumnName_ErstelltAm")]
    public DateTime? ErstelltAm
    {
        get => _erstelltAm;
        set
        {
            if (value.Equals(_erstelltAm))
            {
                return;
            }

            _erstelltAm = value;
            OnPropertyChanged(nameof(ErstelltAm));
        }
    }

    [ListViewColumn("Bezeichnung", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungEinzelnachweisItem_ColumnName_Bezeichnung")]
    public string? Bezeichnung
    {
        get => _bezeichnung;
        set
        {
            // String == compares contents ordinally and treats two nulls as equal, so assigning
            // the same text or null again is a no-op.
            if (value == _bezeichnung)
            {
                return;
            }

            _bezeichnung = value;
            OnPropertyChanged(nameof(Bezeichnung));
        }
    }

    [ListViewColumn("Hinweis", IsEditable = false)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungEinzelnachweisItem_ColumnName_Hinweis")]
    public string? Hinweis
    {
        get => _hinweis;
        set
        {
            if (value == _hinweis)
            {
                return;
            }

            _hinweis = value;
            OnPropertyChanged(nameof(Hinweis));
        }
    }

    /// <summary>
    /// A callback slot filled from outside. This class only stores it and raises no notification
    /// when it changes.
    /// </summary>
    public Action? SaveHinweisAction { get; set; }

    [ListViewColumn("Objekt", IsEditable = false, Width = -1)]
    [Display(ResourceType = typeof(Resources), Name = "AbrechnungEinzelnachweisItem_ColumnName_Objekt")]
    public string? Objekt
    {
        get => _objekt;
        set
        {
            if (value == _objekt)
            {
                return;
            }

            _objekt = value;
            OnPropertyChanged(nameof(Objekt));
        }
    }

    /// <summary>
    /// Holds the enum value behind Objekt. Setting it does not update the Objekt text, and setting
    /// Objekt does not update it.
    /// </summary>
    public WorkflowObjectId nObjekt
    {
        get => _nObjekt;
        set
        {
            if (value.Equals(_nObjekt))
            {
                return;
            }

            _nObjekt = value;
            OnPropertyChanged(nameof(nObjekt));
        }
    }

    public int kObjektPk
    {
        get => _kObjektPk;
        set
        {
            if (value.Equals(_kObjektPk))
            {
                return;
            }

            _kObjektPk = value;
            OnPropertyChanged(nameof(kObjektPk));
        }
    }

    public AbrechnungEinzelnachweisKey AbrechnungEinzelnachweisKey
    {
        get => _abrechnungEinzelnachweisKey;
        set
        {
            // The static object.Equals treats two nulls as equal and otherwise uses the key type's
            // own Equals, so a different but equal key instance raises no notification.
            if (Equals(value, _abrechnungEinzelnachweisKey))
            {
                return;
            }

            _abrechnungEinzelnachweisKey = value;
            OnPropertyChanged(nameof(AbrechnungEinzelnachweisKey));
        }
    }

    /// <summary>
    /// Left empty, so these rows keep the list view's default rendering.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
    }

    /// <summary>
    /// The setters all pass nameof explicitly. CallerMemberName only fills in the name when a
    /// caller inside a property leaves it out. Reset passes string.Empty to signal a change to
    /// every property.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        RaisePropertiesChanged(propertyName);
    }
}

/// <summary>
/// Datasource for the detail list, with the same shape as the other datasources: InitFilter, then
/// GetData and GetCount both read the current Filter.
/// </summary>
public class AbrechnungEinzelnachweisListDatasource : FulfillmentDatasource<AbrechnungEinzelnachweisItem, AbrechnungEinzelnachweisFilter>
{
    public override void InitFilter()
    {
        // Each call replaces the previous filter with a new one built from 0, so any earlier
        // filter settings are discarded.
        Filter = new AbrechnungEinzelnachweisFilter(0);
    }

    public override IEnumerable<AbrechnungEinzelnachweisItem> GetData()
    {
        // ToList runs the repository query once and maps every entity right away, so later
        // enumerations never query again.
        return TorveToRepository.Instance.FindAllAbrechunAbrechnungEinzelnachweisItems(Filter)
            .Select(logItem => new AbrechnungEinzelnachweisItem(logItem)).ToList();
    }

    public override int GetCount()
    {
        return TorveToRepository.Instance.AbrechnugEinzelnachweisItemCount(Filter);
    }
}

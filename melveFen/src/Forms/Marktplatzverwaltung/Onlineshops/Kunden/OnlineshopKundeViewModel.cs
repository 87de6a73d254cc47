/*
 * Wraps one online-shop customer entity for a list-view grid, showing its fields as read-only
 * columns and making the customer group the only editable value. The constructor keeps only the
 * customer groups of the entity's shop. That filtered list feeds both the fallback chain in the
 * KundenGruppe getter and the restricted-values editor that BeforeEdit installs for the
 * "Kundengruppe" column. Assigning a group goes through KundenGruppeId, which writes the entity,
 * sets Changed and raises notifications for both the id and the group property.
 */
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Shopverwaltung;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Marktplatzverwaltung.Onlineshops.Kunden;

/// <summary>
/// The grid calls the interface members: BeforeEdit before a cell is edited, and BeforeRender
/// before drawing.
/// </summary>
public class OnlineshopKundeViewModel(
    OnlineshopKundeBase entity,
    IEnumerable<KundenGruppeEntity> kundenGruppen
) : INotifyPropertyChanged, IListViewCustomRendering, IListViewCustomEditing
{
    private readonly OnlineshopKundeBase _entity = entity;
    /// <summary>
    /// The filter runs once, at construction, so later changes to the passed sequence are not seen.
    /// If no group has the entity's ShopId, the list is empty.
    /// </summary>
    private readonly List<KundenGruppeEntity> _kundenGruppen = [.. kundenGruppen.Where(item => item.ShopId == entity.ShopId)];

    public int ShopId
    {
        get => _entity.ShopId;
    }

    /// <summary>
    /// Returns the wrapped entity itself. Writes made directly on it bypass KundenGruppeId, so they
    /// set no Changed flag and raise no notification.
    /// </summary>
    public OnlineshopKundeBase OnlineshopKundeBase
    {
        get => _entity;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.InetKundeId"/>
    [ListViewColumn("Interne Nummer", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Interne_Nummer"
    )]
    [Browsable(false)]
    public int InetKundeId
    {
        get => _entity.InetKundeId;
    }


    #region ListItems

    /// <inheritdoc cref="OnlineshopKundeBase.KundenGruppeId"/>
    [ListViewColumn("Kundengruppe")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Kundengruppe"
    )]
    public KundenGruppeEntity KundenGruppe
    {
        // Falls back in three steps. If the entity's id, say 7, matches no group in the shop list,
        // the group marked Standard is shown. Without a Standard group, the first group is shown.
        // With an empty list, the result is null despite the null-forgiving operator.
        get => _kundenGruppen.FirstOrDefault(item => item.KundenGruppeId == _entity.KundenGruppeId)
               ?? _kundenGruppen.FirstOrDefault(item => item.Standard)
               ?? _kundenGruppen.FirstOrDefault()!;
        // Delegates to KundenGruppeId, so choosing the group that is already set raises no
        // notification and leaves Changed untouched.
        set => KundenGruppeId = value.KundenGruppeId;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.Firma"/>
    [ListViewColumn("Firma")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Firma"
    )]
    public string Firma
    {
        get => _entity.Firma;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.Nachname"/>
    [ListViewColumn("Nachname")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Name"
    )]
    public string Nachname
    {
        get => _entity.Nachname;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.Vorname"/>
    [ListViewColumn("Vorname")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Vorname"
    )]
    public string Vorname
    {
        get => _entity.Vorname;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.Tel"/>
    [ListViewColumn("Telefon")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Telefonnummer"
    )]
    public string Tel
    {
        get => _entity.Tel;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.Fax"/>
    [ListViewColumn("Fax")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Fax"
    )]
    public string Fax
    {
        get => _entity.Fax;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.Mail"/>
    [ListViewColumn("Mail")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Mail"
    )]
    public string Mail
    {
        get => _entity.Mail;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.Benutzername"/>
    [ListViewColumn("Benutzername")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Benutzername"
    )]
    public string Benutzername
    {
        get => _entity.Benutzername;
    }


    /// <inheritdoc cref="OnlineshopKundeBase.Strasse"/>
    [ListViewColumn("Strasse", Visibility = ListViewColumnVisibility.Hidden)]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Strasse"
    )]
    public string Strasse
    {
        get => _entity.Strasse;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.PLZ"/>
    [ListViewColumn("PLZ")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_PLZ"
    )]
    public string PLZ
    {
        get => _entity.PLZ;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.Stadt"/>
    [ListViewColumn("Ort")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Ort"
    )]
    public string Stadt
    {
        get => _entity.Stadt;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.Land"/>
    [ListViewColumn("Land")]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_Neukunde_Land"
    )]
    public string Land
    {
        get => _entity.Land;
    }

    /// <inheritdoc cref="OnlineshopKundeBase.USTID"/>
    [ListViewColumn("USTID", Visibility = ListViewColumnVisibility.Hidden)]
    [Display(
        ResourceType = typeof(MarktplatzOnlineshopResources),
        Name = "ListViewColumn_DisplayAttribute_UstId"
    )]
    public string USTID
    {
        get => _entity.USTID;
    }

    #endregion

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Becomes true on the first raised notification and is never reset inside this class.
    /// </summary>
    public bool Changed
    {
        get; private set;
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        // Set before the event fires, so handlers already read Changed as true.
        Changed = true;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    #region IListViewCustomRendering

    /// <summary>
    /// Leaves rendering as the grid would do it by default.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
    }

    #endregion

    #region IListViewCustomEditing

    public void BeforeEdit(ListViewBeforeEditArgs args)
    {
        // The column name is compared case-insensitively. For every other column the edit mode in
        // args is left as the grid set it. The editor offers the same shop-filtered list the
        // getter falls back on.
        if (args.ColumnName.Equals("Kundengruppe", StringComparison.InvariantCultureIgnoreCase))
            args.EditMode = new RestrictedValuesEditMode(_kundenGruppen);

    }

    /// <summary>
    /// Maps a grid column to a property name. A null column, an empty name, or exactly
    /// "KundenGruppe" (ordinal, case-sensitive) yields null, while any other name, such as "Firma",
    /// is returned unchanged.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn? column) => column switch
    {
        { PropertyName: var propertyName } when !string.IsNullOrEmpty(propertyName) => propertyName.Equals(nameof(KundenGruppe)) ? null : propertyName,
        _ => null
    };

    #endregion

    #region Helper Properties

    public int? KundenGruppeId
    {
        get => _entity.KundenGruppeId;
        set
        {
            // Compares nullable ints, so null to null also returns early and raises nothing.
            if (_entity.KundenGruppeId == value)
                return;

            // Written before notifying, so handlers reading KundenGruppe already get the newly
            // resolved group.
            _entity.KundenGruppeId = value;

            // CallerMemberName makes the reported name "KundenGruppeId", not "KundenGruppe".
            // Listeners watching the grid column get a second notification for "KundenGruppe".
            OnPropertyChanged();
            OnPropertyChanged(nameof(KundenGruppe));
        }
    }

    #endregion
}

/*
 * Wraps one ScxWichtigesEreignisBase as a list row and reads each value straight through the kept
 * reference, so a row always shows the business object's current state. The Display attributes
 * take each column's header from MarktplatzScxResources, and ListViewColumn marks each column
 * Always or Init. Severity and Typ are cast to their enums, and the creation time is turned into
 * local time. EntityId, ShopId and Gelesen carry no column attributes, so they are not listed as
 * columns but can be read by code working on the row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.ScxWichtigeEreignisse;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models;

/// <summary>
/// A row of the further channels' events list (in no file; written from the events control's and the window
/// controller's uses): the event, its kind and severity, the record it concerns and whether it was read.
/// </summary>
public class ScxWichtigeEreignisseViewModel : ViewModelBase<ScxWichtigesEreignisBase>
{
    /// <summary>
    /// The same object the base class receives, kept under its own type so the getters below need
    /// no cast.
    /// </summary>
    private readonly ScxWichtigesEreignisBase _ereignis;

    public ScxWichtigeEreignisseViewModel(ScxWichtigesEreignisBase business) : base(business)
    {
        _ereignis = business;
    }

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Wichtigeereignissenummer))]
    [ListViewColumn("Wichtigeereignissenummer", Visibility = ListViewColumnVisibility.Init)]
    public int Id => _ereignis.Id;

    /// <summary>
    /// A plain enum cast, so a stored number with no named member still comes through as that
    /// number.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Severity))]
    [ListViewColumn("Severity", Visibility = ListViewColumnVisibility.Always)]
    public ScxNotificationSeverity Severity => (ScxNotificationSeverity)_ereignis.Severity;

    /// <summary>
    /// ToLocalTime treats a DateTime of kind Unspecified as UTC as well, so a value read without a
    /// kind is still shifted by the local offset.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Datum))]
    [ListViewColumn("Datum", Visibility = ListViewColumnVisibility.Always)]
    public DateTime Datum => _ereignis.ErstelltUtc.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Channel))]
    [ListViewColumn("Channel", Visibility = ListViewColumnVisibility.Always)]
    public string Channel => _ereignis.Channel;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Account))]
    [ListViewColumn("Account", Visibility = ListViewColumnVisibility.Init)]
    public string Shopname => _ereignis.Shopname;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Bereich))]
    [ListViewColumn("Bereich", Visibility = ListViewColumnVisibility.Always)]
    public ScxNotificationType NotificationType => (ScxNotificationType)_ereignis.Typ;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Referenz))]
    [ListViewColumn("Referenz", Visibility = ListViewColumnVisibility.Always)]
    public string Referenz => _ereignis.Referenz;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Meldung))]
    [ListViewColumn("Meldung", Visibility = ListViewColumnVisibility.Always)]
    public string Meldung => _ereignis.Meldung;

    /// <summary>The record the event concerns (an article, order, return or credit note by its kind); 0: none.</summary>
    public long EntityId => _ereignis.EntityId;

    /// <summary>
    /// There is no column attribute here, so the shop key is for code and is not shown in the list.
    /// </summary>
    public int ShopId => _ereignis.ShopId;

    public bool Gelesen => _ereignis.Gelesen;

    /// <summary>
    /// A null column gives null rather than throwing.
    /// </summary>
    public static string GetPropertyName(IListViewColumn column) => column?.PropertyName;
}

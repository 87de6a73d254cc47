/*
 * Wraps tracking-detail and tracking-message business objects in read-only list-view row models,
 * whose attributes give each column its header, order and width. Each data source owns one
 * repository and one filter object. GetData queries the repository with the filter's current state
 * and wraps every result in a new row model. A change to any filter property, or a call to
 * Refresh, raises DataChanged, so a listening list view can call GetData again.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Versandverwaltung.Resources;
using static CYLATRO.Framework.Core.Tools.EnumHelper;

#region GenericViewModel

#pragma warning disable CS1591

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Models;

/// <summary>
/// Row model for one tracking detail; every property reads from or writes to the wrapped business
/// object.
/// </summary>
public class CylatroTrackingDetail(
    prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket.CylatroTrackingDetail trackingDetail
) : ViewModelBase<prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket.CylatroTrackingDetail>(trackingDetail)
{
    /// <summary>
    /// kState has no ListViewColumn attribute, so it is reachable from code but not shown as a
    /// column.
    /// </summary>
    public int kState
    {
        get => Business.kState;
        set => Business.kState = value;
    }

    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_Zeitstempel_Display_Text")]
    [ListViewColumn("Datum/Uhrzeit", DisplayIndex = 1, Width = 110, IsEditable = false)]
    public DateTime? Zeitstempel
    {
        // Shows the stored value in local time, and a missing timestamp stays null; the setter
        // stores the value exactly as passed, without converting it back.
        get => Business.Zeitstempel?.ToLocalTime();
        set => Business.Zeitstempel = value;
    }

    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_Location_Display_Text")]
    [ListViewColumn("Ort", DisplayIndex = 3, Width = 100, IsEditable = false)]
    public string Location
    {
        get => Business.Location;
        set => Business.Location = value;
    }

    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_Status_Display_Text")]
    [ListViewColumn("Sendungsstatus", DisplayIndex = 2, Width = 100, IsEditable = false)]
    public string Status => Business.Status.GetEnumDisplayname();

    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_Message_Display_Text")]
    [ListViewColumn("Sendungsinfo", DisplayIndex = 4, Width = 200, IsEditable = false)]
    public string Message
    {
        // Only the exact Environment.NewLine sequence is replaced, so on Windows "A\r\nB" becomes
        // "A B", while a lone "\n" is kept.
        get => Business.Message.Replace(Environment.NewLine, " "); // Zeilenuhmbruch entfernen
        set => Business.Message = value;
    }

    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetail_ListViewColumn_TrackingStatusExtern_Display_Text")]
    [ListViewColumn("Externer Zustand", DisplayIndex = 5, Width = 300, IsEditable = false)]
    public string TrackingStatusExtern
    {
        get => Business.TrackingStatusExtern;
        set => Business.TrackingStatusExtern = value;
    }
}

/// <summary>
/// Supplies tracking-detail rows to a list view and tells it when the filter changes.
/// </summary>
public class CylatroTrackingDetailDataSource : IListViewDataSource<CylatroTrackingDetail>
{
    private readonly prireTec.DbaLayer.Versandverwaltung.Repository.CylatroShipping.CylatroTrackingDetailsRepository _repository = new();

    private readonly prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket.CylatroTrackingDetailFilter _filter = new();

    public CylatroTrackingDetailDataSource()
    {
        // Any property change on the filter raises DataChanged, so editing a filter value is
        // enough to trigger a reload; the handler stays attached for the data source's lifetime.
        _filter.PropertyChanged += (sender, args) =>
        {
            RaiseDataChanged();
        };
    }

    public prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket.CylatroTrackingDetailFilter Filter => _filter;

    public event EventHandler<EventArgs>? DataChanged;

    /// <summary>
    /// The repository is queried with the filter's state at call time, and a new row wrapper is
    /// created for each result as the sequence is enumerated.
    /// </summary>
    public IEnumerable<CylatroTrackingDetail> GetData() => _repository.FindByFilter(Filter).Select(trackingDetail => new CylatroTrackingDetail(trackingDetail));

    /// <summary>
    /// Returns the constant -1 for every filter; no count query is made.
    /// </summary>
    public int GetCount() => -1;

    /// <summary>
    /// Only raises DataChanged and does not query; the data is read when a listener calls GetData.
    /// </summary>
    public void Refresh() => RaiseDataChanged();

    /// <summary>
    /// Raising the event with no subscribers does nothing, because of the null-conditional call.
    /// </summary>
    private void OnDataChanged(EventArgs args) => DataChanged?.Invoke(this, args);

    private void RaiseDataChanged() => OnDataChanged(EventArgs.Empty);
}

/// <summary>
/// Read-only row model for one tracking message; no setter writes back to the business object.
/// </summary>
public class CylatroTrackingMessage(prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket.CylatroTrackingMessage business) : ViewModelBase<prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket.CylatroTrackingMessage>(business)
{
    /// <summary>
    /// kVersand is not a list column.
    /// </summary>
    public int kVersand => Business.kVersand;

    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingMessage_ListViewColumn_Type_Display_Text")]
    [ListViewColumn("Typ", DisplayIndex = 2, Width = 80, IsEditable = false)]
    public CYLATRO.Wawi.TrackAndTrace.Contracts.Data.TrackingMessageStatus Type => Business.Type;

    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingMessage_ListViewColumn_Code_Display_Text")]
    [ListViewColumn("Code", DisplayIndex = 3, Width = 80, IsEditable = false)]
    public string Code => Business.Code;

    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingMessage_ListViewColumn_MessageSource_Display_Text")]
    [ListViewColumn("Herkunft", DisplayIndex = 4, Width = 80, IsEditable = false)]
    public string MessageSource => Business.MessageSource.GetEnumDescription();

    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingMessage_ListViewColumn_Zeitstempel_Display_Text")]
    [ListViewColumn("Datum/Uhrzeit", DisplayIndex = 1, Width = 110, IsEditable = false)]
    public DateTime Zeitstempel => Business.Zeitstempel.ToLocalTime();

    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingMessage_ListViewColumn_MessageContent_Display_Text")]
    [ListViewColumn("Meldung", DisplayIndex = 5, Width = 300, IsEditable = false)]
    public string MessageContent => Business.Message;
}

/// <summary>
/// Same pattern as the detail data source, but with the message repository and message filter.
/// </summary>
public class CylatroTrackingMessageDataSource : IListViewDataSource<CylatroTrackingMessage>
{
    private readonly prireTec.DbaLayer.Versandverwaltung.Repository.CylatroShipping.CylatroTrackingMessageRepository _repository = new();

    private readonly prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket.CylatroTrackingMessageFilter _filter = new();

    public CylatroTrackingMessageDataSource()
    {
        // Filter edits raise DataChanged, so the message list reloads with the new criteria.
        _filter.PropertyChanged += (sender, args) =>
        {
            RaiseDataChanged();
        };
    }

    public prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket.CylatroTrackingMessageFilter Filter => _filter;

    public event EventHandler<EventArgs>? DataChanged;

    /// <summary>
    /// Each call runs a fresh repository query with the current filter and wraps each message.
    /// </summary>
    public IEnumerable<CylatroTrackingMessage> GetData() => _repository.FindByFilter(Filter).Select(message => new CylatroTrackingMessage(message));

    /// <summary>
    /// Constant -1 for every filter, as in the detail data source.
    /// </summary>
    public int GetCount() => -1;

    public void Refresh() => RaiseDataChanged();

    private void OnDataChanged(EventArgs args) => DataChanged?.Invoke(this, args);

    private void RaiseDataChanged() => OnDataChanged(EventArgs.Empty);
}

#pragma warning restore CS1591

#endregion

/*
 * Presents one report entity as a row of a list view. The ListViewColumn and Display attributes
 * decide which properties become columns and which resource text heads them. The getters turn
 * stored values into display types: a key becomes a report type, a number becomes a status, and
 * dates are re-parsed and shifted to local time.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities;
using SCXGeneral = prireTec.BusinessLayer.Marktplatzverwaltung.SCXGeneral;
using static melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzScxResources;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Report;

/// <summary>
/// Read-only wrapper around one report entity; every property reads the entity on each access, so
/// nothing is cached here.
/// </summary>
public class ScxReportViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// Set once in the constructor, which does not check for null, so a null entity makes every
    /// property getter throw NullReferenceException.
    /// </summary>
    private readonly SCXGeneral.ScxverwaltungReportBase _entity;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ScxReportViewModel(SCXGeneral.ScxverwaltungReportBase entity)
    {
        _entity = entity;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetPropertyName(IListViewColumn column)
    {
        // A null column and a column with a null or empty PropertyName both give null. For
        // example, a column whose PropertyName is "Status" gives "Status".
        if (column == null)
            return default(string);

        if (!string.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }

        return default(string);
    }

    [ListViewColumn("Interne Nummer", Width = -1, Visibility = ListViewColumnVisibility.Visibile)]
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(ListViewColumn_DisplayAttribute_Interne_Nummer))]
    public int Id
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _entity.Id;
    }

    [ListViewColumn(nameof(ReportType))]
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(ListViewColumn_DisplayAttribute_Reporttyp))]
    public SCXGeneral.ScxReportType ReportType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => SCXGeneral.ScxApiTypeExtension.GetReportTypeByKey(_entity.ReportType);
    }

    [ListViewColumn(nameof(Status))]
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(ListViewColumn_DisplayAttribute_Status))]
    public ScxReportstatus Status
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => (ScxReportstatus)_entity.Status;
    }

    /// <summary>
    /// Has no ListViewColumn attribute, so it is not shown as a list column.
    /// </summary>
    public string Resource
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _entity.Resource;
    }

    [ListViewColumn("Von")]
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(ListViewColumn_DisplayAttribute_Von))]
    public DateTime? StartDate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _entity.StartDate.HasValue ? DateTime.Parse(_entity.StartDate.ToString()).ToLocalTime() : default(DateTime?);
    }

    [ListViewColumn("Bis")]
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(ListViewColumn_DisplayAttribute_Bis))]
    public DateTime? EndDate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _entity.EndDate.HasValue ? DateTime.Parse(_entity.EndDate.ToString()).ToLocalTime() : default(DateTime?);
    }

    [ListViewColumn("Erstelldatum")]
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(ListViewColumn_DisplayAttribute_Erstellt))]
    public DateTime Created
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            var result = _entity.Created;
            // Round-trips through the current culture's date text, which drops fractional seconds,
            // so Created is shown to whole seconds only.
            result = DateTime.Parse(result.ToString());
            // The parsed value has Unspecified kind, so ToLocalTime treats the stored creation
            // time as UTC.
            return result.ToLocalTime();
        }
    }

    [ListViewColumn("RequestedAt")]
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(ListViewColumn_DisplayAttribute_Angefordert))]
    public DateTime? Requested
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _entity.Requested.HasValue ? DateTime.Parse(_entity.Requested.ToString()).ToLocalTime() : default(DateTime?);
    }

    [ListViewColumn("ReportId")]
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(ListViewColumn_DisplayAttribute_ReportId))]
    public string ScxReportId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _entity.ScxReportId;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        // CallerMemberName fills in the calling member's name when none is passed, and without
        // subscribers the null-conditional call does nothing.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

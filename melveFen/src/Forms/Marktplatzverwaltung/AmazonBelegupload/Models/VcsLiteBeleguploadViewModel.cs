/*
 * Wraps one queue entry's business object so a list view can show it as a row, with every column
 * property reading straight from the wrapped object, turning stored UTC timestamps into local time
 * and attempt counts into remaining attempts. GetPropertyName maps a list column to the name used
 * for sorting or filtering, CompareTo orders rows by queue id, and BeforeRender picks a row
 * background from the status. The wrapped object is fixed in the constructor, and nothing here
 * writes back to it.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload;
using prireTec.classes;
using System;
using System.Drawing;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;

/// <summary>
/// Read-only counterpart of the upload queue view for another document source. It has no account
/// column and no editing.
/// </summary>
public class VcsLiteBeleguploadViewModel : ViewModelBase<VcsLiteBeleguploadBase>, IComparable, IListViewCustomRendering
{
    /// <summary>
    /// These identifiers serve both as the column keys in the ListViewColumn attributes and as the
    /// values GetPropertyName returns, so renaming one changes the column key and its mapped name
    /// together.
    /// </summary>
    internal const string BelegtypColumn = "nBelegtyp";
    internal const string OrderIdColumn = "cOrderId";
    internal const string BelegnummerColumn = "cBelegnummer";
    internal const string AusgabeVersucheColumn = "nAusgabeVersuche";
    internal const string UploadVersucheColumn = "nUploadVersuche";
    internal const string StatusColumn = "nStatus";
    internal const string BelegdatumUtcColumn = "dBelegdatumUtc";
    internal const string AusgabeGestartetUtcColumn = "dAusgabeGestartetUtc";
    internal const string AusgabeBeendetUtcColumn = "dAusgabeBeendetUtc";
    internal const string UploadErfolgtUtcColumn = "dUploadErfolgtUtc";
    internal const string LetzteStatusAenderungColumn = "dLetzteStatusAenderung";
    
    /// <summary>
    /// The same object is handed to the base constructor. Keeping it here as the concrete type
    /// gives the properties below typed access to its fields.
    /// </summary>
    private readonly VcsLiteBeleguploadBase _business;
    
    public VcsLiteBeleguploadViewModel(VcsLiteBeleguploadBase business) : base(business)
    {
        _business = business;
    }

    /// <summary>
    /// Static, so a caller can map a column without having a row. Each known identifier is returned
    /// unchanged, which means the column key and the mapped name are the same string for every
    /// listed column.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn? column)
    {
        // A null column returns null before Identifier is read, so no null dereference occurs.
        if (column is null) return null;
        if (column.Identifier.Equals(BelegtypColumn)) return BelegtypColumn;
        if (column.Identifier.Equals(OrderIdColumn)) return OrderIdColumn;
        if (column.Identifier.Equals(BelegnummerColumn)) return BelegnummerColumn;
        if (column.Identifier.Equals(AusgabeVersucheColumn)) return AusgabeVersucheColumn;
        if (column.Identifier.Equals(UploadVersucheColumn)) return UploadVersucheColumn;
        if (column.Identifier.Equals(StatusColumn)) return StatusColumn;
        // Unlike the other view model, the date identifier maps to itself here.
        if (column.Identifier.Equals(BelegdatumUtcColumn)) return BelegdatumUtcColumn;
        if (column.Identifier.Equals(AusgabeGestartetUtcColumn)) return AusgabeGestartetUtcColumn;
        if (column.Identifier.Equals(AusgabeBeendetUtcColumn)) return AusgabeBeendetUtcColumn;
        if (column.Identifier.Equals(UploadErfolgtUtcColumn)) return UploadErfolgtUtcColumn;
        if (column.Identifier.Equals(LetzteStatusAenderungColumn)) return LetzteStatusAenderungColumn;
        // An unknown column with an empty PropertyName returns null, which leaves it unmapped.
        if (string.IsNullOrEmpty(column.PropertyName)) return null;
        return column.PropertyName;
    }

    public int VcsLiteUploadQueueId => _business.VcsLiteUploadQueueId;
    public int ExterneRechnungId => _business.ExternerBelegId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_OrderId))]
    [ListViewColumn<string>(OrderIdColumn, Width = 120)]
    public string? OrderId => _business.OrderId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_Belegtyp))]
    [ListViewColumn<AmazonUploadQueueBelegtyp>(BelegtypColumn, Width = 90)]
    public AmazonUploadQueueBelegtyp Belegtyp => _business.Belegtyp;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_Belegnummer))]
    [ListViewColumn<string>(BelegnummerColumn, Width = 90)]
    public string? Belegnummer => _business.Belegnummer;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_Belegdatum))]
    [ListViewColumn<DateTime>(BelegdatumUtcColumn, Width = 120)]
    public DateTime BelegdatumUtc => _business.BelegdatumUtc.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_LetzteStatusAenderung))]
    [ListViewColumn<DateTime?>(LetzteStatusAenderungColumn, Width = 120)]
    public DateTime? LetzteStatusAenderung => _business.LetzteStatusAenderungUtc?.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_Status))]
    [ListViewColumn<object>(StatusColumn, Width = 220)]
    public AmazonBeleguploadUiStatus UiStatus => _business.UiStatus;
    
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_AusgabeGestartet))]
    [ListViewColumn<DateTime?>(AusgabeGestartetUtcColumn, Visibility = ListViewColumnVisibility.Hidden, Width = 120)]
    public DateTime? AusgabeGestartetUtc => _business.AusgabeGestartetUtc?.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_AusgabeBeendet))]
    [ListViewColumn<DateTime?>(AusgabeBeendetUtcColumn, Visibility = ListViewColumnVisibility.Hidden, Width = 120)]
    public DateTime? AusgabeBeendetUtc => _business.AusgabeBeendetUtc?.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_UploadErfolgt))]
    [ListViewColumn<DateTime?>(UploadErfolgtUtcColumn, Visibility = ListViewColumnVisibility.Hidden, Width = 120)]
    public DateTime? UploadErfolgtUtc => _business.UploadErfolgtUtc?.ToLocalTime();

    public string? Meldung => _business.Meldung;
    /// <summary>
    /// Read-only here: there is no setter and no database write. The queue's account cannot be
    /// changed from this row, unlike in the editable view model.
    /// </summary>
    public int UserId => _business.UserId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_UebrigeAusgabeVersuche))]
    [ListViewColumn<int>(AusgabeVersucheColumn, Visibility = ListViewColumnVisibility.Hidden, Width = 20)]
    public int AusgabeVersuche => Math.Max(GlobalOptions.AmazonBuchungsdatenPdfMaxAusgabeVersuche - _business.AusgabeVersuche, 0);

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBelegupload_ListViewColumn_DisplayAttribute_UebrigeUploadVersuche))]
    [ListViewColumn<int>(UploadVersucheColumn, Visibility = ListViewColumnVisibility.Hidden, Width = 20)]
    public int UploadVersuche => Math.Max(GlobalOptions.AmazonBuchungsdatenPdfMaxUploadVersuche - _business.UploadVersuche, 0);

    public int CompareTo(object? obj)
    {
        // The type pattern also fails for null, so comparing with null throws rather than sorting
        // the null first.
        if (obj is not VcsLiteBeleguploadViewModel target)
        {
            throw new InvalidOperationException("Objekt vom Typ VcsLiteBeleguploadViewModel erwartet!");
        }

        // Orders by queue id: equal ids give 0, otherwise the sign follows the queue ids.
        return VcsLiteUploadQueueId.CompareTo(target.VcsLiteUploadQueueId);
    }

    public void BeforeRender(ListViewRenderArgs args)
    {
        // Both failed statuses, whether the document already existed or not, get the same coral
        // background.
        if (UiStatus is AmazonBeleguploadUiStatus.VorhandenFehlerhaft or AmazonBeleguploadUiStatus.Fehlerhaft)
        {
            args.BackgroundColor = Color.Coral;
        }

        // This check runs after the failed-status colour. The statuses do not overlap, so at most
        // one background colour is set.
        if (UiStatus is AmazonBeleguploadUiStatus.VorhandenNichtErlaubt or AmazonBeleguploadUiStatus.NichtErlaubt)
        {
            // Any status outside these four leaves args.BackgroundColor as it came in, so the list
            // view's default colouring applies.
            args.BackgroundColor = Color.Khaki;
        }
    }
}

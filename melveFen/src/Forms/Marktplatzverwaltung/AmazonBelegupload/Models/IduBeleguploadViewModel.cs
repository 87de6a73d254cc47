/*
 * Wraps one IduBeleguploadBase queue entry for a list view. Most columns pass its values straight
 * through, UTC timestamps are shown in local time, and attempt counts are shown as attempts
 * remaining against global limits. The Konto column maps the entry's UserId onto a list of
 * accounts that starts with a placeholder of Id 0. Choosing an account writes the user back to the
 * queue row, clearing its message and upload attempts. BeforeEdit and BeforeRender offer that
 * account list only while no user is set, and colour rows by status.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using melveFen.Classes;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload;
using prireTec.classes;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;

public class IduBeleguploadViewModel : ViewModelBase<prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload.IduBeleguploadBase>, IComparable, IListViewCustomRendering, IListViewCustomEditing
{
    /// <summary>
    /// These identifiers are also what GetPropertyName returns for each column; all of them map to
    /// themselves except BelegdatumColumn.
    /// </summary>
    internal const string BelegtypColumn = "nBelegtyp";
    internal const string OrderIdColumn = "cOrderId";
    internal const string BelegnummerColumn = "cBelegnummer";
    internal const string AusgabeVersucheColumn = "nAusgabeVersuche";
    internal const string UploadVersucheColumn = "nUploadVersuche";
    internal const string StatusColumn = "nStatus";
    internal const string BelegdatumColumn = "dErstelltUtc";
    internal const string AusgabeGestartetUtcColumn = "dAusgabeGestartetUtc";
    internal const string AusgabeBeendetUtcColumn = "dAusgabeBeendetUtc";
    internal const string UploadErfolgtUtcColumn = "dUploadErfolgtUtc";
    internal const string LetzteStatusAenderungColumn = "dLetzteStatusAenderung";
    internal const string KontonameColumn = "cKontoname";

    private readonly IduBeleguploadBase _business;
    /// <summary>
    /// The placeholder (Id 0, empty name) comes before the constructor's accounts. This gives
    /// Konto's getter a fallback and makes the empty choice the first entry in the edit list.
    /// </summary>
    private readonly List<AmazonKonto> _konten = [new() { Id = 0, Name = string.Empty }];

    public IduBeleguploadViewModel(IduBeleguploadBase business, List<AmazonKonto> konten) : base(business)
    {
        _business = business;
        // Accounts are appended after the placeholder, so if one of them also has Id 0, the
        // lookups in Konto find the placeholder first.
        _konten.AddRange(konten);
    }

    public int IduUploadQueueId => _business.IduUploadQueueId;
    public int BelegId => _business.BelegId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_OrderId))]
    [ListViewColumn<string>(OrderIdColumn, Width = 120)]
    public string? OrderId => _business.OrderId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_Konto))]
    [ListViewColumn<AmazonKonto>(KontonameColumn, Width = 100)]
    public AmazonKonto Konto 
    {
        // Looks up the account whose Id equals UserId. A UserId with no matching account, such as
        // 7 when the list holds only 0 and 5, falls back to the placeholder.
        get => _konten.FirstOrDefault(item => item.Id == _business.UserId) ?? _konten.FirstOrDefault(item => item.Id == 0);
        set 
        {
            // A user can be assigned only once. When UserId is already above 0, or the chosen
            // account is the current one, nothing is written. Example: with UserId 0, choosing
            // account 5 saves 5; choosing the placeholder returns early.
            if (UserId > 0 || UserId == value.Id) return;
            UserId = value.Id;
        }
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_Belegtyp))]
    [ListViewColumn<AmazonUploadQueueBelegtyp>(BelegtypColumn, Width = 90)]
    public AmazonUploadQueueBelegtyp Belegtyp => _business.Belegtyp;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_Belegnummer))]
    [ListViewColumn<string>(BelegnummerColumn, Width = 90)]
    public string Belegnummer => _business.Belegnummer;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_Belegdatum))]
    [ListViewColumn<DateTime>(BelegdatumColumn, Width = 120)]
    public DateTime Belegdatum => _business.Belegdatum;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_LetzteStatusAenderung))]
    [ListViewColumn<DateTime?>(LetzteStatusAenderungColumn, Width = 120)]
    public DateTime? LetzteStatusAenderung => _business.LetzteStatusAenderungUtc?.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_Status))]
    [ListViewColumn<AmazonBeleguploadUiStatus>(StatusColumn, Width = 220)]
    public AmazonBeleguploadUiStatus UiStatus => _business.UiStatus;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_AusgabeGestartet))]
    [ListViewColumn<DateTime?>(AusgabeGestartetUtcColumn, Visibility = ListViewColumnVisibility.Hidden, Width = 120)]
    public DateTime? AusgabeGestartetUtc => _business.AusgabeGestartetUtc?.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_AusgabeBeendet))]
    [ListViewColumn<DateTime?>(AusgabeBeendetUtcColumn, Visibility = ListViewColumnVisibility.Hidden, Width = 120)]
    public DateTime? AusgabeBeendetUtc => _business.AusgabeBeendetUtc?.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_UploadErfolgt))]
    [ListViewColumn<DateTime?>(UploadErfolgtUtcColumn, Visibility = ListViewColumnVisibility.Hidden, Width = 120)]
    public DateTime? UploadErfolgtUtc => _business.UploadErfolgtUtc?.ToLocalTime();

    public string? Meldung => _business.Meldung;
    
    public int UserId
    {
        get => _business.UserId;
        set
        {
            // The business object must be updated first, because SaveUserId reads the new value
            // back through this property. The change is announced only after the database write;
            // if that write throws, no notification is raised.
            _business.UserId = value;
            SaveUserId();
            OnPropertyChanged(nameof(UserId));
        }
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_UebrigeAusgabeVersuche))]
    [ListViewColumn<int>(AusgabeVersucheColumn, Visibility = ListViewColumnVisibility.Hidden, Width = 20)]
    public int AusgabeVersuche => Math.Max(GlobalOptions.AmazonBuchungsdatenPdfMaxAusgabeVersuche - _business.AusgabeVersuche, 0);

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_UebrigeUploadVersuche))]
    [ListViewColumn<int>(UploadVersucheColumn, Visibility = ListViewColumnVisibility.Hidden, Width = 20)]
    public int UploadVersuche => Math.Max(GlobalOptions.AmazonBuchungsdatenPdfMaxUploadVersuche - _business.UploadVersuche, 0);

    public byte Herkunftstyp => _business.Herkunftstyp;

    /// <summary>
    /// Known column identifiers are returned unchanged, except the Belegdatum column, whose
    /// identifier "dErstelltUtc" becomes "dBelegdatum". The comparisons are ordinal and
    /// case-sensitive. For unknown columns the column's own PropertyName is used, and an empty one
    /// gives null. A null column also gives null.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn? column)
    {
        if (column is null) return null;
        if (column.Identifier.Equals(BelegtypColumn)) return BelegtypColumn;
        if (column.Identifier.Equals(OrderIdColumn)) return OrderIdColumn;
        if (column.Identifier.Equals(BelegnummerColumn)) return BelegnummerColumn;
        if (column.Identifier.Equals(AusgabeVersucheColumn)) return AusgabeVersucheColumn;
        if (column.Identifier.Equals(UploadVersucheColumn)) return UploadVersucheColumn;
        if (column.Identifier.Equals(StatusColumn)) return StatusColumn;
        if (column.Identifier.Equals(BelegdatumColumn)) return "dBelegdatum";
        if (column.Identifier.Equals(AusgabeGestartetUtcColumn)) return AusgabeGestartetUtcColumn;
        if (column.Identifier.Equals(AusgabeBeendetUtcColumn)) return AusgabeBeendetUtcColumn;
        if (column.Identifier.Equals(UploadErfolgtUtcColumn)) return UploadErfolgtUtcColumn;
        if (column.Identifier.Equals(LetzteStatusAenderungColumn)) return LetzteStatusAenderungColumn;
        if (column.Identifier.Equals(KontonameColumn)) return KontonameColumn;
        if (string.IsNullOrEmpty(column.PropertyName)) return null;
        return column.PropertyName;
    }

    /// <summary>
    /// Sets kUser on the queue row with this entry's id, and also resets cMeldung to NULL and
    /// nUploadVersuche to 0. The connection is disposed when the method returns.
    /// </summary>
    private void SaveUserId() 
    {
        using DatabaseConnection dbConnection = DbConnectionManager.Current.GetDatabaseConnection();
        dbConnection.ExecuteNonQuery(@"UPDATE Amazon.tIduUploadQueue
SET tIduUploadQueue.kUser = @UserId,
	tIduUploadQueue.cMeldung = NULL,
	tIduUploadQueue.nUploadVersuche = 0
WHERE tIduUploadQueue.kIduUploadQueue = @Id", new { UserId, Id = IduUploadQueueId });
    }

    public int CompareTo(object? obj)
    {
        // Anything that is not this view model type, null included, throws instead of being
        // ordered.
        if (obj is not IduBeleguploadViewModel target)
        {
            throw new InvalidOperationException("Objekt vom Typ IduBeleguploadViewModel erwartet!");
        }

        // Orders by queue id: equal ids give 0, otherwise the sign follows the queue ids.
        return IduUploadQueueId.CompareTo(target.IduUploadQueueId);
    }

    public void BeforeEdit(ListViewBeforeEditArgs args)
    {
        // The restricted account list is offered only while no user is assigned (UserId 0 or
        // below), and only for the Konto column, matched case-insensitively by identifier.
        if (UserId < 1 && args.ColumnName.Equals(KontonameColumn, StringComparison.InvariantCultureIgnoreCase))
        {
            args.EditMode = new RestrictedValuesEditMode(_konten);
        }
    }

    public void BeforeRender(ListViewRenderArgs args)
    {
        // The two status checks are independent and name different statuses, so at most one colour
        // is applied. Any other status leaves the background as the list view supplied it.
        if (UiStatus is AmazonBeleguploadUiStatus.VorhandenFehlerhaft or AmazonBeleguploadUiStatus.Fehlerhaft)
        {
            args.BackgroundColor = Color.Coral;
        }

        if (UiStatus is AmazonBeleguploadUiStatus.VorhandenNichtErlaubt or AmazonBeleguploadUiStatus.NichtErlaubt)
        {
            args.BackgroundColor = Color.Khaki;
        }

        // This check compares the column name with the localized display name of the Konto column,
        // whereas BeforeEdit uses the KontonameColumn identifier. Once a user is set, the account
        // cell is locked.
        if (UserId > 0 && args.ColumnName.Equals(MarktplatzAmazonResources.AmazonIduBelegupload_ListViewColumn_DisplayAttribute_Konto, StringComparison.InvariantCultureIgnoreCase))
        {
            args.IsEditable = false;
        }
    }
}

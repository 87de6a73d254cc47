/*
 * Loads, for one eBay listing, every other listing of the same seller account that was created
 * from the same template, and can pick and record a conflicting one. LoadFromDb runs one SQL query
 * and maps each returned row onto an instance of this class. SelectDuplicateItem reduces those
 * rows to the first whose other listing has a status from the forbidden set. Log writes one row's
 * fields into a duplicate log table. A non-null result of SelectDuplicateItem is therefore a row
 * that Log can record.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using CYLATRO.Database;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using System;

namespace melveFen.Classes.plattformen.calls.ebay.Models;

using System.Collections.Generic;
using Microsoft.Data.SqlClient;

internal class EbayItemCheckDuplicateModel
{
    /// <summary>
    /// The query joins the item table to itself three times: Angebot is the requested listing,
    /// Vorlage is the template it points to through kTemplate, and AnderesAngebot is any other
    /// listing that shares that template. The last join is a LEFT JOIN, but the WHERE conditions on
    /// AnderesAngebot columns drop rows without a match, so a listing with no siblings returns no
    /// rows. Each row is one pair of this listing and one other listing on the same account, so
    /// three siblings give three rows. Auction listings ('Chinese') on either side are excluded, as
    /// are listings whose kTemplate is null or 0.
    /// </summary>
    private const string LoadSql = @"SELECT
    Angebot.kItem AS AngebotItem,
	Angebot.ItemID AS AngebotItemID,
	Angebot.[Status] AS AngebotStatus,
	Angebot.StartTime AS AngebotStartTime,
	Angebot.EndTime AS AngebotEndTime,
	Vorlage.kItem AS VorlageItem,
	Vorlage.nAutomatischEinstellen AS VorlageAutomatischEinstellen,
    Vorlage.ListingDuration AS VorlageListingDuration,
    Vorlage.ListingType AS VorlageListingType,
	AnderesAngebot.StartTime AS AnderesAngebotStartTime,
	AnderesAngebot.EndTime AS AnderesAngebotEndTime,
	AnderesAngebot.[Status] AS AnderesAngebotStatus,
	AnderesAngebot.kItem AS AnderesAngebotItem,
	AnderesAngebot.ItemID AS AnderesAngebotItemID
FROM dbo.ebay_item AS Angebot
JOIN dbo.ebay_item AS Vorlage ON Vorlage.kItem = Angebot.kTemplate
LEFT JOIN dbo.ebay_item AS AnderesAngebot ON Angebot.kTemplate = AnderesAngebot.kTemplate
WHERE AnderesAngebot.kItem != Angebot.kItem
	AND AnderesAngebot.kEbayuser = Angebot.kEbayuser
    AND ISNULL(Angebot.kTemplate, 0) != 0
    AND Angebot.ListingType != 'Chinese'
    AND AnderesAngebot.ListingType != 'Chinese'
    AND Angebot.kItem = @kItem";

    /// <summary>
    /// Every Column name repeats a SELECT alias of LoadSql one to one, so an alias and its
    /// attribute have to be renamed together.
    /// </summary>
    [Column("AngebotItem", TypeName = "int")]
    public int AngebotItem { get; set; }

    [Column("AngebotItemID", TypeName = "nvarchar")]
    [MaxLength(255)]
    public string AngebotItemID { get; set; }

    [Column("AngebotStatus", TypeName = "tinyint")]
    public int AngebotStatus { get; set; }

    [Column("AngebotStartTime", TypeName = "datetime")]
    public DateTime AngebotStartTime { get; set; }

    [Column("AngebotEndTime", TypeName = "datetime")]
    public DateTime AngebotEndTime { get; set; }

    [Column("VorlageItem", TypeName = "int")]
    public int VorlageItem { get; set; }

    [Column("VorlageAutomatischEinstellen", TypeName = "tinyint")]
    public int VorlageAutomatischEinstellen { get; set; }

    [Column("VorlageListingDuration", TypeName = "nvarchar")]
    [MaxLength(255)]
    public string VorlageListingDuration { get; set; }

    [Column("VorlageListingType", TypeName = "nvarchar")]
    [MaxLength(255)]
    public string VorlageListingType { get; set; }

    [Column("AnderesAngebotItem", TypeName = "int")]
    public int AnderesAngebotItem { get; set; }

    [Column("AnderesAngebotItemID", TypeName = "nvarchar")]
    [MaxLength(255)]
    public string AnderesAngebotItemID { get; set; }

    [Column("AnderesAngebotStatus", TypeName = "tinyint")]
    public int AnderesAngebotStatus { get; set; }

    [Column("AnderesAngebotStartTime", TypeName = "datetime")]
    public DateTime AnderesAngebotStartTime { get; set; }

    [Column("AnderesAngebotEndTime", TypeName = "datetime")]
    public DateTime AnderesAngebotEndTime { get; set; }

    /// <summary>
    /// These are the statuses of the other listing that make it count as a duplicate. The values
    /// come from three different enums and are cast to int, so they are compared as plain numbers
    /// against the tinyint AnderesAngebotStatus.
    /// </summary>
    private static readonly int[] ForbiddenEbayItemStatus = { (int)EbayFixedPriceItemStateType.Active, (int)EbayItemState.RelistPending, (int)EbayFixedPriceItemStateType.Ending, (int)EbayItemState.PreEndedZeroQuantity, (int)EbayAuctionItemStateType.Ended };

    public static IList<EbayItemCheckDuplicateModel> LoadFromDb(int kItem)
    {
        using var connection = DB.ConnectionFactory();
        return connection.Query<EbayItemCheckDuplicateModel>(
            LoadSql,
            new SqlParameter("@kItem", kItem)
        );
    }

    public static EbayItemCheckDuplicateModel SelectDuplicateItem(IEnumerable<EbayItemCheckDuplicateModel> models)
    {
        // The result is the first row in enumeration order whose other listing has a forbidden
        // status. It is null when no row matches or models is empty. LoadSql has no ORDER BY, so
        // when there are several duplicates, which one is chosen is not fixed.
        var duplicatedItem = models.FirstOrDefault(model => ForbiddenEbayItemStatus.Contains(model.AnderesAngebotStatus));

        return duplicatedItem;
    }

    public void Log()
    {
        // The creation time is taken in UTC at the moment of logging; every other value is copied
        // from this row's loaded properties.
        var logEntry = new cylatroEbay_item_duplicate_log
        {
            dErstelltUtc = DateTime.UtcNow, 
            kAngebotItem = AngebotItem,
            cAngebotItemID = AngebotItemID,
            nAngebotStatus = AngebotStatus,
            dAngebotStartTime = AngebotStartTime,
            dAngebotEndTime = AngebotEndTime,
            kVorlageItem = VorlageItem,
            nVorlageAutomatischEinstellen = VorlageAutomatischEinstellen,
            cVorlageListingDuration = VorlageListingDuration,
            kAnderesAngebotItem = AnderesAngebotItem,
            cAnderesAngebotItemID = AnderesAngebotItemID,
            nAnderesAngebotStatus = AnderesAngebotStatus,
            dAnderesAngebotStartTime = AnderesAngebotStartTime,
            dAnderesAngebotEndTime = AnderesAngebotEndTime,
        };

        logEntry.insertInDB();
    }

}

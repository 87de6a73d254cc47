using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;

/// <summary>
/// An SCX seller shop as the SCX order creation reads it (in no file, written from its callers): a row of dbo.tShopScx,
/// the seller's account on one channel. <see cref="ShopId"/> and <see cref="Channel"/> are columns the first commit names;
/// the others are chosen (prireTec/sql/Scx.Marktplatzverwaltung.sql adds them where a database lacks them). An empty
/// entity (<see cref="ShopId"/> 0) is no shop.
/// </summary>
[Table("tShopScx", Schema = "dbo")]
public class ShopEntity
{
    [Column("kShop")]
    public int ShopId { get; set; }

    [Column("cChannel")]
    public string Channel { get; set; }

    [Column("cSellerId")]
    public string SellerId { get; set; }

    /// <summary>The channel's name as the buyers see it; new customers come from it (tKunde.cHerkunft).</summary>
    [Column("cChannelDisplayName")]
    public string ChannelDisplayName { get; set; }

    /// <summary>Whether the channel reports the offers' remaining quantities with its orders.</summary>
    [Column("nRemainingQuantitySupported")]
    public bool RemainingQuantitySupported { get; set; }

    /// <summary>The company the shop's orders belong to.</summary>
    [Column("kFirma")]
    public int? FirmaId { get; set; }

    /// <summary>The payment method of an order whose own is not known.</summary>
    [Column("kZahlungsart")]
    public int? ZahlungsartId { get; set; }

    /// <summary>The shipping method of an order whose own is not known.</summary>
    [Column("kVersandart")]
    public int? VersandartId { get; set; }

    /// <summary>Whether the channel's invoice and credit note documents are kept in the Wawi.</summary>
    [Column("nSaveDocuments")]
    public bool SaveDocuments { get; set; }
}

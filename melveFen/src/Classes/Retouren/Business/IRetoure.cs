/*
 * Read-only views of return data: order and delivery-note positions with plain int IDs, and
 * labels, positions and returns identified by typed keys.
 */
using System;

namespace melveFen.Classes.Retouren.Business;

using CYLATRO.Data.Contracts.Keys;

/// <summary>
/// Minimal order view for returns: ID and gross shipping cost.
/// </summary>
public interface IRetoureAuftrag
{
   int Id { get; }

   decimal VersandkostenBrutto { get; }
}

/// <summary>
/// Delivery-note position as returns see it, linking order, bill-of-materials and delivery-note IDs
/// with price, discount factor, quantity and owning order.
/// </summary>
public interface IRetoureLieferscheinPosition 
{ 
    int BestellPositionsId { get; }

    int BestellStuecklistenId { get; }

    int LieferscheinId { get; }

    int LieferscheinPositionsId { get; }

    decimal RabattFaktor { get; }

    decimal Auftragsmenge { get; }

    bool IstStueckliste { get; }

    decimal Preis { get; }

    IRetoureAuftrag Auftrag { get; }

    int ArtikelId { get; }

}

/// <summary>
/// Return shipping label with tracking ID, method name, creation time and the return it belongs to.
/// </summary>
public interface IRetoureLabel
{
    RetoureEtikettKey Id { get; }

    string TrackingId { get; }

    string ShippingMethodName { get; }

    DateTime CreatedAt { get; }

    RetoureKey RetoureId { get; }
}

/// <summary>
/// Quantity and sales price of a returned item, tied to its delivery-note position and article by
/// typed keys.
/// </summary>
public interface IRetourePosition
{
    decimal Quantity { get; }

    decimal VKPreis { get; }

    LieferscheinPosKey LieferscheinPosId { get; }

    ArtikelKey ArtikelId { get; }
}

/// <summary>
/// Stored return position with status, quantity, reason key and comments, credit flag, article
/// number and name, keyed to its return.
/// </summary>
public interface IRetourePos
{
    RetourePosKey Id { get; }

    RetoureStatus Status { get; }

    decimal Anzahl { get; }

    LieferscheinPosKey LieferscheinPositionId { get; }

    RueckgabegrundKey Grund { get; }

    string GrundKommentar { get; }

    string ZustandKommentar { get; }

    ArtikelKey Artikel { get; }

    bool Gutschreiben { get; }

    RetoureKey RetoureId { get; }

    string ArtNr { get; }

    string Name { get; }
}

/// <summary>
/// Return header: key, info, return number, in-progress flag and creation time.
/// </summary>
public interface IRetoure
{
    RetoureKey Id { get; }

    RetoureInfo RetoureInfo { get; }

    string RetoureNr { get; }

    bool InBearbeitung { get; }

    DateTime Erstellt { get; }
}

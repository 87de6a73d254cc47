/*
 * Records one shipment of an order as database rows: a delivery note, a shipment row per package,
 * delivery-note positions with their serial, batch and best-before lines, and the packaging
 * material taken from stock. HandleAsync checks the licence and then runs everything inside one
 * ExecuteTransaction callback. CreateDeliveryNote, CreatePackage, CreatePosition and
 * TakePackagingMaterial each insert a row and hand its generated key down to the next level. A
 * missing order, shipping method, item or packaging stock throws InvalidOperationException from
 * inside that callback, so no delivery note is added to the result.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.License.Core.ApplicationServices;
using CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;
using CYLATRO.WMS.Shipment.Application.Licensing;

namespace CYLATRO.WMS.Shipment.Application.Packing.Commands;

/// <summary>
/// Handles <see cref="ShipOrderCommand"/>: creates the delivery note of the order with its packages, positions and
/// packaging materials in one transaction (tables in Schema/WmsShipment.sql), once the extended WMS API is licensed.
/// </summary>
internal sealed class ShipOrderCommandHandler(IDatabaseConnection connection, ApiLicenseService licenseService)
    : ICommandHandler<ShipOrderCommand, ShipOrderResult>
{
    /// <inheritdoc />
    public Task<ShipOrderResult> HandleAsync(ShipOrderCommand command, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(command);
        // The licence check comes before any database access, so an unlicensed call writes no
        // rows.
        licenseService.EnsureWmsExtendedApiLicensed();

        var result = new ShipOrderResult();
        // The lambda adds exactly one delivery note, so the result holds one entry for each
        // command.
        connection.ExecuteTransaction(() => result.DeliveryNotes.Add(CreateDeliveryNote(command)));
        // The work above is synchronous, and its result is wrapped in a completed task.
        return Task.FromResult(result);
    }

    private ShipOrderDeliveryNote CreateDeliveryNote(ShipOrderCommand command)
    {
        var kAuftrag = command.OrderId.GetIdentifier();
        // ExecuteScalar yields null when no order row matches, and that null becomes the
        // exception.
        var orderNumber = connection.ExecuteScalar<string>(
            "SELECT cAuftragsNr FROM dbo.tAuftrag WHERE kAuftrag = @kAuftrag", new { kAuftrag })
            ?? throw new InvalidOperationException($"The order {kAuftrag} does not exist.");

        // The delivery notes of an order are numbered on: the first of order "AU-1" is "AU-1-001".
        var deliveryNoteCount = connection.ExecuteScalar<int>(
            "SELECT COUNT(*) FROM dbo.tLieferschein WHERE kAuftrag = @kAuftrag", new { kAuftrag });
        // The count is formatted with at least three digits. With two notes already stored for
        // order "B-7", the new number is "B-7-003". The 1000th note becomes "B-7-1000", because
        // the format pads but does not cut.
        var deliveryNote = new ShipOrderDeliveryNote { Number = $"{orderNumber}-{deliveryNoteCount + 1:000}" };

        // OUTPUT INSERTED returns the generated key, which the packages need as their parent. An
        // absent Comment is stored as null, and an absent IsPartialDelivery as false.
        var kLieferschein = connection.ExecuteScalar<int>(
            """
            INSERT INTO dbo.tLieferschein (kAuftrag, kPickliste, kBenutzer, cLieferscheinNr, cHinweis, nTeillieferung, dErstellt)
            OUTPUT INSERTED.kLieferschein
            VALUES (@kAuftrag, @kPickliste, @kBenutzer, @cLieferscheinNr, @cHinweis, @nTeillieferung, SYSDATETIME())
            """,
            new
            {
                kAuftrag,
                kPickliste = command.PicklistId.GetIdentifier(),
                kBenutzer = command.UserId.GetIdentifier(),
                cLieferscheinNr = deliveryNote.Number,
                cHinweis = command.Comment.HasValue ? command.Comment.Value : null,
                nTeillieferung = command.IsPartialDelivery.HasValue && command.IsPartialDelivery.Value,
            });
        deliveryNote.Id = new LieferscheinKey(kLieferschein);

        foreach (var package in command.Packages)
        {
            // Every package row references this note's key, and packages appear in the result in
            // command order.
            deliveryNote.Packages.Add(CreatePackage(command, kLieferschein, package));
        }

        return deliveryNote;
    }

    private ShipOrderShippedPackage CreatePackage(ShipOrderCommand command, int kLieferschein, ShipOrderPackage package)
    {
        var kVersandArt = package.ShippingMethodId.GetIdentifier();
        // The value is read as bool?, so an unknown shipping method yields null and throws before
        // any shipment row is written.
        var trackingIdRequired = connection.ExecuteScalar<bool?>(
            "SELECT nTrackingIdPflicht FROM dbo.tVersandArt WHERE kVersandArt = @kVersandArt", new { kVersandArt })
            ?? throw new InvalidOperationException($"The shipping method {kVersandArt} does not exist.");
        // A whitespace-only tracking id counts as none: "  " is stored as null, and a shipping
        // method that requires tracking treats it as missing.
        var trackingId = package.TrackingId.HasValue && !string.IsNullOrWhiteSpace(package.TrackingId.Value) ? package.TrackingId.Value : null;

        // Shipped only with a delivery date, and with a tracking id where the shipping method requires one.
        var isShipped = package.DeliveryDate.HasValue && (!trackingIdRequired || trackingId is not null);
        // Without dimensions, the ?. operators send null for length, width and height.
        var dimensions = package.Dimensions.HasValue ? package.Dimensions.Value : null;

        // For example, a package with a delivery date whose shipping method requires tracking but
        // has no tracking id gets IsShipped false and a null dVersendet. The delivery date is
        // converted to UTC before it is stored.
        var kVersand = connection.ExecuteScalar<int>(
            """
            INSERT INTO dbo.tVersand (kLieferschein, kVersandArt, kBenutzer, fGewicht, fLaenge, fBreite, fHoehe, cSSCC, cIdentCode, dVersendet)
            OUTPUT INSERTED.kVersand
            VALUES (@kLieferschein, @kVersandArt, @kBenutzer, @fGewicht, @fLaenge, @fBreite, @fHoehe, @cSSCC, @cIdentCode, @dVersendet)
            """,
            new
            {
                kLieferschein,
                kVersandArt,
                kBenutzer = command.UserId.GetIdentifier(),
                fGewicht = package.Weight,
                fLaenge = dimensions?.Length,
                fBreite = dimensions?.Width,
                fHoehe = dimensions?.Height,
                cSSCC = package.Sscc.HasValue ? package.Sscc.Value : null,
                cIdentCode = trackingId,
                dVersendet = isShipped ? package.DeliveryDate.Value.UtcDateTime : (DateTime?)null,
            });

        foreach (var position in package.Positions)
        {
            // Positions reference both the delivery note and this package, so each item line
            // belongs to exactly one package.
            CreatePosition(kLieferschein, kVersand, position);
        }

        // Packaging materials are optional; without them no stock is taken for this package.
        if (package.PackagingMaterials.HasValue)
        {
            foreach (var material in package.PackagingMaterials.Value)
            {
                TakePackagingMaterial(command, kVersand, package, material);
            }
        }

        // The package id for shipping labels needs the shipping-preparation licence, which this host has not.
        return new ShipOrderShippedPackage
        {
            Id = new VersandKey(kVersand),
            PackageId = null,
            TrackingId = trackingId,
            IsShipped = isShipped,
        };
    }

    private void CreatePosition(int kLieferschein, int kVersand, ShipOrderPackagePosition position)
    {
        // A missing picklist position is passed as SQL NULL.
        var kPicklistePos = position.PicklistPositionId.HasValue ? position.PicklistPositionId.Value.GetIdentifier() : (int?)null;
        // A given item id wins. Otherwise the item is read from the picklist position. With
        // neither, the lookup compares against NULL, matches no row and throws.
        var kArtikel = position.ItemId.HasValue
            ? position.ItemId.Value.GetIdentifier()
            : connection.ExecuteScalar<int?>("SELECT kArtikel FROM dbo.tPicklistePos WHERE kPicklistePos = @kPicklistePos", new { kPicklistePos })
              ?? throw new InvalidOperationException("A position needs an item or an existing picklist position.");

        // The generated position key links the serial and batch lines below.
        var kLieferscheinPos = connection.ExecuteScalar<int>(
            """
            INSERT INTO dbo.tLieferscheinPos (kLieferschein, kVersand, kArtikel, kPicklistePos, fAnzahl)
            OUTPUT INSERTED.kLieferscheinPos
            VALUES (@kLieferschein, @kVersand, @kArtikel, @kPicklistePos, @fAnzahl)
            """,
            new { kLieferschein, kVersand, kArtikel, kPicklistePos, fAnzahl = position.Quantity });

        // A position without data gets no info rows.
        if (!position.Data.HasValue)
        {
            return;
        }

        foreach (var data in position.Data.Value)
        {
            // One info row is written per data entry. The best-before date keeps only its date
            // part.
            connection.ExecuteNonQuery(
                """
                INSERT INTO dbo.tLieferscheinPosInfo (kLieferscheinPos, cSeriennr, cChargenNr, dMHD, fAnzahl)
                VALUES (@kLieferscheinPos, @cSeriennr, @cChargenNr, @dMHD, @fAnzahl)
                """,
                new
                {
                    kLieferscheinPos,
                    cSeriennr = data.SerialNumber.HasValue ? data.SerialNumber.Value : null,
                    cChargenNr = data.BatchNumber.HasValue ? data.BatchNumber.Value : null,
                    dMHD = data.BestBeforeDate.HasValue ? data.BestBeforeDate.Value.Date : (DateTime?)null,
                    fAnzahl = data.Quantity,
                });
        }
    }

    private void TakePackagingMaterial(ShipOrderCommand command, int kVersand, ShipOrderPackage package, ShipOrderPackagingMaterial material)
    {
        var kArtikel = material.ItemId.GetIdentifier();
        // A material without a quantity takes one unit.
        var fAnzahl = material.Quantity.HasValue ? material.Quantity.Value : 1m;

        // Without a given bin location the oldest goods receipt in stock of the warehouse is used (FIFO).
        var kWarenLagerEingang = connection.ExecuteScalar<int?>(
            """
            SELECT TOP 1 e.kWarenLagerEingang
            FROM dbo.tWarenLagerEingang e
            JOIN dbo.tWarenLagerPlatz p ON p.kWarenLagerPlatz = e.kWarenLagerPlatz
            WHERE e.kArtikel = @kArtikel AND p.kWarenLager = @kWarenLager AND e.fAnzahlAktuell > 0
              AND (@kWarenLagerPlatz IS NULL OR e.kWarenLagerPlatz = @kWarenLagerPlatz)
            ORDER BY e.dErstellt, e.kWarenLagerEingang
            """,
            new
            {
                kArtikel,
                kWarenLager = command.WarehouseId.GetIdentifier(),
                kWarenLagerPlatz = package.PackagingMaterialBinLocationId.HasValue
                    ? package.PackagingMaterialBinLocationId.Value.GetIdentifier()
                    : (int?)null,
            })
            ?? throw new InvalidOperationException($"The packaging material {kArtikel} is not in stock.");

        // The receipt chosen above is the oldest by creation time, with the lower key breaking
        // ties. The INSERT copies that receipt's bin location. The UPDATE then lowers its current
        // quantity by the same amount: a receipt holding 5 with 2 taken keeps 3.
        connection.ExecuteNonQuery(
            """
            INSERT INTO dbo.tVersandPackmittel (kVersand, kArtikel, kWarenLagerPlatz, fAnzahl)
            SELECT @kVersand, @kArtikel, kWarenLagerPlatz, @fAnzahl FROM dbo.tWarenLagerEingang WHERE kWarenLagerEingang = @kWarenLagerEingang;
            UPDATE dbo.tWarenLagerEingang SET fAnzahlAktuell = fAnzahlAktuell - @fAnzahl WHERE kWarenLagerEingang = @kWarenLagerEingang;
            """,
            new { kVersand, kArtikel, fAnzahl, kWarenLagerEingang });
    }
}

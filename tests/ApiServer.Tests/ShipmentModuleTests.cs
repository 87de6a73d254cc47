using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.Api.Abstraction.Context;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Localization;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.WawiApi.Core.Contracts.ApplicationServices;
using CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;
using CYLATRO.WMS.Shipment.PublicApi;
using CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;
using HotChocolate;
using Mapster;
using MapsterMapper;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using GraphQlInputs = CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

namespace ApiServer.Tests;

/// <summary>
/// The shipment module's maps, feature list and scopes, and the packing rules of the ship-order handler.
/// </summary>
[TestFixture]
public class ShipmentModuleTests
{
    private static readonly VersandartKey ShippingMethod = new(4);

    [Test]
    public void GraphQlInput_MapsToTheCommand_GivenOptionalsOnly()
    {
        var input = new GraphQlInputs.ShipOrderCommandRequestInput
        {
            OrderId = new VerkaufAuftragKey(7),
            Comment = "fragile",
            Packages =
            [
                new GraphQlInputs.PackageInput
                {
                    ShippingMethodId = ShippingMethod,
                    DeliveryDate = new DateTimeOffset(2026, 12, 1, 0, 0, 0, TimeSpan.Zero),
                    Positions = [new GraphQlInputs.PackagePositionInput { ItemId = new ArtikelKey(9), Quantity = 2 }],
                    PackagingMaterials = new List<GraphQlInputs.PackagingMaterialInput> { new() { ItemId = new ArtikelKey(3) } },
                },
            ],
        };

        var command = Mapper().Map<ShipOrderCommand>(input);

        var package = command.Packages.Single();
        Assert.That(command.OrderId, Is.SameAs(input.OrderId));
        Assert.That(command.Comment.Value, Is.EqualTo("fragile"));
        Assert.That(command.IsPartialDelivery.HasValue, Is.False);
        Assert.That(package.ShippingMethodId, Is.SameAs(ShippingMethod));
        Assert.That(package.DeliveryDate.Value.Day, Is.EqualTo(1));
        Assert.That(package.TrackingId.HasValue, Is.False);
        Assert.That(package.Positions.Single().ItemId.Value.GetIdentifier(), Is.EqualTo(9));
        Assert.That(package.Positions.Single().PicklistPositionId.HasValue, Is.False);
        Assert.That(package.PackagingMaterials.Value.Single().ItemId.GetIdentifier(), Is.EqualTo(3));
        Assert.That(package.PackagingMaterials.Value.Single().Quantity.HasValue, Is.False);
    }

    [Test]
    public void RestRequestAndResult_MapThroughTheCommand()
    {
        var request = new ShipOrderCommandRequest
        {
            OrderId = new VerkaufAuftragKey(7),
            IsPartialDelivery = true,
            Packages = [new PackageInput { ShippingMethodId = ShippingMethod, Sscc = "340123450000000018", Positions = [] }],
        };
        var result = new ShipOrderResult
        {
            DeliveryNotes = [new ShipOrderDeliveryNote { Id = new LieferscheinKey(11), Number = "AU-7-001", Packages = [new ShipOrderShippedPackage { Id = new VersandKey(21), IsShipped = true }] }],
        };

        var command = Mapper().Map<ShipOrderCommand>(request);
        var response = Mapper().Map<ShipOrderResponse>(result);

        Assert.That(command.IsPartialDelivery.Value, Is.True);
        Assert.That(command.Comment.HasValue, Is.False);
        Assert.That(command.Packages.Single().Sscc.Value, Is.EqualTo("340123450000000018"));
        Assert.That(response.DeliveryNotes.Single().Number, Is.EqualTo("AU-7-001"));
        Assert.That(response.DeliveryNotes.Single().Packages.Single().Id.GetIdentifier(), Is.EqualTo(21));
    }

    [Test]
    public void ShipOrderFeature_IsUsableOnlyWithAHandler()
    {
        var withHandler = new ApiModule();
        var services = new ServiceCollection();
        services.AddScoped(_ => Substitute.For<ICommandHandler<ShipOrderCommand, ShipOrderResult>>());
        withHandler.ConfigureServices(services);
        var withoutHandler = new ApiModule();
        withoutHandler.ConfigureServices(new ServiceCollection());
        var context = Substitute.For<IRequestContext>();

        Assert.That(withHandler.GetFeatures(context).Single().IsUsable, Is.True);
        Assert.That(withoutHandler.GetFeatures(context).Single().IsUsable, Is.False);
    }

    [Test]
    public void Startup_RegistersTheScopesWithTheirDescriptions()
    {
        var registrar = Substitute.For<IScopeRegistrar>();
        var resolver = Substitute.For<IInstanceResolver>();
        resolver.TryGetInstance(out Arg.Any<IScopeRegistrar>()).Returns(call =>
        {
            call[0] = registrar;
            return true;
        });

        new ShipmentApiPublicApiModule().Startup(resolver);

        registrar.Received().RegisterScope("inventory.read", "2", Arg.Is<LocalizedString>(s => s.ToString() == "Scope_inventory_read_Description"));
        registrar.Received().RegisterScope("inventory.write", "2", Arg.Is<LocalizedString>(s => s.ToString() == "Scope_inventory_write_Description"));
        registrar.Received().RegisterScope("system.all", "2", Arg.Is<LocalizedString>(s => s.ToString() == "Scope_system_all_Description"));
    }

    [Test]
    public async Task ShipOrder_ShipsAPackageOnlyWithDeliveryDateAndRequiredTrackingId()
    {
        var connection = Substitute.For<IDatabaseConnection>();
        connection.When(c => c.ExecuteTransaction(Arg.Any<Action>())).Do(call => call.Arg<Action>()());
        Scalar(connection, "FROM dbo.tAuftrag", "AU-7");
        Scalar(connection, "SELECT COUNT(*) FROM dbo.tLieferschein", 1);
        Scalar(connection, "INSERT INTO dbo.tLieferschein ", 11);
        Scalar<bool?>(connection, "FROM dbo.tVersandArt", true);
        Scalar(connection, "INSERT INTO dbo.tVersand ", 21, 22, 23);
        var handler = (ICommandHandler<ShipOrderCommand, ShipOrderResult>)Activator.CreateInstance(
            typeof(ShipOrderCommand).Assembly.GetType("CYLATRO.WMS.Shipment.Application.Packing.Commands.ShipOrderCommandHandler")!,
            connection)!;
        var delivered = new DateTimeOffset(2026, 12, 1, 0, 0, 0, TimeSpan.Zero);

        var result = await handler.HandleAsync(new ShipOrderCommand
        {
            OrderId = new VerkaufAuftragKey(7),
            PicklistId = new PicklisteKey(5),
            WarehouseId = new WarenlagerKey(1),
            UserId = new BenutzerKey(2),
            Packages =
            [
                new ShipOrderPackage { ShippingMethodId = ShippingMethod, DeliveryDate = delivered, TrackingId = "JJD1" },
                new ShipOrderPackage { ShippingMethodId = ShippingMethod, DeliveryDate = delivered, TrackingId = " " },
                new ShipOrderPackage { ShippingMethodId = ShippingMethod, TrackingId = "JJD3" },
            ],
        }, CancellationToken.None);

        var deliveryNote = result.DeliveryNotes.Single();
        Assert.That(deliveryNote.Number, Is.EqualTo("AU-7-002"));
        Assert.That(deliveryNote.Id.GetIdentifier(), Is.EqualTo(11));
        Assert.That(deliveryNote.Packages.Select(p => (p.Id.GetIdentifier(), p.IsShipped, p.TrackingId)),
            Is.EqualTo(new[] { (21, true, "JJD1"), (22, false, null), (23, false, "JJD3") }));
    }

    private static IMapper Mapper()
    {
        var config = new TypeAdapterConfig();
        new ApiModule().RegisterMapperConfiguration(config);
        return new Mapper(config);
    }

    private static void Scalar<T>(IDatabaseConnection connection, string sql, T value, params T[] next)
        => connection.ExecuteScalar<T>(Arg.Is<string>(s => s.Contains(sql)), Arg.Any<object>(), Arg.Any<int?>()).Returns(value, next);
}

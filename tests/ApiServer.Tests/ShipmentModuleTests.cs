/*
 * Checks the shipment public API module without a host. Mapster maps GraphQL and REST requests to
 * ShipOrderCommand and ShipOrderResult to ShipOrderResponse. The module's single feature is usable
 * or not depending on whether a command handler was registered. Startup registers three scopes
 * through an IScopeRegistrar it gets from the resolver. Mapper() builds a new TypeAdapterConfig on
 * each call and lets ApiModule register its maps there, so no test depends on Mapster's global
 * configuration.
 */
using CYLATRO.Data.Contracts.Keys;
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
/// The shipment module's maps, feature list and scopes.
/// </summary>
[TestFixture]
public class ShipmentModuleTests
{
    /// <summary>
    /// One shared key instance, so Is.SameAs can prove the map hands the same key object through
    /// instead of building a new one.
    /// </summary>
    private static readonly VersandartKey ShippingMethod = new(4);

    [Test]
    public void GraphQlInput_MapsToTheCommand_GivenOptionalsOnly()
    {
        // Only the optional parts are given a value here; IsPartialDelivery, TrackingId,
        // PicklistPositionId and the packaging quantity stay unset to show how missing input
        // arrives on the command.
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
        // The order key reference is passed through unchanged.
        Assert.That(command.OrderId, Is.SameAs(input.OrderId));
        Assert.That(command.Comment.Value, Is.EqualTo("fragile"));
        // A field absent from the input becomes an empty optional value, not a default such as
        // false.
        Assert.That(command.IsPartialDelivery.HasValue, Is.False);
        Assert.That(package.ShippingMethodId, Is.SameAs(ShippingMethod));
        Assert.That(package.DeliveryDate.Value.Day, Is.EqualTo(1));
        Assert.That(package.TrackingId.HasValue, Is.False);
        // On the command a position's ItemId is optional and read through Value, while a packaging
        // material's ItemId is read directly.
        Assert.That(package.Positions.Single().ItemId.Value.GetIdentifier(), Is.EqualTo(9));
        Assert.That(package.Positions.Single().PicklistPositionId.HasValue, Is.False);
        // PackagingMaterials is itself optional and wraps the list.
        Assert.That(package.PackagingMaterials.Value.Single().ItemId.GetIdentifier(), Is.EqualTo(3));
        Assert.That(package.PackagingMaterials.Value.Single().Quantity.HasValue, Is.False);
    }

    [Test]
    public void RestRequestAndResult_MapThroughTheCommand()
    {
        // The REST request sets IsPartialDelivery and an Sscc but no Comment, the reverse of the
        // GraphQL test, and an empty Positions list.
        var request = new ShipOrderCommandRequest
        {
            OrderId = new VerkaufAuftragKey(7),
            IsPartialDelivery = true,
            Packages = [new PackageInput { ShippingMethodId = ShippingMethod, Sscc = "340123450000000018", Positions = [] }],
        };
        // One delivery note with one package, mapped the other way, from result to response.
        var result = new ShipOrderResult
        {
            DeliveryNotes = [new ShipOrderDeliveryNote { Id = new LieferscheinKey(11), Number = "AU-7-001", Packages = [new ShipOrderShippedPackage { Id = new VersandKey(21), IsShipped = true }] }],
        };

        var command = Mapper().Map<ShipOrderCommand>(request);
        var response = Mapper().Map<ShipOrderResponse>(result);

        // A given flag arrives as a value, while the Comment left out of the request has none.
        Assert.That(command.IsPartialDelivery.Value, Is.True);
        Assert.That(command.Comment.HasValue, Is.False);
        Assert.That(command.Packages.Single().Sscc.Value, Is.EqualTo("340123450000000018"));
        Assert.That(response.DeliveryNotes.Single().Number, Is.EqualTo("AU-7-001"));
        Assert.That(response.DeliveryNotes.Single().Packages.Single().Id.GetIdentifier(), Is.EqualTo(21));
    }

    [Test]
    public void ShipOrderFeature_IsUsableOnlyWithAHandler()
    {
        // Two modules: one configured with a substitute ICommandHandler registered, one with an
        // empty collection; ConfigureServices runs before GetFeatures is asked.
        var withHandler = new ApiModule();
        var services = new ServiceCollection();
        services.AddScoped(_ => Substitute.For<ICommandHandler<ShipOrderCommand, ShipOrderResult>>());
        withHandler.ConfigureServices(services);
        var withoutHandler = new ApiModule();
        withoutHandler.ConfigureServices(new ServiceCollection());
        // The request context has nothing set up, so the two different answers come from the
        // registrations.
        var context = Substitute.For<IRequestContext>();

        Assert.That(withHandler.GetFeatures(context).Single().IsUsable, Is.True);
        Assert.That(withoutHandler.GetFeatures(context).Single().IsUsable, Is.False);
    }

    [Test]
    public void Startup_RegistersTheScopesWithTheirDescriptions()
    {
        var registrar = Substitute.For<IScopeRegistrar>();
        var resolver = Substitute.For<IInstanceResolver>();
        // NSubstitute sets an out argument by writing to call[0]; returning true reports that a
        // registrar was found.
        resolver.TryGetInstance(out Arg.Any<IScopeRegistrar>()).Returns(call =>
        {
            call[0] = registrar;
            return true;
        });

        // Startup gets the registrar only through the resolver, so it is the substitute set up
        // above that receives the calls.
        new ShipmentApiPublicApiModule().Startup(resolver);

        // Each scope is registered for version "2" with a LocalizedString whose ToString must give
        // the English description.
        registrar.Received().RegisterScope("inventory.read", "2", Arg.Is<LocalizedString>(s => s.ToString() == "Inventory read scope"));
        registrar.Received().RegisterScope("inventory.write", "2", Arg.Is<LocalizedString>(s => s.ToString() == "Inventory write scope"));
        registrar.Received().RegisterScope("system.all", "2", Arg.Is<LocalizedString>(s => s.ToString() == "System-wide scope"));
    }

    /// <summary>
    /// Fresh configuration per call, filled only by the module's own map registration.
    /// </summary>
    private static IMapper Mapper()
    {
        var config = new TypeAdapterConfig();
        new ApiModule().RegisterMapperConfiguration(config);
        return new Mapper(config);
    }
}

/*
 * Tests the taxes public API module without a server. It covers the scopes registered at startup,
 * which features count as usable depending on the registered command handlers, and the Mapster
 * mappings from requests to commands and from core models to DTOs. MapperConfig builds a fresh
 * TypeAdapterConfig from ApiModule on each call, so the tests share no mapping state.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Abstraction.Context;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Localization;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;
using CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using Mapster;
using CYLATRO.WawiApi.Core.Contracts.ApplicationServices;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Taxes.PublicApi.Tests;

[TestFixture]
public class TaxesModuleTests
{
    [Test]
    public void Startup_RegistersTheScopesWithTheirDescriptions()
    {
        var registrar = Substitute.For<IScopeRegistrar>();
        var resolver = Substitute.For<IInstanceResolver>();
        // TryGetInstance returns the registrar through an out parameter; the callback sets call[0]
        // to the registrar substitute and returns true.
        resolver.TryGetInstance(out Arg.Any<IScopeRegistrar>()).Returns(call =>
        {
            call[0] = registrar;
            return true;
        });
        var scopes = new List<(string, string, string)>();
        // Each RegisterScope call is recorded as its name, its second argument and the text of its
        // LocalizedString.
        registrar.When(r => r.RegisterScope(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<LocalizedString>()))
                 .Do(call => scopes.Add(((string)call[0], (string)call[1], call[2].ToString()!)));

        new TaxesPublicApiModule().Startup(resolver);

        // Exactly these three scopes must be registered, in this order.
        Assert.That(scopes, Is.EqualTo(new[]
        {
            ("system.all", "2", "Full access to all resources"),
            ("taxes.read", "2", "Read access to taxes related data"),
            ("taxes.write", "2", "Write access to taxes related data"),
        }));
    }

    [Test]
    public void Features_AreUsableWhereTheirHandlerIsRegistered()
    {
        var module = new ApiModule();
        var services = new ServiceCollection();
        // Only the delete-class command gets a handler in the container.
        services.AddScoped(_ => Substitute.For<ICommandHandler<DeleteTaxClassCommand>>());
        module.ConfigureServices(services);

        // Features are keyed by their URI so that each one can be looked up.
        var features = module.GetFeatures(Substitute.For<IRequestContext>()).ToDictionary(f => f.Feature, f => f.IsUsable);

        // The feature with a registered handler is usable; the create-class and zone-query
        // features, which have none, are not.
        Assert.That(features["feature://wawi.api.cylatro-software.com/features/tax-classes/{id}/DeleteTaxClass"], Is.True);
        Assert.That(features["feature://wawi.api.cylatro-software.com/features/tax-classes/CreateTaxClass"], Is.False);
        Assert.That(features["feature://wawi.api.cylatro-software.com/features/tax-zones/QueryTaxZones"], Is.False);
    }

    [Test]
    public void Mapping_FillsTheDefaultsOfOmittedCreateFields()
    {
        var config = MapperConfig();

        // The requests leave out TaxType, IsStandard and IsAutomatic; mapping must fill in None
        // and false.
        var taxClass = new CreateTaxClassCommandRequest { Name = "Ermäßigt" }.Adapt<CreateTaxClassCommand>(config);
        var taxCode = new CreateTaxCodeCommandRequest { Name = "USt", GeneralLedgerAccount = "1776" }.Adapt<CreateTaxCodeCommand>(config);

        Assert.That((taxClass.Name, taxClass.TaxType, taxClass.IsStandard), Is.EqualTo(("Ermäßigt", Types.TaxDomain.TaxType.None, false)));
        Assert.That(taxCode.IsAutomatic, Is.False);
    }

    [Test]
    public void Mapping_ProjectsZonesWithTheRateCodesAsAssignments()
    {
        var rate = new TaxRate { Id = new SteuersatzKey(5), TaxZoneId = new SteuerzoneKey(1), TaxClassId = new SteuerklasseKey(2), VatRate = 19m };
        // The rate code must come out as an assignment in the DTO, with LineItemType mapped onto
        // TaxLineItemType.
        rate.TaxRateCodes.Add(new TaxRateCode
        {
            TaxRateId = rate.Id, ProductGroupId = new WarengruppeKey(0), ShippingMethodId = new VersandartKey(3), LineItemType = LineItemType.Custom,
        });
        var zone = new Steuern.Core.TaxDomain.Models.TaxZone { Id = new SteuerzoneKey(1), CompanyId = new FirmaKey(1), Name = "Inland", DepartureCountryIso = "DE" };
        zone.TaxRates.Add(rate);

        // Projecting through IQueryable uses the mapper's expression form, so the mapping must be
        // expressible as a query projection.
        var dto = new ITaxZone[] { zone }.AsQueryable().ProjectToType<DataTransferObjects.V2.TaxDomain.TaxZone>(MapperConfig()).Single();

        var assignment = dto.TaxRates.Single().TaxRateAssignments.Single();
        Assert.That(dto.TaxRates.Single().VatRate, Is.EqualTo(19m));
        Assert.That(assignment.LineItemType, Is.EqualTo(TaxLineItemType.Custom));
        Assert.That(assignment.ShippingMethodId, Is.EqualTo(new VersandartKey(3)));
    }

    private static TypeAdapterConfig MapperConfig()
    {
        var config = new TypeAdapterConfig();
        new ApiModule().RegisterMapperConfiguration(config);
        return config;
    }
}

using CYLATRO.Framework.Api.Abstraction.Context;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Localization;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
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
        resolver.TryGetInstance(out Arg.Any<IScopeRegistrar>()).Returns(call =>
        {
            call[0] = registrar;
            return true;
        });
        var scopes = new List<(string, string, string)>();
        registrar.When(r => r.RegisterScope(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<LocalizedString>()))
                 .Do(call => scopes.Add(((string)call[0], (string)call[1], call[2].ToString()!)));

        new TaxesPublicApiModule().Startup(resolver);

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
        services.AddScoped(_ => Substitute.For<ICommandHandler<DeleteTaxClassCommand>>());
        module.ConfigureServices(services);

        var features = module.GetFeatures(Substitute.For<IRequestContext>()).ToDictionary(f => f.Feature, f => f.IsUsable);

        Assert.That(features["feature://wawi.api.cylatro-software.com/features/tax-classes/{id}/DeleteTaxClass"], Is.True);
        Assert.That(features["feature://wawi.api.cylatro-software.com/features/tax-classes/CreateTaxClass"], Is.False);
        Assert.That(features["feature://wawi.api.cylatro-software.com/features/tax-zones/QueryTaxZones"], Is.False);
    }
}

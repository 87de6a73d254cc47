using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;
using CYLATRO.Wawi.Steuern.Core.TaxDomain;
using Dapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace CYLATRO.Wawi.Steuern.Core;

public static class SteuernCoreServiceCollectionExtensions
{
    /// <summary>
    /// Registers the handlers of the tax commands and queries, and the database connection they run on: one per
    /// scope, from <see cref="DbConnectionManager.Current"/>.
    /// </summary>
    public static IServiceCollection AddSteuernCore(this IServiceCollection services)
    {
        SqlMapper.AddTypeHandler(new KeyTypeHandler<FirmaKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<SteuerklasseKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<SteuerschluesselKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<SteuersatzKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<SteuerzoneKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<WarengruppeKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<VersandartKey>());

        services.TryAddScoped<IDatabaseConnection>(_ => DbConnectionManager.Current.GetDatabaseConnection());

        services.AddScoped<ICommandHandler<CreateTaxClassCommand, SteuerklasseKey>, TaxClassCommandHandler>();
        services.AddScoped<ICommandHandler<UpdateTaxClassCommand>, TaxClassCommandHandler>();
        services.AddScoped<ICommandHandler<DeleteTaxClassCommand>, TaxClassCommandHandler>();
        services.AddScoped<ICommandHandler<CreateTaxCodeCommand, SteuerschluesselKey>, TaxCodeCommandHandler>();
        services.AddScoped<ICommandHandler<UpdateTaxCodeCommand>, TaxCodeCommandHandler>();
        services.AddScoped<ICommandHandler<DeleteTaxCodeCommand>, TaxCodeCommandHandler>();
        services.AddScoped<ICommandHandler<SaveTaxConfigurationCommand>, SaveTaxConfigurationCommandHandler>();
        services.AddScoped<IQueryHandler<QueryTaxClassesQuery, IQueryable<ITaxClass>>, TaxDomainQueryHandler>();
        services.AddScoped<IQueryHandler<QueryTaxCodesQuery, IQueryable<ITaxCode>>, TaxDomainQueryHandler>();
        services.AddScoped<IQueryHandler<QueryTaxZonesQuery, IQueryable<ITaxZone>>, TaxDomainQueryHandler>();
        services.AddScoped<IQueryHandler<ListTaxClassesWithTaxRatesQuery, List<ITaxClassWithTaxRate>>, TaxDomainQueryHandler>();
        return services;
    }
}

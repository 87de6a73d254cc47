using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace CYLATRO.Framework.CQRS
{
    public static class CqrsServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the mediators; the handlers are registered by the modules that hold them.
        /// </summary>
        public static IServiceCollection AddCQRS(this IServiceCollection services)
        {
            services.TryAddScoped<ICommandsMediator, CommandsMediator>();
            services.TryAddScoped<IQueriesMediator, QueriesMediator>();
            return services;
        }
    }
}

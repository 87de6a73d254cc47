using System;

namespace CYLATRO.Infrastructure.Ioc
{
    public static class InstanceResolverExtensions
    {
        /// <summary>
        /// The registered instance of <paramref name="type"/>, for callers that name the type at run time (the eBay sync's
        /// negotiation calls); throws when none is registered.
        /// </summary>
        public static object GetInstance(this IInstanceResolver resolver, Type type)
        {
            if (resolver is IDependencyResolver dependencyResolver)
            {
                return dependencyResolver.GetInstance(type);
            }

            return typeof(IInstanceResolver).GetMethod(nameof(IInstanceResolver.GetInstance)).MakeGenericMethod(type).Invoke(resolver, null);
        }
    }
}

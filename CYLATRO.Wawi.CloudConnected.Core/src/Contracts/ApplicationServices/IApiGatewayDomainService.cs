using System.Linq.Expressions;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices;

/// <summary>
/// Points calls at the API gateway of the configured cloud environment.
/// </summary>
public interface IApiGatewayDomainService
{
    Uri ResolveUrl(Uri url);

    Uri ResolveUrl(Uri url, Func<string, string> hostTransformer);

    void ResolveUrl<T>(T target, Expression<Func<T, Uri>> urlPropertySelector) where T : class;

    void ResolveUrl<T>(T target, Expression<Func<T, string>> urlPropertySelector) where T : class;

    CloudEnvironment GetEnvironmentFromUrl(Uri url);
}

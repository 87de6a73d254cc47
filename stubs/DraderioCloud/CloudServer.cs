// Stand-in for the Draderio fulfillment cloud API: a local HTTP server that answers the routes 008's SharedClient calls, keeping users, API tokens and write locks in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace DraderioCloud
{
    /// <summary>
    /// DraderioCloud.dll BASEADDRESS (e.g. http://127.0.0.1:5890). Every request needs a bearer token: an API token
    /// issued here acts for its user and application; a revoked one is refused; any other token signs in a user of its
    /// own (role Merchant). A user's write lock is held by one application at a time. Every answer carries X-Request-Id;
    /// errors carry message, requestId and errorCode as the client reads them.
    /// </summary>
    public static class CloudServer
    {
        private const string TokenPrefix = "dt_";

        private class CloudUser
        {
            public string UserId;
            public string[] Roles = { "Merchant" };
            public readonly List<ApiToken> Tokens = new List<ApiToken>();
            public string WriteLock;
        }

        private record ApiToken(DateTimeOffset CreatedAt, string TokenId, string Token, string Name, string ApplicationId, string ClientId, List<string> Scopes);

        private record CreateApiTokenRequest(string Name, string ApplicationId, List<string> Scopes);

        private record Caller(CloudUser User, string ApplicationId);

        private static readonly object SyncRoot = new object();
        private static readonly Dictionary<string, CloudUser> SignIns = new Dictionary<string, CloudUser>();
        private static readonly HashSet<string> Revoked = new HashSet<string>();

        private static readonly object[] CarrierCodes =
        {
            new { name = "DHL", code = "DHL" }, new { name = "DPD", code = "DPD" }, new { name = "GLS", code = "GLS" },
            new { name = "Hermes", code = "HERMES" }, new { name = "UPS", code = "UPS" }
        };

        private static readonly object[] CancelReasons =
        {
            new { name = "Cancelled by the customer", code = "CustomerCancelled" },
            new { name = "Out of stock", code = "OutOfStock" },
            new { name = "Address not deliverable", code = "AddressNotDeliverable" }
        };

        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Logging.SetMinimumLevel(LogLevel.Warning).AddFilter("Microsoft.Hosting.Lifetime", LogLevel.Information);
            var app = builder.Build();
            app.Use(async (context, next) =>
            {
                context.Response.Headers["X-Request-Id"] = context.TraceIdentifier = Guid.NewGuid().ToString();
                var caller = Authenticate(context.Request.Headers.Authorization.ToString());
                if (caller == null)
                {
                    await Error(context, 401, "Unauthorized", "A valid bearer token is needed").ExecuteAsync(context);
                    return;
                }

                // The scopes of an API token are stored but never checked: every route answers any
                // caller that gets past this point, whatever scopes its token lists.
                context.Items[nameof(Caller)] = caller;
                await next(context);
            });

            app.MapGet("/api/v1/access/locks", (HttpContext c) => Locked(c, u => Results.Ok(u.WriteLock == null ? new object[0] : new object[] { new { applicationId = u.WriteLock } })));
            app.MapPost("/api/v1/access/app/writeLock", (HttpContext c) => Locked(c, u =>
            {
                if (u.WriteLock != null)
                {
                    return Error(c, 403, "Access_AccessAlreadyLocked", "The user is already locked by application " + u.WriteLock);
                }

                u.WriteLock = Of(c).ApplicationId;
                return Results.Json(new { applicationId = u.WriteLock }, statusCode: 201);
            }));
            app.MapDelete("/api/v1/access/app/writeLock", (HttpContext c) => Locked(c, u =>
            {
                if (u.WriteLock == Of(c).ApplicationId)
                {
                    u.WriteLock = null;
                }

                return Results.NoContent();
            }));

            app.MapPost("/api/v1/access/tokens", (HttpContext c, CreateApiTokenRequest request) => Locked(c, u =>
            {
                if (string.IsNullOrWhiteSpace(request.Name))
                {
                    return Error(c, 400, "ValidationError", "The request is invalid", "name must not be empty");
                }

                if (request.Scopes == null || request.Scopes.Count == 0)
                {
                    return Error(c, 400, "Access_NoScopesGiven", "No scopes were given");
                }

                if (request.Scopes.Any(string.IsNullOrWhiteSpace))
                {
                    return Error(c, 400, "Access_InvalidScopeGiven", "A scope must not be empty");
                }

                if (u.Tokens.Any(t => t.Name == request.Name))
                {
                    return Error(c, 400, "Access_ApiTokenAlreadyExist", "An API-Token named " + request.Name + " already exists");
                }

                var token = new ApiToken(DateTimeOffset.UtcNow, Guid.NewGuid().ToString("N"), TokenPrefix + Guid.NewGuid().ToString("N"), request.Name, request.ApplicationId, u.UserId, request.Scopes);
                u.Tokens.Add(token);
                return Results.Json(token, statusCode: 201);
            }));
            app.MapGet("/api/v1/access/tokens", (HttpContext c) => Locked(c, u => Results.Ok(u.Tokens)));
            app.MapGet("/api/v1/access/tokens/{tokenId}", (HttpContext c, string tokenId) => Locked(c, u =>
                u.Tokens.FirstOrDefault(t => t.TokenId == tokenId) is ApiToken token ? Results.Ok(token) : NoSuchToken(c)));
            app.MapDelete("/api/v1/access/tokens/{tokenId}", (HttpContext c, string tokenId) => Locked(c, u =>
            {
                var token = u.Tokens.FirstOrDefault(t => t.TokenId == tokenId);
                if (token == null)
                {
                    return NoSuchToken(c);
                }

                u.Tokens.Remove(token);
                Revoked.Add(token.Token);
                return Results.NoContent();
            }));

            app.MapGet("/api/v1/carrierCodes", () => Results.Ok(CarrierCodes));
            app.MapGet("/api/v1/cancelReasons", () => Results.Ok(CancelReasons));
            // The address is always null and the roles are whatever the user was created with,
            // Merchant, rather than data of a real account.
            app.MapGet("/api/v1/users/current", (HttpContext c) => Locked(c, u => Results.Ok(new { userId = u.UserId, address = (object)null, roles = u.Roles })));

            app.Run(args[0]);
        }

        /// <summary>The caller's user and application, or null where the token is missing or revoked.</summary>
        private static Caller Authenticate(string authorization)
        {
            var token = authorization.StartsWith("Bearer ") ? authorization.Substring(7).Trim() : "";
            lock (SyncRoot)
            {
                if (token.Length == 0 || Revoked.Contains(token))
                {
                    return null;
                }

                foreach (var user in SignIns.Values)
                {
                    var apiToken = user.Tokens.FirstOrDefault(t => t.Token == token);
                    if (apiToken != null)
                    {
                        return new Caller(user, apiToken.ApplicationId);
                    }
                }

                if (token.StartsWith(TokenPrefix))
                {
                    return null;
                }

                if (!SignIns.TryGetValue(token, out var signedIn))
                {
                    SignIns[token] = signedIn = new CloudUser { UserId = "user-" + (SignIns.Count + 1) };
                }

                return new Caller(signedIn, null);
            }
        }

        private static Caller Of(HttpContext context) => (Caller)context.Items[nameof(Caller)];

        private static IResult Locked(HttpContext context, Func<CloudUser, IResult> answer)
        {
            lock (SyncRoot)
            {
                return answer(Of(context).User);
            }
        }

        private static IResult NoSuchToken(HttpContext context) => Error(context, 404, "Access_ApiTokenDoesNotExist", "The API-Token does not exist");

        private static IResult Error(HttpContext context, int status, string code, string message, params string[] messages)
        {
            return Results.Json(new { message, requestId = context.TraceIdentifier, errorCode = new { code }, errorMessages = messages.Select(m => new { message = m }) }, statusCode: status);
        }
    }
}

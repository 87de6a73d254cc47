/*
 * Exercises the client's access, carrier code, cancel reason and user operations against a real
 * HttpClient whose handler plays the server. The handler records each request with its body text
 * and replays canned JSON bodies in order, with one status for all and a fixed request id header.
 * The tests can thus check routes, verbs, sent fields, the bearer token and how results and errors
 * are mapped. Error bodies with known codes must become their own exception types, and anything
 * else an SdkException.
 */
using System.Net;
using System.Text;
using Draderio.Core;
using Draderio.Core.Exceptions;
using Draderio.Shared.Access;
using Draderio.Shared.Enums;
using Draderio.Shared.Exceptions;
using NUnit.Framework;

namespace Draderio.Shared.Tests
{
    /// <summary>
    /// The operation groups of SharedClient against an HttpClient whose handler answers like the API.
    /// </summary>
    public class SharedClientTests
    {
        /// <summary>Answers the n-th request with the n-th body (the last one after that).</summary>
        private sealed class ApiHandler(HttpStatusCode status, params string[] bodies) : HttpMessageHandler
        {
            /// <summary>
            /// Each request is stored with its content read as text, or null when it had none.
            /// </summary>
            public readonly List<(HttpRequestMessage Request, string Body)> Requests = new();

            public IEnumerable<string> Calls => Requests.Select(r => r.Request.Method + " " + r.Request.RequestUri.AbsolutePath);

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Requests.Add((request, request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken)));
                // Picks the body by request count: with 3 bodies the 5th request gets index min(5,
                // 3) - 1 = 2, the last body.
                var body = bodies[Math.Min(Requests.Count, bodies.Length) - 1];
                // Every answer is JSON with the handler's single status and refers back to its
                // request.
                var response = new HttpResponseMessage(status) { RequestMessage = request, Content = new StringContent(body, Encoding.UTF8, "application/json") };
                // The fixed id lets tests check that RequestId is read from this header.
                response.Headers.Add("X-Request-Id", "6f1c1c57-5d40-4c3c-9d0e-3d1b8c6f0a11");
                return response;
            }
        }

        /// <summary>
        /// The token-1 from the provider is expected as a bearer Authorization header.
        /// </summary>
        private static SharedClient Client(ApiHandler handler) => new SharedClient(new ClientConfiguration
        {
            ServerUrl = "http://127.0.0.1:5000",
            HttpClient = new HttpClient(handler),
            AccessTokenProvider = () => Task.FromResult("token-1")
        });

        [Test]
        public async Task WriteLock_TakeListRelease_MapsTheLocksAndTheRequestId()
        {
            // Three bodies answer the three calls in order; the empty one answers the release.
            var handler = new ApiHandler(HttpStatusCode.OK, "{\"applicationId\":\"app-1\"}", "[{\"applicationId\":\"app-1\"}]", "");
            var access = Client(handler).Access;

            var taken = await access.CreateWriteLock();
            var locks = await access.GetLocks();
            var released = await access.DeleteWriteLock();

            Assert.That(taken.Value.ApplicationId, Is.EqualTo("app-1"));
            Assert.That(locks.Value.Single().ApplicationId, Is.EqualTo("app-1"));
            // The release has no body to map, but its RequestId still comes from the response
            // header.
            Assert.That(released.RequestId, Is.EqualTo(Guid.Parse("6f1c1c57-5d40-4c3c-9d0e-3d1b8c6f0a11")));
            Assert.That(handler.Calls, Is.EqualTo(new[] { "POST /api/v1/access/app/writeLock", "GET /api/v1/access/locks", "DELETE /api/v1/access/app/writeLock" }));
            Assert.That(handler.Requests[0].Request.Headers.Authorization.ToString(), Is.EqualTo("Bearer token-1"));
        }

        [Test]
        public async Task ApiTokens_CreateListGetDelete_SendsOnlyTheAssignedFields()
        {
            const string token = "{\"tokenId\":\"t1\",\"name\":\"Lager\",\"scopes\":[\"orders.read\"]}";
            // One body per call: create, list, get, and the empty answer to delete.
            var handler = new ApiHandler(HttpStatusCode.OK, token, "[" + token + "]", token, "");
            var access = Client(handler).Access;

            var created = await access.CreateApiToken(new CreateApiTokenParams { Name = "Lager" });
            var listed = await access.GetApiTokens();
            var read = await access.GetApiToken("t1");
            var deleted = await access.DeleteApiToken("t1");

            // Only Name was set, so the sent body holds only name, in camel case.
            Assert.That(handler.Requests[0].Body, Is.EqualTo("{\"name\":\"Lager\"}"));
            Assert.That(new[] { created.Value.TokenId, listed.Value.Single().TokenId, read.Value.TokenId }, Is.All.EqualTo("t1"));
            Assert.That(read.Value.Scopes, Is.EqualTo(new[] { "orders.read" }));
            Assert.That(deleted.RequestId, Is.Not.EqualTo(Guid.Empty));
            Assert.That(handler.Calls, Is.EqualTo(new[] { "POST /api/v1/access/tokens", "GET /api/v1/access/tokens", "GET /api/v1/access/tokens/t1", "DELETE /api/v1/access/tokens/t1" }));
        }

        [Test]
        public void DeleteApiToken_BlankId_ThrowsBeforeAnyRequest()
        {
            var handler = new ApiHandler(HttpStatusCode.NoContent, "");

            // A blank id is refused by the client before anything is sent, so the handler records
            // no request.
            Assert.ThrowsAsync<ArgumentException>(() => Client(handler).Access.DeleteApiToken(" "));
            Assert.That(handler.Requests, Is.Empty);
        }

        [Test]
        public void CreateWriteLock_AlreadyLocked_ThrowsAccessAlreadyLocked()
        {
            var handler = new ApiHandler(HttpStatusCode.Forbidden, "{\"requestId\":\"r-9\",\"message\":\"locked\",\"errorCode\":{\"code\":\"Access_AccessAlreadyLocked\"}}");

            var ex = Assert.ThrowsAsync<AccessAlreadyLockedException>(() => Client(handler).Access.CreateWriteLock());

            // The request id here comes from the error body, not from the header.
            Assert.That(ex.RequestId, Is.EqualTo("r-9"));
            Assert.That(ex.Code, Is.EqualTo(ErrorCodes.Access.AccessAlreadyLocked));
        }

        /// <summary>
        /// These error bodies carry no message, so each exception supplies its own text.
        /// </summary>
        [TestCase("Access_InvalidScopeGiven", typeof(InvalidScopeGivenException), "A given scope is invalid")]
        [TestCase("Access_NoScopesGiven", typeof(NoScopesGivenException), "No scopes were given for the API-Token")]
        public void CreateApiToken_ScopeErrorWithoutMessage_ThrowsItsExceptionWithItsOwnMessage(string code, Type exceptionType, string message)
        {
            var handler = new ApiHandler(HttpStatusCode.BadRequest, "{\"errorCode\":{\"code\":\"" + code + "\"}}");

            var ex = Assert.ThrowsAsync(exceptionType, () => Client(handler).Access.CreateApiToken(new CreateApiTokenParams { Name = "x" }));

            Assert.That(ex.Message, Is.EqualTo(message));
        }

        [Test]
        public void ValidationError_OnAnyRoute_ThrowsValidationException()
        {
            // ValidationError is mapped by its code, here on the token route, and the listed error
            // messages are kept.
            var handler = new ApiHandler(HttpStatusCode.BadRequest, "{\"message\":\"invalid\",\"errorCode\":{\"code\":\"ValidationError\"},\"errorMessages\":[{\"message\":\"name too long\"}]}");

            var ex = Assert.ThrowsAsync<ValidationException>(() => Client(handler).Access.CreateApiToken(new CreateApiTokenParams { Name = "x" }));

            Assert.That(ex.ErrorMessages.Single().Message, Is.EqualTo("name too long"));
        }

        [Test]
        public void UnknownError_ThrowsSdkException()
        {
            // An unknown code with status 500 ends in SdkException carrying the HTTP status.
            var handler = new ApiHandler(HttpStatusCode.InternalServerError, "{\"message\":\"boom\",\"errorCode\":{\"code\":\"Internal\"}}");

            var ex = Assert.ThrowsAsync<SdkException>(() => Client(handler).CarrierCodes.Get());

            Assert.That(ex.StatusCode, Is.EqualTo(HttpStatusCode.InternalServerError));
        }

        [Test]
        public async Task CarrierCodes_Get_MapsTheCodes()
        {
            // Each JSON item becomes one entry that keeps its code.
            var result = await Client(new ApiHandler(HttpStatusCode.OK, "[{\"name\":\"DHL\",\"code\":\"dhl\"}]")).CarrierCodes.Get();

            Assert.That(result.Value.Single().Code, Is.EqualTo("dhl"));
        }

        [Test]
        public async Task CancelReasons_Get_MapsTheReasons()
        {
            var result = await Client(new ApiHandler(HttpStatusCode.OK, "[{\"name\":\"Kunde\",\"code\":\"customer\"}]")).CancelReasons.Get();

            Assert.That(result.Value, Has.Count.EqualTo(1));
        }

        [TestCase("[\"Merchant\",\"Any\"]", new[] { RoleType.Merchant, RoleType.Any })]
        [TestCase("null", null)]
        public async Task Users_GetCurrent_MapsAddressAndRoles(string roles, RoleType[] expected)
        {
            var handler = new ApiHandler(HttpStatusCode.OK, "{\"userId\":\"u1\",\"address\":{\"city\":\"Köln\",\"country\":\"DE\"},\"roles\":" + roles + "}");

            var result = await Client(handler).Users.GetCurrent();

            // Nested address fields map onto Address, the city here.
            Assert.That(result.Value.Address.City, Is.EqualTo("Köln"));
            Assert.That(result.Value.Roles, Is.EqualTo(expected));
        }
    }
}

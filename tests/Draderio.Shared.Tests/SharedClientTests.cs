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
        private sealed class ApiHandler(HttpStatusCode status, string body) : HttpMessageHandler
        {
            public readonly List<(HttpRequestMessage Request, string Body)> Requests = new();

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Requests.Add((request, request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken)));
                var response = new HttpResponseMessage(status) { RequestMessage = request, Content = new StringContent(body, Encoding.UTF8, "application/json") };
                response.Headers.Add("X-Request-Id", "6f1c1c57-5d40-4c3c-9d0e-3d1b8c6f0a11");
                return response;
            }
        }

        private static SharedClient Client(ApiHandler handler) => new SharedClient(new ClientConfiguration
        {
            ServerUrl = "http://127.0.0.1:5000",
            HttpClient = new HttpClient(handler),
            AccessTokenProvider = () => Task.FromResult("token-1")
        });

        [Test]
        public async Task GetLocks_MapsTheLocksAndTheRequestId()
        {
            var handler = new ApiHandler(HttpStatusCode.OK, "[{\"applicationId\":\"app-1\"}]");

            var result = await Client(handler).Access.GetLocks();

            Assert.That(result.Value.Single().ApplicationId, Is.EqualTo("app-1"));
            Assert.That(result.RequestId, Is.EqualTo(Guid.Parse("6f1c1c57-5d40-4c3c-9d0e-3d1b8c6f0a11")));
            Assert.That(handler.Requests[0].Request.Headers.Authorization.ToString(), Is.EqualTo("Bearer token-1"));
        }

        [Test]
        public async Task CreateApiToken_SendsOnlyTheAssignedFields()
        {
            var handler = new ApiHandler(HttpStatusCode.Created, "{\"tokenId\":\"t1\",\"name\":\"Lager\",\"scopes\":[]}");

            var result = await Client(handler).Access.CreateApiToken(new CreateApiTokenParams { Name = "Lager" });

            Assert.That(handler.Requests[0].Body, Is.EqualTo("{\"name\":\"Lager\"}"));
            Assert.That(result.Value.TokenId, Is.EqualTo("t1"));
        }

        [Test]
        public void DeleteApiToken_BlankId_ThrowsBeforeAnyRequest()
        {
            var handler = new ApiHandler(HttpStatusCode.NoContent, "");

            Assert.ThrowsAsync<ArgumentException>(() => Client(handler).Access.DeleteApiToken(" "));
            Assert.That(handler.Requests, Is.Empty);
        }

        [Test]
        public void CreateWriteLock_AlreadyLocked_ThrowsAccessAlreadyLocked()
        {
            var handler = new ApiHandler(HttpStatusCode.Forbidden, "{\"requestId\":\"r-9\",\"message\":\"locked\",\"errorCode\":{\"code\":\"Access_AccessAlreadyLocked\"}}");

            var ex = Assert.ThrowsAsync<AccessAlreadyLockedException>(() => Client(handler).Access.CreateWriteLock());

            Assert.That(ex.RequestId, Is.EqualTo("r-9"));
            Assert.That(ex.Code, Is.EqualTo(ErrorCodes.Access.AccessAlreadyLocked));
        }

        [Test]
        public void ValidationError_OnAnyRoute_ThrowsValidationException()
        {
            var handler = new ApiHandler(HttpStatusCode.BadRequest, "{\"message\":\"invalid\",\"errorCode\":{\"code\":\"ValidationError\"},\"errorMessages\":[{\"message\":\"name too long\"}]}");

            var ex = Assert.ThrowsAsync<ValidationException>(() => Client(handler).Access.CreateApiToken(new CreateApiTokenParams { Name = "x" }));

            Assert.That(ex.ErrorMessages.Single().Message, Is.EqualTo("name too long"));
        }

        [Test]
        public void UnknownError_ThrowsSdkException()
        {
            var handler = new ApiHandler(HttpStatusCode.InternalServerError, "{\"message\":\"boom\",\"errorCode\":{\"code\":\"Internal\"}}");

            var ex = Assert.ThrowsAsync<SdkException>(() => Client(handler).CarrierCodes.Get());

            Assert.That(ex.StatusCode, Is.EqualTo(HttpStatusCode.InternalServerError));
        }

        [Test]
        public async Task CarrierCodes_Get_MapsTheCodes()
        {
            var result = await Client(new ApiHandler(HttpStatusCode.OK, "[{\"name\":\"DHL\",\"code\":\"dhl\"}]")).CarrierCodes.Get();

            Assert.That(result.Value.Single().Code, Is.EqualTo("dhl"));
        }

        [Test]
        public async Task CancelReasons_Get_MapsTheReasons()
        {
            var result = await Client(new ApiHandler(HttpStatusCode.OK, "[{\"name\":\"Kunde\",\"code\":\"customer\"}]")).CancelReasons.Get();

            Assert.That(result.Value, Has.Count.EqualTo(1));
        }

        [Test]
        public async Task Users_GetCurrent_MapsAddressAndRoles()
        {
            var handler = new ApiHandler(HttpStatusCode.OK, "{\"userId\":\"u1\",\"address\":{\"city\":\"Köln\",\"country\":\"DE\"},\"roles\":[\"Merchant\"]}");

            var result = await Client(handler).Users.GetCurrent();

            Assert.That(result.Value.Address.City, Is.EqualTo("Köln"));
            Assert.That(result.Value.Roles, Is.EqualTo(new[] { RoleType.Merchant }));
        }
    }
}

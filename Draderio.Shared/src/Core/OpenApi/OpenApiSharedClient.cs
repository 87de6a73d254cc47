namespace Draderio.Shared.Core.OpenApi
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using System.Threading;
    using System.Threading.Tasks;

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.2.5.0 (NJsonSchema v10.1.7.0 (Newtonsoft.Json v13.0.0.0))")]
    internal interface IOpenApiSharedClient
    {
        /// <summary>Get by URL</summary>
        Task<SwaggerResponse<T>> GetByUrl<T>(Uri uri, System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse> PicturesAsync(string id, System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse> AccessDeleteApplicationWriteLockAsync(System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse<UserLock>> AccessPostApplicationWriteLockAsync(System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse<System.Collections.Generic.List<UserLock>>> AccessGetLocksAsync(System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse<ApiToken>> AccessCreateApiTokenAsync(CreateApiTokenRequest body = null, System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse<System.Collections.Generic.List<ApiToken>>> AccessGetApiTokensAsync(System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse> AccessDeleteApiTokenAsync(string tokenId, System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse<ApiToken>> AccessGetApiTokenAsync(string tokenId, System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse<System.Collections.Generic.List<CancelReason>>> CancelReasonsGetAsync(System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse<System.Collections.Generic.List<CarrierCode>>> CarrierCodesGetAsync(System.Threading.CancellationToken cancellationToken = default);
        System.Threading.Tasks.Task<SwaggerResponse<User>> UsersGetCurrentAsync(System.Threading.CancellationToken cancellationToken = default);
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public enum RoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Fulfiller")]
        Fulfiller = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Merchant")]
        Merchant = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Portal")]
        Portal = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Admin")]
        Admin = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Account")]
        Account = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Any")]
        Any = 5,
    }
}

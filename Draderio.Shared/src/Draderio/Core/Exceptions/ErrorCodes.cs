namespace Draderio.Core.Exceptions
{
    /// <summary>
    /// The error codes the API sends, as matched by the exception factories.
    /// </summary>
    public static class ErrorCodes
    {
        public static class Access
        {
            public const string AccessAlreadyLocked = "Access_AccessAlreadyLocked";
            public const string ApiTokenAlreadyExist = "Access_ApiTokenAlreadyExist";
            public const string ApiTokenDoesNotExist = "Access_ApiTokenDoesNotExist";
            public const string InvalidScopeGiven = "Access_InvalidScopeGiven";
            public const string NoScopesGiven = "Access_NoScopesGiven";
        }
    }
}

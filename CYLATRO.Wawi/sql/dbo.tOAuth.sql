-- The OAuth configurations and their tokens (CYLATRO.Framework.Core.OAuth: OAuthConfigRepo, OAuthTokenRepo), in the Wawi database.
IF OBJECT_ID(N'dbo.tOAuthConfig', N'U') IS NULL
CREATE TABLE dbo.tOAuthConfig (
    cId NVARCHAR(100) NOT NULL PRIMARY KEY,
    cServiceName NVARCHAR(255) NULL,
    nFlow INT NOT NULL,
    cAuthorizeEndpoint NVARCHAR(1000) NULL,
    cTokenEndpoint NVARCHAR(1000) NULL,
    cClientId NVARCHAR(255) NULL,
    cCallbackUrl NVARCHAR(1000) NULL,
    cClientSecret NVARCHAR(MAX) NULL,
    cScopes NVARCHAR(MAX) NULL,
    nIsEncrypted BIT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tOAuthToken', N'U') IS NULL
CREATE TABLE dbo.tOAuthToken (
    kOAuthToken INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cConfigId NVARCHAR(100) NOT NULL,
    cAccessToken NVARCHAR(MAX) NOT NULL,
    cRefreshToken NVARCHAR(MAX) NULL,
    dValidUntil DATETIME2 NOT NULL
);

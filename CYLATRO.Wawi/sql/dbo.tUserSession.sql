-- The sessions applications opened with the Wawi (IUserSessionManagerService), e.g. the Wawi API's root sessions.
IF OBJECT_ID(N'dbo.tUserSession', N'U') IS NULL
CREATE TABLE dbo.tUserSession (
    cSessionId NVARCHAR(100) NOT NULL PRIMARY KEY,
    cApplicationKey NVARCHAR(100) NOT NULL,
    cCustomIdentifier NVARCHAR(100) NULL
);

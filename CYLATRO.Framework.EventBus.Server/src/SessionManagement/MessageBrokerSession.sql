-- The broker sessions (SessionRepository), in the database of the connection string "CYLATRO.MessageBroker".
IF SCHEMA_ID(N'MessageBroker') IS NULL EXEC(N'CREATE SCHEMA MessageBroker');
GO
IF OBJECT_ID(N'MessageBroker.tSession') IS NULL
CREATE TABLE MessageBroker.tSession
(
    SessionKey          INT IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    ApplicationId       UNIQUEIDENTIFIER   NOT NULL,
    Hostname            NVARCHAR(255)      NOT NULL,
    ProcessId           INT                NOT NULL,
    TenantId            UNIQUEIDENTIFIER   NULL,
    StartTime           DATETIMEOFFSET     NOT NULL,
    LastHeartbeat       DATETIMEOFFSET     NOT NULL,
    SessionInvalidated  DATETIMEOFFSET     NULL,
    CustomPayload       NVARCHAR(MAX)      NULL
);
GO

-- Messages that the mobile devices upload to the MDE server (prireTec cylatroMdelog, read by cylatroMdelogList.fillByServer).
CREATE TABLE dbo.tMdeLog
(
    kMdeLog    INT IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    cMessage   NVARCHAR(MAX) NULL,
    cDate      NVARCHAR(50)  NULL,
    cView      NVARCHAR(255) NULL,
    nTime      INT           NULL,
    eLogLevel  INT           NULL,
    kBenutzer  INT           NULL,
    cSessionId NVARCHAR(64)  NULL,
    cServer    NVARCHAR(255) NULL
);

-- The Amazon reconciliation log that the VCS self-invoice run writes (its SQL log target) and the marketplace log viewer
-- reads: one session per run (nTyp 3 the VCS run; nStatus 16 done, 64 with warnings, 129 failed, 254 error) and its entries.
IF OBJECT_ID(N'dbo.tAmazonabgleichLogsitzung', N'U') IS NULL
CREATE TABLE dbo.tAmazonabgleichLogsitzung (
    kAmazonabgleichLogsitzung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cRechnername NVARCHAR(255) NULL,
    kBenutzer INT NOT NULL,
    nTyp INT NOT NULL,
    dStart DATETIME2 NOT NULL,
    dEnde DATETIME2 NULL,
    nStatus INT NOT NULL DEFAULT 0,
    cStatusMeldung NVARCHAR(MAX) NULL
);
GO

IF OBJECT_ID(N'dbo.tVcsSelfInvoiceLogeintrag', N'U') IS NULL
CREATE TABLE dbo.tVcsSelfInvoiceLogeintrag (
    kVcsSelfInvoiceLogeintrag INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAmazonabgleichLogsitzung INT NOT NULL,
    kUser INT NOT NULL DEFAULT 0,
    dZeitpunkt DATETIME2 NOT NULL,
    nSchweregrad TINYINT NOT NULL,
    cMeldung NVARCHAR(MAX) NULL
);
GO

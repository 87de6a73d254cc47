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

-- The VCS Lite upload queue that the marketplace window's upload list reads and requeues (VcsLiteBeleguploadRepository,
-- CYLATRO.Data's VcsLiteUploadQueueRepository). No file names it (it follows Amazon.tIduUploadQueue): created where a
-- database lacks it, with the columns those two read and write.
IF SCHEMA_ID(N'Amazon') IS NULL
    EXEC(N'CREATE SCHEMA Amazon');
GO

IF OBJECT_ID(N'Amazon.tVcsLiteUploadQueue', N'U') IS NULL
CREATE TABLE Amazon.tVcsLiteUploadQueue (
    kVcsLiteUploadQueue INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kExternerBeleg INT NOT NULL,
    kUser INT NOT NULL,
    cOrderId NVARCHAR(255) NULL,
    nBelegtyp INT NOT NULL DEFAULT 0,
    cBelegnummer NVARCHAR(255) NULL,
    dBelegdatumUtc DATETIME NOT NULL,
    dLetzteStatusAenderung DATETIME NULL,
    nStatus INT NOT NULL DEFAULT 0,
    dAusgabeGestartetUtc DATETIME NULL,
    dAusgabeBeendetUtc DATETIME NULL,
    dUploadErfolgtUtc DATETIME NULL,
    cMeldung NVARCHAR(MAX) NULL,
    nAusgabeVersuche INT NOT NULL DEFAULT 0,
    nUploadVersuche INT NOT NULL DEFAULT 0
);
GO

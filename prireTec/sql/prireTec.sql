-- Tables and views that prireTec's own data code (stock booking, log, EAN pool, sessions, …) reads and writes, in their
-- plainest form. The Wawi database holds them; this script creates the ones a database lacks.

IF OBJECT_ID(N'dbo.tWarenLagerEingang', N'U') IS NULL
CREATE TABLE dbo.tWarenLagerEingang (
    kWarenLagerEingang INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kArtikel INT NOT NULL,
    kWarenLagerPlatz INT NOT NULL,
    fAnzahl DECIMAL(25,13) NOT NULL,
    fAnzahlAktuell DECIMAL(25,13) NOT NULL,
    fAnzahlReserviertPickpos DECIMAL(25,13) NOT NULL DEFAULT 0,
    kLHM INT NULL,
    dMHD DATETIME NULL,
    cChargenNr NVARCHAR(255) NOT NULL DEFAULT N'',
    cKommentar NVARCHAR(MAX) NOT NULL DEFAULT N'',
    kSessionID INT NOT NULL DEFAULT 0,
    kLieferantenBestellungPos INT NOT NULL DEFAULT 0,
    kGutschriftPos INT NOT NULL DEFAULT 0,
    kBenutzer INT NOT NULL DEFAULT 0,
    fEKEinzel DECIMAL(25,13) NOT NULL DEFAULT 0,
    cLieferscheinNr NVARCHAR(255) NOT NULL DEFAULT N'',
    dLieferdatum DATETIME NULL,
    kBuchungsart INT NOT NULL DEFAULT 0,
    dErstellt DATETIME NOT NULL
);

IF OBJECT_ID(N'dbo.tWarenLagerAusgang', N'U') IS NULL
CREATE TABLE dbo.tWarenLagerAusgang (
    kWarenLagerAusgang INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kWarenLagerEingang INT NOT NULL,
    kArtikel INT NOT NULL,
    kWarenLagerPlatz INT NOT NULL,
    kLieferscheinPos INT NOT NULL DEFAULT 0,
    fAnzahl DECIMAL(25,13) NOT NULL,
    cKommentar NVARCHAR(MAX) NOT NULL DEFAULT N'',
    kBuchungsart INT NOT NULL,
    kBenutzer INT NOT NULL,
    dErstellt DATETIME NOT NULL
);

IF OBJECT_ID(N'dbo.vLagerbestandProLager', N'V') IS NULL
EXEC (N'CREATE VIEW dbo.vLagerbestandProLager AS
SELECT e.kArtikel, p.kWarenLager AS kWarenlager, SUM(e.fAnzahlAktuell) AS fBestand
FROM dbo.tWarenLagerEingang e JOIN dbo.tWarenLagerPlatz p ON p.kWarenLagerPlatz = e.kWarenLagerPlatz
GROUP BY e.kArtikel, p.kWarenLager');

IF OBJECT_ID(N'dbo.tLog', N'U') IS NULL
CREATE TABLE dbo.tLog (
    kLog INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    dDatum DATETIME NOT NULL,
    cLog NVARCHAR(MAX) NULL,
    nTyp INT NOT NULL,
    nVorgang INT NOT NULL,
    kBenutzer INT NOT NULL
);

IF OBJECT_ID(N'dbo.tEAN', N'U') IS NULL
CREATE TABLE dbo.tEAN (
    kEAN INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cEAN NVARCHAR(20) NOT NULL UNIQUE,
    nVergeben BIT NOT NULL DEFAULT 0,
    dImportiert DATETIME NOT NULL DEFAULT GETDATE()
);

IF OBJECT_ID(N'dbo.tKonfiggruppeShop', N'U') IS NULL
CREATE TABLE dbo.tKonfiggruppeShop (
    kKonfiggruppe INT NOT NULL,
    kShop INT NOT NULL,
    cInet CHAR(1) NULL,
    cDelInet CHAR(1) NULL,
    PRIMARY KEY (kKonfiggruppe, kShop)
);

IF OBJECT_ID(N'dbo.tBenutzerAktiv', N'U') IS NULL
CREATE TABLE dbo.tBenutzerAktiv (
    cSessionId NVARCHAR(100) NOT NULL,
    nApplikation INT NOT NULL,
    kBenutzer INT NOT NULL,
    kWarenlager INT NOT NULL,
    cHostname NVARCHAR(255) NOT NULL,
    nZaehlt BIT NOT NULL,
    dLetzteAktivitaet DATETIME NOT NULL,
    PRIMARY KEY (cSessionId, nApplikation)
);

IF OBJECT_ID(N'dbo.tRechtBenutzerGruppe', N'U') IS NULL
CREATE TABLE dbo.tRechtBenutzerGruppe (
    kRechtBenutzerGruppe INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    cBeschreibung NVARCHAR(MAX) NOT NULL DEFAULT N''
);

IF OBJECT_ID(N'dbo.tRechte', N'U') IS NULL
CREATE TABLE dbo.tRechte (
    kRechtBenutzerGruppe INT NOT NULL,
    kRecht INT NOT NULL,
    nAktiv TINYINT NOT NULL DEFAULT 1,
    PRIMARY KEY (kRechtBenutzerGruppe, kRecht)
);

IF OBJECT_ID(N'dbo.tMdeLog', N'U') IS NULL
CREATE TABLE dbo.tMdeLog (
    kMdeLog INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cServer NVARCHAR(255) NOT NULL,
    cMessage NVARCHAR(MAX) NULL,
    cDate NVARCHAR(50) NULL,
    cView NVARCHAR(255) NULL,
    nTime INT NULL,
    eLogLevel INT NULL,
    kBenutzer INT NULL,
    cSessionId NVARCHAR(100) NULL
);

IF OBJECT_ID(N'dbo.tWmsByLight', N'U') IS NULL
CREATE TABLE dbo.tWmsByLight (
    kWmsByLight INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kBenutzer INT NOT NULL,
    kWarenLagerPlatz INT NOT NULL,
    nAktiv INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tWMSVersandLock', N'U') IS NULL
CREATE TABLE dbo.tWMSVersandLock (
    kWMSVersandLock INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kPickliste INT NOT NULL,
    kBestellung INT NOT NULL UNIQUE,
    kBenutzer INT NOT NULL,
    cSessionId NVARCHAR(100) NOT NULL,
    dErstellt DATETIME NOT NULL
);

IF OBJECT_ID(N'dbo.tConfiguration', N'U') IS NULL
CREATE TABLE dbo.tConfiguration (
    kConfiguration INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kBenutzer INT NOT NULL,
    cArbeitsplatz NVARCHAR(255) NOT NULL,
    nConfigurationsTyp INT NOT NULL,
    nConfigurationElement INT NOT NULL,
    cConfiguration NVARCHAR(MAX) NULL
);

-- The database-wide session locks (melveFen's UniqueAbgleichSessionManager): one row a context while its holder
-- refreshes dLastCallback.
IF OBJECT_ID(N'dbo.tUniqueSession', N'U') IS NULL
CREATE TABLE dbo.tUniqueSession (
    kSession INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cContext NVARCHAR(255) NOT NULL UNIQUE,
    dLastCallback DATETIME NOT NULL,
    cInfo NVARCHAR(255) NULL,
    cRechnername NVARCHAR(255) NULL
);

-- The background worker's settings (one row).
IF OBJECT_ID(N'dbo.tHintergrundDienst', N'U') IS NULL
CREATE TABLE dbo.tHintergrundDienst (
    kHintergrundDienst INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nAktiv TINYINT NOT NULL DEFAULT 0,
    nKeinShop TINYINT NOT NULL DEFAULT 0,
    nKundenupdate TINYINT NOT NULL DEFAULT 0,
    nSek INT NOT NULL DEFAULT 0
);

-- The characters with which a CSV import (cKey: the import's CsvType) reads its files (melveFen's CsvSettingsCollection).
IF OBJECT_ID(N'dbo.tCsvSettings', N'U') IS NULL
CREATE TABLE dbo.tCsvSettings (
    cKey NVARCHAR(255) NOT NULL PRIMARY KEY,
    cDelmiter NVARCHAR(10) NOT NULL,
    cQuote NVARCHAR(10) NOT NULL,
    cEscape NVARCHAR(10) NOT NULL,
    cComment NVARCHAR(10) NOT NULL
);

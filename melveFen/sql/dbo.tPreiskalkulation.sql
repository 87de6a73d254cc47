-- Tables of the price calculation (melveFen.Forms.Preiskalkulation): the saved sets of price modifiers that the form
-- loads (tPreiskalkulation, one row per modifier) and its logbook, a row per run with a row per price change below it.
-- The Wawi database holds them; this script creates the ones a database lacks.

IF OBJECT_ID(N'dbo.tPreiskalkulation', N'U') IS NULL
CREATE TABLE dbo.tPreiskalkulation (
    kPreiskalkulation INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    cPlattform NVARCHAR(50) NOT NULL,
    nAB INT NOT NULL,
    nOperator INT NOT NULL,
    nWert DECIMAL(25,13) NOT NULL,
    nPreisglaettungBis10 INT NOT NULL DEFAULT 0,
    nPreisglaettungBis100 INT NOT NULL DEFAULT 0,
    nPreisglaettungBis1000 INT NOT NULL DEFAULT 0,
    nPReisglaettungBis10000 INT NOT NULL DEFAULT 0,
    nIndexPreisAlt INT NOT NULL DEFAULT 0,
    nIndexPreisAltKundengruppe INT NOT NULL DEFAULT 0,
    nIndexPreisAltMarktplatz INT NOT NULL DEFAULT 0,
    nIndexPreisNeu INT NOT NULL DEFAULT 0,
    nIndexPreisNeuKundengruppe INT NOT NULL DEFAULT 0,
    nIndexPreisNeuMarktplatz INT NOT NULL DEFAULT 0,
    bSonderpreisAb INT NOT NULL DEFAULT 0,
    dSonderpreisAb DATETIME NULL,
    bSonderpreisBis INT NOT NULL DEFAULT 0,
    dSonderpreisBis DATETIME NULL,
    nSonderpreisLager INT NOT NULL DEFAULT 0,
    cSonderpreisKundengruppe NVARCHAR(255) NULL,
    cSonderpreisPlattform NVARCHAR(255) NULL,
    nDeaktivate INT NOT NULL DEFAULT 0,
    dGeaendert DATETIME NOT NULL DEFAULT GETDATE()
);

IF OBJECT_ID(N'dbo.tPreiskalkulationLogbuch', N'U') IS NULL
CREATE TABLE dbo.tPreiskalkulationLogbuch (
    kLogbuch INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cPlattform NVARCHAR(50) NOT NULL,
    cKategorie NVARCHAR(255) NOT NULL,
    cBetreff NVARCHAR(255) NULL,
    cArtikel NVARCHAR(255) NULL,
    dZeit DATETIME NOT NULL
);

IF OBJECT_ID(N'dbo.tPreiskalkulationLogbuchDetails', N'U') IS NULL
CREATE TABLE dbo.tPreiskalkulationLogbuchDetails (
    kLogbuchDetails INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kLogbuch INT NOT NULL,
    cArtNr NVARCHAR(255) NULL,
    cName NVARCHAR(255) NULL,
    cPreisAlt NVARCHAR(255) NULL,
    fPreisAlt DECIMAL(25,13) NULL,
    cPreisNeu NVARCHAR(255) NULL,
    fPreisNeu DECIMAL(25,13) NULL,
    cDifferenz NVARCHAR(255) NULL,
    cWaehrung NVARCHAR(50) NULL
);

-- Tables and columns that the data gateways of CYLATRO.Data (src/DataGateway/Gateways) read and that no other file
-- of the program names, in their plainest form. The Wawi database holds them; this script creates what a database lacks.

IF OBJECT_ID(N'dbo.tPreis', N'U') IS NULL
CREATE TABLE dbo.tPreis (
    kPreis INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kArtikel INT NOT NULL,
    kKundenGruppe INT NOT NULL DEFAULT 0,
    kKunde INT NOT NULL DEFAULT 0,
    kShop INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tPreisDetail', N'U') IS NULL
CREATE TABLE dbo.tPreisDetail (
    kPreisDetail INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kPreis INT NOT NULL,
    nAnzahlAb INT NOT NULL DEFAULT 0,
    fNettoPreis DECIMAL(25,13) NOT NULL
);

IF COL_LENGTH(N'dbo.tKundenGruppe', N'fRabatt') IS NULL
ALTER TABLE dbo.tKundenGruppe ADD fRabatt DECIMAL(25,13) NOT NULL DEFAULT 0;

IF COL_LENGTH(N'dbo.tWarenLager', N'kQuellLager') IS NULL
ALTER TABLE dbo.tWarenLager ADD kQuellLager INT NULL, kZielLager INT NULL;

IF OBJECT_ID(N'dbo.tArtikelKonfigGruppe', N'U') IS NULL
CREATE TABLE dbo.tArtikelKonfigGruppe (
    kArtikel INT NOT NULL,
    kKonfiggruppe INT NOT NULL,
    PRIMARY KEY (kArtikel, kKonfiggruppe)
);

IF OBJECT_ID(N'dbo.tVertreter', N'U') IS NULL
CREATE TABLE dbo.tVertreter (
    kVertreter INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL
);

IF OBJECT_ID(N'dbo.tRueckhaltegrund', N'U') IS NULL
CREATE TABLE dbo.tRueckhaltegrund (
    kRueckhaltegrund INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL
);

IF OBJECT_ID(N'dbo.tMerkmalSprache', N'U') IS NULL
CREATE TABLE dbo.tMerkmalSprache (
    kMerkmal INT NOT NULL,
    kSprache INT NOT NULL,
    cName NVARCHAR(255) NOT NULL,
    PRIMARY KEY (kMerkmal, kSprache)
);

-- The lists of an order's choices (027's order details).
IF OBJECT_ID(N'Verkauf.tSteuereinstellung', N'U') IS NULL
CREATE TABLE Verkauf.tSteuereinstellung (
    nSteuereinstellung INT NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL
);

IF OBJECT_ID(N'Verkauf.tAuftragskategorie', N'U') IS NULL
CREATE TABLE Verkauf.tAuftragskategorie (
    kAuftragskategorie INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL
);

IF OBJECT_ID(N'Verkauf.tAuftragsstatus', N'U') IS NULL
CREATE TABLE Verkauf.tAuftragsstatus (
    kAuftragsstatus INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL
);

IF OBJECT_ID(N'Verkauf.tAusliefereinstellung', N'U') IS NULL
CREATE TABLE Verkauf.tAusliefereinstellung (
    nAusliefereinstellung INT NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL
);

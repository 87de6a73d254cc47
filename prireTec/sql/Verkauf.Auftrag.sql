-- The columns of a sales order that the sales core's order model (CYLATRO.Wawi's VerkaufAuftragService) reads and writes
-- and no file names (chosen, README): of the order, its payment data and its positions. Added where a database lacks them.

IF OBJECT_ID(N'Verkauf.tAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftrag', N'dErstelltExtern') IS NULL
ALTER TABLE Verkauf.tAuftrag ADD dErstelltExtern DATETIME NULL; -- the marketplace's order date
GO
IF OBJECT_ID(N'Verkauf.tAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftrag', N'cKundenauftragsnummer') IS NULL
ALTER TABLE Verkauf.tAuftrag ADD cKundenauftragsnummer NVARCHAR(255) NULL;
GO
IF OBJECT_ID(N'Verkauf.tAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftrag', N'kAmazonUser') IS NULL
ALTER TABLE Verkauf.tAuftrag ADD kAmazonUser INT NULL;
GO
IF OBJECT_ID(N'Verkauf.tAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftrag', N'nPremiumVersand') IS NULL
ALTER TABLE Verkauf.tAuftrag ADD nPremiumVersand TINYINT NOT NULL DEFAULT 0;
GO
IF OBJECT_ID(N'Verkauf.tAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftrag', N'cAmazonServiceLevel') IS NULL
ALTER TABLE Verkauf.tAuftrag ADD cAmazonServiceLevel NVARCHAR(255) NULL;
GO
IF OBJECT_ID(N'Verkauf.tAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftrag', N'dAuslieferung') IS NULL
ALTER TABLE Verkauf.tAuftrag ADD dAuslieferung DATETIME NULL;
GO
IF OBJECT_ID(N'Verkauf.tAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftrag', N'nPending') IS NULL
ALTER TABLE Verkauf.tAuftrag ADD nPending TINYINT NOT NULL DEFAULT 0;
GO

IF OBJECT_ID(N'Verkauf.tAuftragZahlungsinfo', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftragZahlungsinfo', N'cVerwendungszweck') IS NULL
ALTER TABLE Verkauf.tAuftragZahlungsinfo ADD cVerwendungszweck NVARCHAR(MAX) NULL;
GO
IF OBJECT_ID(N'Verkauf.tAuftragZahlungsinfo', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftragZahlungsinfo', N'cRechnungskauftext') IS NULL
ALTER TABLE Verkauf.tAuftragZahlungsinfo ADD cRechnungskauftext NVARCHAR(MAX) NULL;
GO

IF OBJECT_ID(N'Verkauf.tAuftragPosition', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftragPosition', N'kEbayTransaction') IS NULL
ALTER TABLE Verkauf.tAuftragPosition ADD kEbayTransaction INT NULL;
GO

-- The Amazon data of an order taken over from Amazon (melveFen's AmazonBusinessService, AuftragAmazonEntity; chosen, README).
IF OBJECT_ID(N'Verkauf.tAuftragAmazon', N'U') IS NULL
CREATE TABLE Verkauf.tAuftragAmazon (
    kAuftrag INT NOT NULL PRIMARY KEY,
    dVersandVon DATETIME NULL,
    dVersandBis DATETIME NULL,
    dLieferungVon DATETIME NULL,
    dLieferungBis DATETIME NULL,
    cSSACarrier NVARCHAR(255) NULL,
    cSSAShipServiceMethod NVARCHAR(255) NULL,
    cKundenauftragsnummer NVARCHAR(255) NULL
);
GO

-- The source order of an order and how it came from it (cylatroAuftrag.kAuftragQuelle/nAuftragQuelleAktion; 3: the Amazon
-- take-over's split orders; chosen, README).
IF OBJECT_ID(N'Verkauf.tAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftrag', N'kAuftragQuelle') IS NULL
ALTER TABLE Verkauf.tAuftrag ADD kAuftragQuelle INT NULL;
GO
IF OBJECT_ID(N'Verkauf.tAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftrag', N'nAuftragQuelleAktion') IS NULL
ALTER TABLE Verkauf.tAuftrag ADD nAuftragQuelleAktion INT NULL;
GO

-- The fulfiller's billings of its merchants, as the fulfilment network's billing views (001 Forms/TorveTo) read them
-- (prireTec TorveToRepository); no file names these tables: their plainest form. A billing belongs to a merchant
-- (kFulfillmentLieferant, its supplier record) and is charged to a customer (kKunde); nAktiveAbrechnung = 1 marks the
-- billing that is still running; kBestellung is the order made when it was completed.

IF SCHEMA_ID(N'FulfillmentNetwork') IS NULL
EXEC (N'CREATE SCHEMA FulfillmentNetwork');

IF OBJECT_ID(N'FulfillmentNetwork.tAbrechnung', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tAbrechnung (
    kAbrechnung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kFulfillmentLieferant INT NOT NULL,
    kKunde INT NOT NULL DEFAULT 0,
    kBenutzer INT NULL,
    cAbrechnungsNummer NVARCHAR(255) NOT NULL DEFAULT N'',
    cAnmerkung NVARCHAR(MAX) NOT NULL DEFAULT N'',
    dAbrechnungVon DATETIME NULL,
    dAbrechnungBis DATETIME NULL,
    nAktiveAbrechnung TINYINT NOT NULL DEFAULT 0,
    kBestellung INT NULL,
    dAuftragErstellt DATETIME NULL
);

-- A billing's positions: net price and tax rate (percent), discount (percent); kAbrechnungLagerplatz is the storage cost
-- rule that charged a storage cost position (none for the others).
IF OBJECT_ID(N'FulfillmentNetwork.tAbrechnungPos', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tAbrechnungPos (
    kAbrechnungPos INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAbrechnung INT NOT NULL,
    kAbrechnungLagerplatz INT NULL,
    kArtikel INT NULL,
    cArtNr NVARCHAR(255) NOT NULL DEFAULT N'',
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    cEinheit NVARCHAR(255) NOT NULL DEFAULT N'',
    cHinweis NVARCHAR(MAX) NOT NULL DEFAULT N'',
    fAnzahl DECIMAL(25,13) NOT NULL DEFAULT 0,
    fVkNetto DECIMAL(25,13) NOT NULL DEFAULT 0,
    fMwSt DECIMAL(25,13) NOT NULL DEFAULT 0,
    fRabatt DECIMAL(25,13) NOT NULL DEFAULT 0
);

-- A position's itemised entries: the object charged for (nObjekt a workflow object id, kObjektPk its key).
IF OBJECT_ID(N'FulfillmentNetwork.tAbrechnungEinzelnachweis', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tAbrechnungEinzelnachweis (
    kAbrechnungEinzelnachweis INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAbrechnungPos INT NOT NULL,
    nObjekt INT NOT NULL,
    kObjektPk INT NOT NULL,
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    cHinweis NVARCHAR(MAX) NOT NULL DEFAULT N'',
    fAnzahl DECIMAL(25,13) NULL,
    dErstellt DATETIME NOT NULL DEFAULT GETDATE()
);

IF COL_LENGTH(N'FulfillmentNetwork.tAbrechnungPos', N'kAbrechnungLagerplatz') IS NULL
ALTER TABLE FulfillmentNetwork.tAbrechnungPos ADD kAbrechnungLagerplatz INT NULL;

-- A merchant's storage cost rules in a warehouse (record prireTec cylatroAbrechnunglagerplatzBase): for the whole
-- warehouse, an area (tWMSLagerBereich), a bin type (tWarenLagerPlatzTyp), both, or one bin (0: none), how the quantity is
-- reckoned (nLagerkostenBerechnung: 1 per piece and day, 2 per cubic metre of the bin and day, 3 per bin and day, 4 per
-- bin), the article that bills it, and its mode (nModus: AbrechnungLagerplatzModus, 1 a bin's own price).
IF OBJECT_ID(N'FulfillmentNetwork.tAbrechnungLagerplatz', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tAbrechnungLagerplatz (
    kAbrechnungLagerplatz INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kLieferant INT NOT NULL,
    kWarenLager INT NOT NULL,
    kWMSLagerBereich INT NOT NULL DEFAULT 0,
    kWarenLagerPlatzTyp INT NOT NULL DEFAULT 0,
    kWarenLagerPlatz INT NOT NULL DEFAULT 0,
    nLagerkostenBerechnung INT NOT NULL DEFAULT 4,
    kArtikel INT NOT NULL DEFAULT 0,
    nModus INT NOT NULL DEFAULT 0
);

-- The sales window's lists of cancellation documents and external receipts (prireTec.DbaLayer.Verkaufsverwaltung.Repository:
-- StornobelegRepository, ExternerBelegRepository, ExternerBelegPositionRepository). No file names the external receipts'
-- tables nor the key and number of a cancellation document: the Wawi database holds them; this script creates them
-- where a database lacks them.

IF SCHEMA_ID(N'Rechnung') IS NULL
    EXEC(N'CREATE SCHEMA Rechnung');

IF OBJECT_ID(N'Rechnung.tExternerBeleg', N'U') IS NULL
CREATE TABLE Rechnung.tExternerBeleg (
    kExternerBeleg INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    dBelegdatumUtc DATETIME NOT NULL,
    cBelegnummer NVARCHAR(255) NOT NULL,
    fSummeBrutto DECIMAL(25, 13) NOT NULL DEFAULT 0,
    cWaehrungIso NVARCHAR(3) NULL,
    kPlattform INT NOT NULL,
    kFirma INT NOT NULL DEFAULT 0,
    nFehlercode INT NOT NULL DEFAULT 0,
    kPfUser INT NOT NULL DEFAULT 0,
    kShopScx INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'Rechnung.tExternerBelegPosition', N'U') IS NULL
CREATE TABLE Rechnung.tExternerBelegPosition (
    kExternerBelegPosition INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kExternerBeleg INT NOT NULL,
    kExternerBelegPositionVater INT NOT NULL DEFAULT 0,
    cArtNr NVARCHAR(255) NULL,
    cName NVARCHAR(255) NULL,
    fAnzahl DECIMAL(25, 13) NOT NULL DEFAULT 0,
    fSummeBrutto DECIMAL(25, 13) NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'Rechnung.tRechnungStorno', N'U') IS NOT NULL
    AND COL_LENGTH(N'Rechnung.tRechnungStorno', N'kRechnungStorno') IS NULL
    AND OBJECTPROPERTY(OBJECT_ID(N'Rechnung.tRechnungStorno'), N'TableHasIdentity') = 0
    ALTER TABLE Rechnung.tRechnungStorno ADD kRechnungStorno INT IDENTITY(1,1) NOT NULL;

IF OBJECT_ID(N'Rechnung.tRechnungStorno', N'U') IS NOT NULL
    AND COL_LENGTH(N'Rechnung.tRechnungStorno', N'cStornobelegNr') IS NULL
    ALTER TABLE Rechnung.tRechnungStorno ADD cStornobelegNr NVARCHAR(255) NULL;

-- The marketplace window's shop lists (prireTec.DbaLayer.Shopverwaltung.Repository: InetBestellungRepository,
-- OnlineshopFehlerhafteBestellungPositionRepository, InetKundeRepository). No file names the faulty orders' tables or the
-- new customers' user name: this script creates them where a database lacks them.

IF OBJECT_ID(N'dbo.tInetBestellung', N'U') IS NULL
CREATE TABLE dbo.tInetBestellung (
    kInetBestellung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kShop INT NOT NULL,
    dErstellt DATETIME NULL,
    cBestellNr NVARCHAR(255) NULL,
    cRechnungFirma NVARCHAR(255) NULL,
    cRechnungName NVARCHAR(255) NULL,
    cRechnungVorname NVARCHAR(255) NULL,
    cRechnungStrasse NVARCHAR(255) NULL,
    cRechnungPLZ NVARCHAR(24) NULL,
    cRechnungOrt NVARCHAR(255) NULL,
    cRechnungLand NVARCHAR(255) NULL,
    cRechnungTel NVARCHAR(255) NULL,
    cRechnungMail NVARCHAR(255) NULL,
    cLieferFirma NVARCHAR(255) NULL,
    cLieferName NVARCHAR(255) NULL,
    cLieferVorname NVARCHAR(255) NULL,
    cLieferStrasse NVARCHAR(255) NULL,
    cLieferPLZ NVARCHAR(24) NULL,
    cLieferOrt NVARCHAR(255) NULL,
    cLieferLand NVARCHAR(255) NULL,
    cLieferTel NVARCHAR(255) NULL,
    cLieferMail NVARCHAR(255) NULL,
    cKommentar NVARCHAR(MAX) NULL
);

IF OBJECT_ID(N'dbo.tInetBestellungPos', N'U') IS NULL
CREATE TABLE dbo.tInetBestellungPos (
    kInetBestellungPos INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kInetBestellung INT NOT NULL,
    cArtNr NVARCHAR(255) NULL,
    cName NVARCHAR(255) NULL,
    fAnzahl DECIMAL(25,13) NOT NULL DEFAULT 0,
    fVKNetto DECIMAL(25,13) NOT NULL DEFAULT 0,
    fMwSt DECIMAL(25,13) NOT NULL DEFAULT 0,
    cEinheit NVARCHAR(255) NULL
);

IF OBJECT_ID(N'dbo.tinetkunde', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tinetkunde', N'cBenutzername') IS NULL
    ALTER TABLE dbo.tinetkunde ADD cBenutzername NVARCHAR(255) NULL;

-- The tables of the Wawi database that the WMS shipment handlers read and write
-- (ShipOrderCommandHandler, QueryPackagingMaterialsQueryHandler).

CREATE TABLE dbo.tSprache (
    kSprache INT NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    nStandard BIT NOT NULL DEFAULT 0
);

CREATE TABLE dbo.tArtikel (
    kArtikel INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cArtNr NVARCHAR(255) NOT NULL,
    cBarcode NVARCHAR(255) NULL,
    fGewicht DECIMAL(25,13) NOT NULL DEFAULT 0,
    fArtGewicht DECIMAL(25,13) NOT NULL DEFAULT 0,
    nSonderTyp TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE dbo.tArtikelBeschreibung (
    kArtikel INT NOT NULL REFERENCES dbo.tArtikel (kArtikel),
    kSprache INT NOT NULL REFERENCES dbo.tSprache (kSprache),
    cName NVARCHAR(255) NULL,
    PRIMARY KEY (kArtikel, kSprache)
);

CREATE TABLE dbo.tVersandArt (
    kVersandArt INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    nTrackingIdPflicht BIT NOT NULL DEFAULT 0
);

CREATE TABLE dbo.tPackmittelVersandArt (
    kArtikel INT NOT NULL REFERENCES dbo.tArtikel (kArtikel),
    kVersandArt INT NOT NULL REFERENCES dbo.tVersandArt (kVersandArt),
    PRIMARY KEY (kArtikel, kVersandArt)
);

CREATE TABLE dbo.tBenutzer (
    kBenutzer INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL
);

CREATE TABLE dbo.tAuftrag (
    kAuftrag INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cAuftragsNr NVARCHAR(50) NOT NULL
);

CREATE TABLE dbo.tWarenLager (
    kWarenLager INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL
);

CREATE TABLE dbo.tWarenLagerPlatz (
    kWarenLagerPlatz INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kWarenLager INT NOT NULL REFERENCES dbo.tWarenLager (kWarenLager),
    cName NVARCHAR(255) NOT NULL
);

CREATE TABLE dbo.tWarenLagerEingang (
    kWarenLagerEingang INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kArtikel INT NOT NULL REFERENCES dbo.tArtikel (kArtikel),
    kWarenLagerPlatz INT NOT NULL REFERENCES dbo.tWarenLagerPlatz (kWarenLagerPlatz),
    fAnzahlAktuell DECIMAL(25,13) NOT NULL,
    dErstellt DATETIME2 NOT NULL
);

CREATE TABLE dbo.tPickliste (
    kPickliste INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kWarenLager INT NOT NULL REFERENCES dbo.tWarenLager (kWarenLager)
);

CREATE TABLE dbo.tPicklistePos (
    kPicklistePos INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kPickliste INT NOT NULL REFERENCES dbo.tPickliste (kPickliste),
    kArtikel INT NOT NULL REFERENCES dbo.tArtikel (kArtikel),
    fAnzahl DECIMAL(25,13) NOT NULL
);

CREATE TABLE dbo.tLieferschein (
    kLieferschein INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAuftrag INT NOT NULL REFERENCES dbo.tAuftrag (kAuftrag),
    kPickliste INT NULL REFERENCES dbo.tPickliste (kPickliste),
    kBenutzer INT NOT NULL REFERENCES dbo.tBenutzer (kBenutzer),
    cLieferscheinNr NVARCHAR(60) NOT NULL,
    cHinweis NVARCHAR(MAX) NULL,
    nTeillieferung BIT NOT NULL DEFAULT 0,
    dErstellt DATETIME2 NOT NULL
);

CREATE TABLE dbo.tVersand (
    kVersand INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kLieferschein INT NOT NULL REFERENCES dbo.tLieferschein (kLieferschein),
    kVersandArt INT NOT NULL REFERENCES dbo.tVersandArt (kVersandArt),
    kBenutzer INT NOT NULL REFERENCES dbo.tBenutzer (kBenutzer),
    fGewicht DECIMAL(25,13) NOT NULL,
    fLaenge DECIMAL(25,13) NULL,
    fBreite DECIMAL(25,13) NULL,
    fHoehe DECIMAL(25,13) NULL,
    cSSCC NVARCHAR(18) NULL,
    cIdentCode NVARCHAR(255) NULL,
    dVersendet DATETIME2 NULL
);

CREATE TABLE dbo.tLieferscheinPos (
    kLieferscheinPos INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kLieferschein INT NOT NULL REFERENCES dbo.tLieferschein (kLieferschein),
    kVersand INT NOT NULL REFERENCES dbo.tVersand (kVersand),
    kArtikel INT NOT NULL REFERENCES dbo.tArtikel (kArtikel),
    kPicklistePos INT NULL REFERENCES dbo.tPicklistePos (kPicklistePos),
    fAnzahl DECIMAL(25,13) NOT NULL
);

CREATE TABLE dbo.tLieferscheinPosInfo (
    kLieferscheinPosInfo INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kLieferscheinPos INT NOT NULL REFERENCES dbo.tLieferscheinPos (kLieferscheinPos),
    cSeriennr NVARCHAR(255) NULL,
    cChargenNr NVARCHAR(255) NULL,
    dMHD DATE NULL,
    fAnzahl DECIMAL(25,13) NOT NULL
);

CREATE TABLE dbo.tVersandPackmittel (
    kVersand INT NOT NULL REFERENCES dbo.tVersand (kVersand),
    kArtikel INT NOT NULL REFERENCES dbo.tArtikel (kArtikel),
    kWarenLagerPlatz INT NOT NULL REFERENCES dbo.tWarenLagerPlatz (kWarenLagerPlatz),
    fAnzahl DECIMAL(25,13) NOT NULL
);

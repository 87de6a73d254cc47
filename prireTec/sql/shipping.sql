-- Tables of the shipping records that the record layer (prireTec.classes.solsaTec.Shipping) reads and that no
-- other script creates.

IF SCHEMA_ID(N'Shipping') IS NULL
EXEC(N'CREATE SCHEMA Shipping');

IF OBJECT_ID(N'Shipping.tPackage', N'U') IS NULL
CREATE TABLE Shipping.tPackage (
    kPackage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kVersand INT NOT NULL,
    kPackageServer INT NOT NULL DEFAULT 0
);

-- The templates of the shipping data import (cylatroSendungsdatenimportvorlage): how a carrier's CSV file is read.
IF OBJECT_ID(N'dbo.tSendungsdatenImportVorlage', N'U') IS NULL
CREATE TABLE dbo.tSendungsdatenImportVorlage (
    kSendungsdatenImportVorlage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    cBeschreibung NVARCHAR(MAX) NULL,
    cTrennzeichen NVARCHAR(5) NULL,
    cDatumsFormat NVARCHAR(50) NULL,
    nKopfzeilen INT NOT NULL DEFAULT 0,
    nSpalteId INT NOT NULL DEFAULT 0,
    nSpalteTrackingNummer INT NOT NULL DEFAULT 0,
    nSpalteVersandDatum INT NOT NULL DEFAULT 0,
    nSpalteVersandInfo INT NOT NULL DEFAULT 0
);

-- The templates of the first commit's shipping data import window (Forms/WawiSettings/VersanddatenImport, cylatroVersandvorlage):
-- the carrier (kLogistik), the separator, the first data line and the columns (from 1; 0: none) of the delivery note number, its
-- key, the shipping date (in cDateFormat), the tracking number and the note; nStandard 1 is the one the window chooses. Chosen,
-- as no file names the table or its columns beyond the window's reads.
IF OBJECT_ID(N'dbo.tVersandvorlage', N'U') IS NULL
CREATE TABLE dbo.tVersandvorlage (
    kVersandvorlage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    kLogistik INT NOT NULL DEFAULT 0,
    nStandard TINYINT NOT NULL DEFAULT 0,
    cTrennzeichen NVARCHAR(5) NOT NULL DEFAULT N';',
    nAbZeile INT NOT NULL DEFAULT 1,
    nLieferscheinNr INT NOT NULL DEFAULT 0,
    nIntKey INT NOT NULL DEFAULT 0,
    nVersandt INT NOT NULL DEFAULT 0,
    cDateFormat NVARCHAR(50) NULL,
    nIdentcode INT NOT NULL DEFAULT 0,
    nVersandInfo INT NOT NULL DEFAULT 0,
    cCSVVorlage NVARCHAR(MAX) NOT NULL DEFAULT N''
);

-- The shop sync's queue (cylatroQueue): what to sync (cName, e.g. speedshipping for a delivery note's shipping notice), which
-- record (kWert) of which shop (kShop) and how (nAction 1: insert or update). Chosen, as no file names the table.
IF OBJECT_ID(N'dbo.tQueue', N'U') IS NULL
CREATE TABLE dbo.tQueue (
    kQueue INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kShop INT NOT NULL DEFAULT 0,
    kPlattform INT NOT NULL DEFAULT 0,
    cName NVARCHAR(255) NOT NULL,
    kWert INT NOT NULL DEFAULT 0,
    nAction SMALLINT NOT NULL DEFAULT 0,
    kOption1 INT NOT NULL DEFAULT 0,
    kOption2 INT NOT NULL DEFAULT 0
);

-- The user variables of the export templates (cylatroExportnutzervariable) and their values per company (kFirma 0: all).
IF OBJECT_ID(N'dbo.tExportNutzerVariable', N'U') IS NULL
CREATE TABLE dbo.tExportNutzerVariable (
    kExportNutzerVariable INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL
);

IF OBJECT_ID(N'dbo.tExportNutzerVariableWert', N'U') IS NULL
CREATE TABLE dbo.tExportNutzerVariableWert (
    kExportNutzerVariableWert INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kExportNutzerVariable INT NOT NULL REFERENCES dbo.tExportNutzerVariable (kExportNutzerVariable) ON DELETE CASCADE,
    kFirma INT NOT NULL DEFAULT 0,
    cWert NVARCHAR(MAX) NULL
);

-- The carriers (cylatroShippingserviceprovider) and the shipper accounts at them (cylatroShipperaccount), as the
-- shipper account management edits them: nShippingServiceProviderType is the carrier's interface, nAccountType what
-- the account is used for (0 labels, 1 tracking, 2 returns), kOAuthToken the token of its sign-in (0: none yet); the
-- carriers' own data (GLS customer and contact, Internetmarke EKP, DPD Meta business unit, DHL shipper reference, the
-- cash-on-delivery bank account of Post AT, DPD Meta and DHL, Post AT unit) and
-- the sender address (nAddressSource 0 company, 1 warehouse, 2 the cAddress… columns).
IF OBJECT_ID(N'Shipping.tShippingServiceProvider', N'U') IS NULL
CREATE TABLE Shipping.tShippingServiceProvider (
    kShippingServiceProvider INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    nShippingServiceProviderType INT NOT NULL
);

IF OBJECT_ID(N'dbo.tShipperAccount', N'U') IS NULL
CREATE TABLE dbo.tShipperAccount (
    kShipperAccount INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    cUserName NVARCHAR(255) NOT NULL DEFAULT N'',
    cPassword NVARCHAR(255) NOT NULL DEFAULT N'',
    kShippingServiceProvider INT NOT NULL DEFAULT 0,
    nAccountType INT NOT NULL DEFAULT 0,
    nTestAccount TINYINT NOT NULL DEFAULT 0,
    kOAuthToken INT NOT NULL DEFAULT 0,
    cConsignerId NVARCHAR(255) NOT NULL DEFAULT N'',
    cMandatorId NVARCHAR(255) NOT NULL DEFAULT N'',
    kShipperAccountParent INT NOT NULL DEFAULT 0,
    cCustomerId NVARCHAR(255) NOT NULL DEFAULT N'',
    cContactId NVARCHAR(255) NOT NULL DEFAULT N'',
    cEkp NVARCHAR(255) NOT NULL DEFAULT N'',
    cDpdMetaBUnit NVARCHAR(255) NOT NULL DEFAULT N'',
    cShipperReference NVARCHAR(255) NOT NULL DEFAULT N'',
    cOrgUnitGuid NVARCHAR(255) NOT NULL DEFAULT N'',
    cBankAccountOwner NVARCHAR(255) NOT NULL DEFAULT N'',
    cBankName NVARCHAR(255) NOT NULL DEFAULT N'',
    cIban NVARCHAR(255) NOT NULL DEFAULT N'',
    cBic NVARCHAR(255) NOT NULL DEFAULT N'',
    nAddressSource INT NOT NULL DEFAULT 0,
    cAddressSalutation NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressTitle NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressCompany NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressCompanyAdd NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressFirstname NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressLastname NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressStreet NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressStreetNumber NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressAdd NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressZipCode NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressCity NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressCountryISO NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressPhone NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressMobile NVARCHAR(255) NOT NULL DEFAULT N'',
    cAddressMail NVARCHAR(255) NOT NULL DEFAULT N''
);

-- The billing numbers (EKP) of the DHL accounts (cylatroDhlekp); a linked account (tShipperAccount.kShipperAccountParent)
-- keeps the numbers it uses in place of its parent's, each naming the parent's number (kParentDHLEKP).
IF OBJECT_ID(N'dbo.tDHLEKP', N'U') IS NULL
CREATE TABLE dbo.tDHLEKP (
    kDHLEKP INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kShipperAccount INT NOT NULL,
    kParentDHLEKP INT NOT NULL DEFAULT 0,
    cEkp NVARCHAR(50) NOT NULL DEFAULT N'',
    cAnmerkung NVARCHAR(255) NOT NULL DEFAULT N''
);

-- The packing station's output rules (cylatroVersandkonfiguration, edited in 001's VersandkonfigurationBearbeiten):
-- lists of keys separated by commas, empty: not restricted.
IF OBJECT_ID(N'dbo.tVersandKonfiguration', N'U') IS NULL
CREATE TABLE dbo.tVersandKonfiguration (
    kVersandKonfiguration INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(60) NOT NULL,
    nArt INT NOT NULL DEFAULT 0,
    nAuftragsArt INT NOT NULL DEFAULT 0,
    nAusfuehrungBei INT NOT NULL DEFAULT 0,
    nVorgang INT NOT NULL DEFAULT 0,
    nAnzahl INT NOT NULL DEFAULT 1,
    nAnzahlProPaket TINYINT NOT NULL DEFAULT 0,
    kFormular INT NOT NULL DEFAULT 0,
    cText NVARCHAR(3000) NOT NULL DEFAULT N'',
    kWarenlager INT NOT NULL DEFAULT 0,
    fWertVon DECIMAL(25,13) NOT NULL DEFAULT 0,
    fWertBis DECIMAL(25,13) NOT NULL DEFAULT 0,
    fGewichtMin DECIMAL(25,13) NOT NULL DEFAULT 0,
    fGewichtMax DECIMAL(25,13) NOT NULL DEFAULT 0,
    nArtikelBreiteVon INT NOT NULL DEFAULT 0,
    nArtikelBreiteBis INT NOT NULL DEFAULT 0,
    nArtikelHoeheVon INT NOT NULL DEFAULT 0,
    nArtikelHoeheBis INT NOT NULL DEFAULT 0,
    nArtikelLaengeVon INT NOT NULL DEFAULT 0,
    nArtikelLaengeBis INT NOT NULL DEFAULT 0,
    cVersandartListe NVARCHAR(MAX) NOT NULL DEFAULT N'',
    nAlleOhneVersandart TINYINT NOT NULL DEFAULT 0,
    cLaenderListeISO NVARCHAR(MAX) NOT NULL DEFAULT N'',
    nLandTyp INT NOT NULL DEFAULT 0,
    cWarengruppen NVARCHAR(MAX) NOT NULL DEFAULT N'',
    nEnthaeltArtAusWarengruppe TINYINT NOT NULL DEFAULT 0,
    nAlleOhneWarengruppe TINYINT NOT NULL DEFAULT 0,
    cPlattformen NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cShops NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cFirmen NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cZahlungsarten NVARCHAR(MAX) NOT NULL DEFAULT N'',
    nAlleOhneZahlungsart TINYINT NOT NULL DEFAULT 0,
    cVersandklassen NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cKundengruppen NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cBenutzer NVARCHAR(MAX) NOT NULL DEFAULT N'',
    nDiffAdressRechnungLieferschein INT NOT NULL DEFAULT 0,
    nEigeneFelderFilter INT NOT NULL DEFAULT 0,
    nArtikelZustandFilter INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tVersandKonfigurationEigeneFelder', N'U') IS NULL
CREATE TABLE dbo.tVersandKonfigurationEigeneFelder (
    kVersandKonfiguration INT NOT NULL,
    kAttribut INT NOT NULL,
    cWert NVARCHAR(MAX) NULL,
    nWertInt INT NULL,
    fWertDecimal DECIMAL(25,13) NULL,
    dWertDateTime DATETIME NULL,
    PRIMARY KEY (kVersandKonfiguration, kAttribut)
);

IF OBJECT_ID(N'dbo.tVersandKonfigurationArtikelZustand', N'U') IS NULL
CREATE TABLE dbo.tVersandKonfigurationArtikelZustand (
    kVersandKonfiguration INT NOT NULL,
    kZustand INT NOT NULL,
    PRIMARY KEY (kVersandKonfiguration, kZustand)
);

-- The tracking parcel list (001's CylatroTrackingPaketRepository): when a package was queued for tracking (set by the
-- queue's insert), when the carrier is asked next and the carrier that tracks it (TrackAndTraceProvider: 1 DHL, 2 DPD,
-- 3 GLS; 0 none). Chosen, as no file names these columns.
IF COL_LENGTH(N'Shipping.tPackage', N'dRegistriert') IS NULL
ALTER TABLE Shipping.tPackage ADD dRegistriert DATETIME NOT NULL DEFAULT GETDATE(), dNaechsteAbfrage DATETIME NULL, nTrackAndTraceProvider INT NOT NULL DEFAULT 0;

-- The printers of the shipping documents per user (kBenutzer 0: all users) and workstation: of each carrier's kind of
-- document (001's ShippingDruckEinstellungenRepository; the carrier and the kind by the numbers of CYLATRO.Data's
-- ShippingServiceProviderType and 001's PrintDocumentType, the page scaling by CylatroShippingPageScaling's), and of the
-- Prime labels of each Amazon shipping method (cylatroAmazonshippingdruckereinstellungen). Chosen, as no file names
-- the tables; the first commit's printer screens keep no shipping printers.
IF OBJECT_ID(N'Shipping.tShippingDruckEinstellung', N'U') IS NULL
CREATE TABLE Shipping.tShippingDruckEinstellung (
    kShippingDruckEinstellung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nShippingServiceProviderType INT NOT NULL,
    nDokumentDruckTyp INT NOT NULL,
    kBenutzer INT NOT NULL DEFAULT 0,
    cRechnername NVARCHAR(255) NOT NULL,
    cDruckername NVARCHAR(255) NOT NULL DEFAULT N'',
    nPageScaling INT NOT NULL DEFAULT 0,
    nExemplare INT NOT NULL DEFAULT 1
);

IF OBJECT_ID(N'dbo.tAmazonShippingDruckereinstellungen', N'U') IS NULL
CREATE TABLE dbo.tAmazonShippingDruckereinstellungen (
    kAmazonShippingDruckereinstellungen INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kVersandArt INT NOT NULL,
    kBenutzer INT NOT NULL DEFAULT 0,
    cRechnername NVARCHAR(255) NOT NULL,
    cDruckername NVARCHAR(255) NOT NULL DEFAULT N'',
    nPageScaling INT NOT NULL DEFAULT 0
);

-- The fields of an old shipping export template (tAdressExportVorlage, cylatroAdressexportfelder) and their extended values
-- per zone (a delivery country, or the home or foreign zone) and shipping or payment method (cylatroAdressexportfeldererweitert),
-- which 001's cylatroVersandDatenExport writes into the export file and VersanddatenexportVorlagenKonvertieren converts: tables
-- and columns as 036's templates name them (their XML), the keys chosen.
IF OBJECT_ID(N'dbo.tAdressExportFelder', N'U') IS NULL
CREATE TABLE dbo.tAdressExportFelder (
    kAdressExportFelder INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAdressExportVorlage INT NOT NULL,
    nFeldNr INT NOT NULL,
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    cWert NVARCHAR(MAX) NULL,
    cZusatzzeile NVARCHAR(MAX) NULL,
    cStandardWert NVARCHAR(MAX) NULL,
    cPrefix NVARCHAR(255) NULL,
    cSuffix NVARCHAR(255) NULL,
    nMaxlen INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tAdressExportFelderErweitert', N'U') IS NULL
CREATE TABLE dbo.tAdressExportFelderErweitert (
    kAdressExportFelderErweitert INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAdressExportVorlage INT NOT NULL,
    nFeldNr INT NOT NULL,
    cName NVARCHAR(255) NULL,
    cZone NVARCHAR(255) NULL,
    cWert NVARCHAR(MAX) NULL
);

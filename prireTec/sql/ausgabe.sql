-- The print templates that the record layer reads (cylatroLlvorlage, cylatroDruckvorlage, cylatroPrintform), in their
-- plainest form. The Wawi database holds them; this script creates the ones a database lacks.

IF OBJECT_ID(N'dbo.tLLVorlage', N'U') IS NULL
CREATE TABLE dbo.tLLVorlage (
    kLLVorlage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nTyp INT NOT NULL,
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    bData VARBINARY(MAX) NULL
);

-- The templates of a form type (tLLVorlage.nTyp) that 001's DruckVorlage offers and 036 CYLATRO_Drucke takes the first of.
IF OBJECT_ID(N'dbo.proc_ausgabeGetVorlagen', N'P') IS NULL
    EXEC(N'CREATE PROCEDURE dbo.proc_ausgabeGetVorlagen @nFormType INT
AS
SELECT kLLVorlage AS frmdesign_ID, cName AS frmdesign_Bezeichnung
FROM dbo.tLLVorlage
WHERE nTyp = @nFormType
ORDER BY kLLVorlage;');

IF OBJECT_ID(N'dbo.tDruckvorlage', N'U') IS NULL
CREATE TABLE dbo.tDruckvorlage (
    kDruckvorlage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kLLVorlage INT NOT NULL,
    kFormType INT NOT NULL,
    nAusgabe INT NOT NULL DEFAULT 0,
    kFirma INT NOT NULL DEFAULT 0,
    kSprache INT NOT NULL DEFAULT 0,
    kKundenGruppe INT NOT NULL DEFAULT 0,
    cName NVARCHAR(255) NOT NULL DEFAULT N''
);

IF OBJECT_ID(N'dbo.tPrintform', N'U') IS NULL
CREATE TABLE dbo.tPrintform (
    kPrintform INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    cWert NVARCHAR(MAX) NOT NULL DEFAULT N''
);

-- The fulfilment orders (cylatroFulfillmentauftrag) that printing and mailing read.
IF OBJECT_ID(N'dbo.tFulfillmentAuftrag', N'U') IS NULL
CREATE TABLE dbo.tFulfillmentAuftrag (
    kFulfillmentAuftrag INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kKunde INT NOT NULL DEFAULT 0,
    kLieferschein INT NOT NULL DEFAULT 0,
    kBestellung INT NOT NULL DEFAULT 0,
    kFirma INT NOT NULL DEFAULT 0,
    kSprache INT NOT NULL DEFAULT 0,
    cLieferscheinnummer NVARCHAR(255) NOT NULL DEFAULT N'',
    kWarenlager INT NOT NULL DEFAULT 0,
    nFulfillmentDienstleister INT NOT NULL DEFAULT 0,
    nStatus INT NOT NULL DEFAULT 1,
    dInBearbeitung DATETIME NULL,
    cBestellnummer NVARCHAR(255) NOT NULL DEFAULT N'',
    cKommentar NVARCHAR(MAX) NOT NULL DEFAULT N''
);

-- The dunning notices (cylatroMahnung) that the documents' mails name.
IF OBJECT_ID(N'dbo.tMahnung', N'U') IS NULL
CREATE TABLE dbo.tMahnung (
    kMahnung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kRechnung INT NOT NULL,
    nStufe INT NOT NULL DEFAULT 1,
    kSprache INT NOT NULL DEFAULT 0,
    kFirma INT NOT NULL DEFAULT 0
);

-- The mail texts of a document type (cylatroMailtexte.cylatroMailtexteTypes) in a language, and the files that each such
-- mail carries (cylatroMailtexte, cylatroMailtexteanhang).
IF OBJECT_ID(N'dbo.tMailTexte', N'U') IS NULL
CREATE TABLE dbo.tMailTexte (
    kMailTexte INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kType INT NOT NULL,
    kSprache INT NOT NULL DEFAULT 0,
    cSubject NVARCHAR(1000) NOT NULL DEFAULT N'',
    cText NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cTextHTML NVARCHAR(MAX) NOT NULL DEFAULT N''
);

IF OBJECT_ID(N'dbo.tMailTexteAnhang', N'U') IS NULL
CREATE TABLE dbo.tMailTexteAnhang (
    kMailTexteAnhang INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kType INT NOT NULL,
    kSprache INT NOT NULL DEFAULT 0,
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    bPDF VARBINARY(MAX) NULL
);

-- The mail templates of a mail type (cylatroMailvorlage; 2: the shipping mail) in a language; nAKTIV holds the platform
-- they serve (1: all). The first commit's shipping closing names the table and kMailVorlage, kMailTyp, kSprache, nAKTIV.
IF OBJECT_ID(N'dbo.tMailvorlage', N'U') IS NULL
CREATE TABLE dbo.tMailvorlage (
    kMailVorlage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kMailTyp INT NOT NULL,
    kSprache INT NOT NULL DEFAULT 0,
    nAKTIV INT NOT NULL DEFAULT 1,
    cSubject NVARCHAR(1000) NOT NULL DEFAULT N'',
    cText NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cHTML NVARCHAR(MAX) NOT NULL DEFAULT N''
);

-- The templates of the exports to file (cylatroExportvorlage), e.g. of the shipping data.
IF OBJECT_ID(N'dbo.tExportvorlage', N'U') IS NULL
CREATE TABLE dbo.tExportvorlage (
    kExportvorlage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nType INT NOT NULL,
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    cBeschreibung NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cFilenameTemplate NVARCHAR(1000) NOT NULL DEFAULT N'',
    nExistingFileAction INT NOT NULL DEFAULT 0,
    cContentXml NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cHeaderTemplate NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cBodyTemplate NVARCHAR(MAX) NOT NULL DEFAULT N''
);

-- The output system of the template management (001 Ausgabe/Vorlagenverwaltung): the template sets per type
-- (CYLATRO.Database.Entities.Report.VorlagensetEntity), the printers of a set per user and computer
-- (VorlagensetEinstellungEntity), and the template repository's items: templates, building blocks, attachments and
-- List & Label projects (CYLATRO.Ausgabe.Vorlagen.Repositories.DatabaseRepository).
IF SCHEMA_ID(N'Report') IS NULL
    EXEC(N'CREATE SCHEMA Report');

IF OBJECT_ID(N'Report.tVorlagenset', N'U') IS NULL
CREATE TABLE Report.tVorlagenset (
    kVorlagenset INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    nVorlagensettyp INT NOT NULL,
    nStandard BIT NOT NULL DEFAULT 0,
    nGlobal BIT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'Report.tVorlagensetEinstellung', N'U') IS NULL
CREATE TABLE Report.tVorlagensetEinstellung (
    kVorlagensetEinstellung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kVorlagenset INT NOT NULL,
    kBenutzer INT NOT NULL,
    cRechnername NVARCHAR(255) NOT NULL DEFAULT N'',
    cDruckername1 NVARCHAR(255) NULL,
    nKopien1 INT NOT NULL DEFAULT 1,
    cDruckername2 NVARCHAR(255) NULL,
    nKopien2 INT NOT NULL DEFAULT 0,
    cFaxname NVARCHAR(255) NULL
);

IF OBJECT_ID(N'Report.tVorlage', N'U') IS NULL
CREATE TABLE Report.tVorlage (
    kVorlage UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    nTyp INT NOT NULL,
    kVorlagensettyp INT NOT NULL DEFAULT 0,
    cDescriptor NVARCHAR(MAX) NOT NULL DEFAULT N'',
    bData VARBINARY(MAX) NULL,
    dGeaendert DATETIME NOT NULL DEFAULT GETDATE()
);

-- The dunning levels the templates' filters offer (cylatroMahnstufe) are dbo.tMahnstufe (mahnwesen.sql); the flags the
-- filters read of the companies and warehouses.

IF OBJECT_ID(N'dbo.tFirma', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tFirma', N'nAktiv') IS NULL
    ALTER TABLE dbo.tFirma ADD nAktiv TINYINT NOT NULL DEFAULT 1;

IF OBJECT_ID(N'dbo.tWarenLager', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tWarenLager', N'nGesperrt') IS NULL
    ALTER TABLE dbo.tWarenLager ADD nGesperrt TINYINT NOT NULL DEFAULT 0;

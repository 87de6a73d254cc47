-- The print templates that the record layer reads (cylatroLlvorlage, cylatroDruckvorlage, cylatroPrintform), in their
-- plainest form. The Wawi database holds them; this script creates the ones a database lacks.

IF OBJECT_ID(N'dbo.tLLVorlage', N'U') IS NULL
CREATE TABLE dbo.tLLVorlage (
    kLLVorlage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nTyp INT NOT NULL,
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    bData VARBINARY(MAX) NULL
);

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
    cLieferscheinnummer NVARCHAR(255) NOT NULL DEFAULT N''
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

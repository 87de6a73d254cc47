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

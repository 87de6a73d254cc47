-- Tables the statistics (prireTec's cylatroStatistik* classes, 001's StatistikverwaltungForm) read and write, in their
-- plainest form. The Wawi database holds them; this script creates the ones a database lacks.

IF OBJECT_ID(N'dbo.tStatistikAuswertungstyp', N'U') IS NULL
CREATE TABLE dbo.tStatistikAuswertungstyp (
    kStatistikAuswertungstyp INT NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    -- the query with the placeholders #TOP# #X# #SERIES# #JOINS# #WHERE# #GROUPBY# #HAVING# #VON# #BIS# #MWST#
    cSQLBasis NVARCHAR(MAX) NOT NULL DEFAULT N''
);

IF OBJECT_ID(N'dbo.tStatistikAuswertungstypTab', N'U') IS NULL
CREATE TABLE dbo.tStatistikAuswertungstypTab (
    kStatistikAuswertungstypTab INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kStatistikAuswertungstyp INT NOT NULL,
    cName NVARCHAR(255) NOT NULL,          -- name of the filter tab page (tpArtikel, tpKunden, tpBestellung, …)
    cSQLJoins NVARCHAR(MAX) NOT NULL DEFAULT N'',    -- one join a line
    cSQLGroupBys NVARCHAR(MAX) NOT NULL DEFAULT N'', -- one expression a line
    nSort INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tStatistikControlItem', N'U') IS NULL
CREATE TABLE dbo.tStatistikControlItem (
    kStatistikControlItem INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kStatistikAuswertungstyp INT NOT NULL,
    nAchse INT NOT NULL,                   -- 1 X axis, 2 split (series)
    cName NVARCHAR(255) NOT NULL,
    cSQLSelect NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cTOP NVARCHAR(10) NOT NULL DEFAULT N'',
    nSort INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tStatistikVorlageOrdner', N'U') IS NULL
CREATE TABLE dbo.tStatistikVorlageOrdner (
    kStatistikVorlageOrdner INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kOberordner INT NOT NULL DEFAULT 0,
    cName NVARCHAR(255) NOT NULL
);

IF OBJECT_ID(N'dbo.tStatistikvorlage', N'U') IS NULL
CREATE TABLE dbo.tStatistikvorlage (
    kStatistikVorlage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kStatistikAuswertungstyp INT NOT NULL,
    kStatistikVorlageOrdner INT NOT NULL DEFAULT 0,
    kBenutzer INT NOT NULL DEFAULT 0,      -- 0: delivered standard template
    nSort INT NOT NULL DEFAULT 0,
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    cBeschreibung NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cSQL NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cSpaltennameX NVARCHAR(255) NOT NULL DEFAULT N'X',
    cSpaltennameSeries NVARCHAR(255) NOT NULL DEFAULT N'Series',
    cZeitraum NVARCHAR(255) NOT NULL DEFAULT N'',
    BruttoFormel NVARCHAR(MAX) NOT NULL DEFAULT N''
);

IF OBJECT_ID(N'dbo.tStatistikvorlageCharteinstellung', N'U') IS NULL
CREATE TABLE dbo.tStatistikvorlageCharteinstellung (
    kStatistikvorlageCharteinstellung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kStatistikVorlage INT NOT NULL,
    cName NVARCHAR(255) NOT NULL,
    cValue NVARCHAR(MAX) NOT NULL DEFAULT N'',
    nSort INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tStatistikSteuerelement', N'U') IS NULL
CREATE TABLE dbo.tStatistikSteuerelement (
    kStatistikSteuerelement INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kStatistikVorlage INT NOT NULL,
    cName NVARCHAR(255) NOT NULL,          -- name of the filter control
    cValue NVARCHAR(MAX) NOT NULL DEFAULT N''
);

-- The new statistics' folders (cylatroStatistikbenutzerordner) and templates (CYLATRO.Statistik's EigeneVorlagenVerwaltung, a
-- template's key kStatistikvorlagenserialisierung), apart from the old statistics' ones above; the columns beside the keys and
-- names are chosen (README: the statistics engine).
IF OBJECT_ID(N'dbo.tStatistikbenutzerordner', N'U') IS NULL
CREATE TABLE dbo.tStatistikbenutzerordner (
    kStatistikBenutzerordner INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kStatistikBenutzerordnerVater INT NOT NULL DEFAULT 0,
    cName NVARCHAR(255) NOT NULL
);

IF OBJECT_ID(N'dbo.tStatistikvorlagenserialisierung', N'U') IS NULL
CREATE TABLE dbo.tStatistikvorlagenserialisierung (
    kStatistikvorlagenserialisierung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kStatistikAuswertungstyp INT NOT NULL,     -- the formula's key in the engine's catalogue (from 1001)
    kStatistikBenutzerordner INT NOT NULL DEFAULT 0,
    kBenutzer INT NOT NULL DEFAULT 0,
    cName NVARCHAR(255) NOT NULL,
    cBeschreibung NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cSpaltennameX NVARCHAR(255) NOT NULL,      -- the grouping (Tag, Monat, Jahr, Firma)
    cSpaltennameSeries NVARCHAR(255) NOT NULL, -- the fanning out (Keine or a grouping)
    cZeitraum NVARCHAR(255) NOT NULL,          -- the period's type; the last n units "Dynamisch;unit;n"
    cFilter NVARCHAR(MAX) NOT NULL DEFAULT N'' -- the filters, a line each: name=+keys (kept) or name=-keys (left out), keys separated by ;
);

-- The template manager's top folder (key 0): templates in no folder are shown in it, folders with parent 0 below it.
IF NOT EXISTS (SELECT 1 FROM dbo.tStatistikbenutzerordner WHERE kStatistikBenutzerordner = 0)
BEGIN
    SET IDENTITY_INSERT dbo.tStatistikbenutzerordner ON;
    INSERT INTO dbo.tStatistikbenutzerordner (kStatistikBenutzerordner, kStatistikBenutzerordnerVater, cName) VALUES (0, 0, N'Eigene Vorlagen');
    SET IDENTITY_INSERT dbo.tStatistikbenutzerordner OFF;
END

-- The mobile app's statistics, each on a template (the template manager warns before deleting one of them and deletes them with it).
IF SCHEMA_ID(N'Mobile') IS NULL EXEC(N'CREATE SCHEMA Mobile');
IF OBJECT_ID(N'Mobile.tStatistics', N'U') IS NULL
CREATE TABLE Mobile.tStatistics (
    kStatistics INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kStatistikVorlage INT NOT NULL -- kStatistikvorlagenserialisierung
);

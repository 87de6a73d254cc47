-- The warehouse's goods-in options that the option panels (001 Forms/Einstellungen/Lager/WarenLagerWMSOptionenWareneingang,
-- WarenLagerPTOptionenWareneingang) bind and that no file names a column for (prireTec cylatroWarenlageroptionen): the
-- columns are chosen; this script adds them where a database lacks them.
IF OBJECT_ID(N'dbo.tWarenLagerOptionen', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tWarenLagerOptionen', N'nFreierWeLieferantenArtikelAutoZuordnung') IS NULL
    ALTER TABLE dbo.tWarenLagerOptionen ADD nFreierWeLieferantenArtikelAutoZuordnung TINYINT NOT NULL DEFAULT 0;

IF OBJECT_ID(N'dbo.tWarenLagerOptionen', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tWarenLagerOptionen', N'nFreierWeEKUnbekanntHandling') IS NULL
    ALTER TABLE dbo.tWarenLagerOptionen ADD nFreierWeEKUnbekanntHandling INT NOT NULL DEFAULT 0;

IF OBJECT_ID(N'dbo.tWarenLagerOptionen', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tWarenLagerOptionen', N'nWESortArtikelByEinbuchdatum') IS NULL
    ALTER TABLE dbo.tWarenLagerOptionen ADD nWESortArtikelByEinbuchdatum TINYINT NOT NULL DEFAULT 0;

IF OBJECT_ID(N'dbo.tWarenLagerOptionen', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tWarenLagerOptionen', N'nWePlatzSortierung') IS NULL
    ALTER TABLE dbo.tWarenLagerOptionen ADD nWePlatzSortierung INT NOT NULL DEFAULT 0;

IF OBJECT_ID(N'dbo.tWarenLagerOptionen', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tWarenLagerOptionen', N'nRetoureAufVorgabeplatz') IS NULL
    ALTER TABLE dbo.tWarenLagerOptionen ADD nRetoureAufVorgabeplatz TINYINT NOT NULL DEFAULT 0;

IF OBJECT_ID(N'dbo.tWarenLagerOptionen', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tWarenLagerOptionen', N'nMHDChargeAnywhere') IS NULL
    ALTER TABLE dbo.tWarenLagerOptionen ADD nMHDChargeAnywhere TINYINT NOT NULL DEFAULT 0;

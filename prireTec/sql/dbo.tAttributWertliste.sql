-- The selection values of custom fields (prireTec.classes.Models.Attribute.Freifeld, edited in the custom field
-- dialog), one row per value in its order. The Wawi database holds tAttribut, tAttributSprache and
-- tAttributWarengruppe; this script creates the value list where a database lacks it.

IF OBJECT_ID(N'dbo.tAttributWertliste', N'U') IS NULL
CREATE TABLE dbo.tAttributWertliste (
    kAttributWertliste INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAttribut INT NOT NULL,
    nSortierung INT NOT NULL,
    cWert NVARCHAR(255) NOT NULL
);

IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = N'IX_tAttributWertliste_kAttribut')
CREATE INDEX IX_tAttributWertliste_kAttribut ON dbo.tAttributWertliste (kAttribut, nSortierung);

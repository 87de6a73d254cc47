-- The list layouts that the meta table keeps per user and computer (update 1.4.7's UserClientLayoutMigration: its task
-- counts them, its data source reads them). No file holds the table's schema: its columns are chosen, those of its
-- migration copy dbo.tUserClientLayoutMigration (ArtikellisteNameAenderung_1_4_3_0); this script creates it where a
-- database lacks it.

IF SCHEMA_ID(N'quadedor_meta') IS NULL
    EXEC(N'CREATE SCHEMA quadedor_meta');

IF OBJECT_ID(N'quadedor_meta.tUserClientLayout', N'U') IS NULL
CREATE TABLE quadedor_meta.tUserClientLayout (
    kUserClientLayout INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kBenutzer INT NOT NULL,
    cRechnername NVARCHAR(255) NOT NULL,
    cName VARCHAR(255) NOT NULL,
    cWert VARCHAR(MAX) NULL
);

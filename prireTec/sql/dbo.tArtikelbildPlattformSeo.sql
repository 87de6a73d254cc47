-- The alternative texts of an article picture on a platform per language, which the connector sync's ImageSaver writes
-- (jallaZabildplattformseo), and the picture's name in the shop (jallaZabildplattform.cBildname): no file names where
-- either is kept (chosen, README). Created or added where a database lacks them.

IF OBJECT_ID(N'dbo.tArtikelbildPlattformSeo', N'U') IS NULL
CREATE TABLE dbo.tArtikelbildPlattformSeo
(
    kArtikelbildPlattform INT NOT NULL,
    kSprache INT NOT NULL,
    cAlternativtext NVARCHAR(512) NULL,
    CONSTRAINT PK_tArtikelbildPlattformSeo PRIMARY KEY (kArtikelbildPlattform, kSprache)
);
GO

IF OBJECT_ID(N'dbo.tArtikelbildPlattform', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tArtikelbildPlattform', N'cBildname') IS NULL
ALTER TABLE dbo.tArtikelbildPlattform ADD cBildname NVARCHAR(255) NULL;
GO

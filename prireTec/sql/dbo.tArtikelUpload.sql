-- The uploads of an article: the files a buyer uploads with it (prireTec's Artikel.UploadDateien, which the article copy's
-- CopyUploadDateienStrategy copies), with their name and description per language. No file names where they are kept
-- (tables and columns chosen, README, after tArtikelDownload/tDownloadSprache). Created where a database lacks them.

IF OBJECT_ID(N'dbo.tArtikelUpload', N'U') IS NULL
CREATE TABLE dbo.tArtikelUpload
(
    kArtikelUpload INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tArtikelUpload PRIMARY KEY,
    kArtikel INT NOT NULL,
    cDateiTyp NVARCHAR(255) NULL,
    nPflicht TINYINT NOT NULL CONSTRAINT DF_tArtikelUpload_nPflicht DEFAULT (0),
    nSort INT NOT NULL CONSTRAINT DF_tArtikelUpload_nSort DEFAULT (0)
);
GO

IF OBJECT_ID(N'dbo.tArtikelUploadSprache', N'U') IS NULL
CREATE TABLE dbo.tArtikelUploadSprache
(
    kArtikelUpload INT NOT NULL,
    kSprache INT NOT NULL,
    cName NVARCHAR(255) NULL,
    cBeschreibung NVARCHAR(MAX) NULL,
    CONSTRAINT PK_tArtikelUploadSprache PRIMARY KEY (kArtikelUpload, kSprache)
);
GO

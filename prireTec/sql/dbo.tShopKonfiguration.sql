-- How the Wawi takes over what a shop's connector sends (drameTor.Konfiguration, read by the connector sync's savers):
-- no file names the table (chosen, README). One row per shop; only the options the built savers read and write.

IF OBJECT_ID(N'dbo.tShopKonfiguration', N'U') IS NULL
CREATE TABLE dbo.tShopKonfiguration
(
    kShop INT NOT NULL CONSTRAINT PK_tShopKonfiguration PRIMARY KEY,
    nBilderBeiImportLoeschen INT NOT NULL DEFAULT 0,
    nArtikelMergen INT NOT NULL DEFAULT 0,
    cVersandlandISO NVARCHAR(5) NULL,
    kDummyKategorie INT NOT NULL DEFAULT 0
);
GO

IF COL_LENGTH(N'dbo.tShopKonfiguration', N'nArtikelMergen') IS NULL
ALTER TABLE dbo.tShopKonfiguration ADD nArtikelMergen INT NOT NULL DEFAULT 0;
GO

IF COL_LENGTH(N'dbo.tShopKonfiguration', N'cVersandlandISO') IS NULL
ALTER TABLE dbo.tShopKonfiguration ADD cVersandlandISO NVARCHAR(5) NULL;
GO

IF COL_LENGTH(N'dbo.tShopKonfiguration', N'kDummyKategorie') IS NULL
ALTER TABLE dbo.tShopKonfiguration ADD kDummyKategorie INT NOT NULL DEFAULT 0;
GO

IF COL_LENGTH(N'dbo.tShopKonfiguration', N'nKundendatenAktualisieren') IS NULL
ALTER TABLE dbo.tShopKonfiguration ADD nKundendatenAktualisieren INT NOT NULL DEFAULT 0, nSteuerDurchWawiBerechnen INT NOT NULL DEFAULT 0,
    nVersandSteuernDurchWawiBerechnen INT NOT NULL DEFAULT 0;
GO

-- The shop's languages (drameTor.Sprachen), one its standard language: no file names the table (chosen, README).
IF OBJECT_ID(N'dbo.tShopSprache', N'U') IS NULL
CREATE TABLE dbo.tShopSprache
(
    kShop INT NOT NULL,
    kSprache INT NOT NULL,
    nStandard INT NOT NULL DEFAULT 0,
    CONSTRAINT PK_tShopSprache PRIMARY KEY (kShop, kSprache)
);
GO

-- The shop's company and the currency its connector sends prices in (drameTor.kFirma, drameTor.ConnectorWährung): no file
-- names these columns of tShop (chosen, README). Added where a database lacks them.
IF OBJECT_ID(N'dbo.tShop', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShop', N'kFirma') IS NULL
ALTER TABLE dbo.tShop ADD kFirma INT NOT NULL DEFAULT 0;
GO

IF OBJECT_ID(N'dbo.tShop', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShop', N'kWaehrung') IS NULL
ALTER TABLE dbo.tShop ADD kWaehrung INT NOT NULL DEFAULT 0;
GO

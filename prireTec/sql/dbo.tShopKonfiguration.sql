-- How the Wawi takes over what a shop's connector sends (drameTor.Konfiguration, read by the connector sync's savers):
-- no file names the table (chosen, README). One row per shop; only the options the built savers read.

IF OBJECT_ID(N'dbo.tShopKonfiguration', N'U') IS NULL
CREATE TABLE dbo.tShopKonfiguration
(
    kShop INT NOT NULL CONSTRAINT PK_tShopKonfiguration PRIMARY KEY,
    nBilderBeiImportLoeschen INT NOT NULL DEFAULT 0
);
GO

-- A shop's languages, one of them its standard language (drameTor.Sprachen, drameTorsprache): no file names the table
-- (chosen, README).
IF OBJECT_ID(N'dbo.tShopSprache', N'U') IS NULL
CREATE TABLE dbo.tShopSprache
(
    kShop INT NOT NULL,
    kSprache INT NOT NULL,
    nStandard INT NOT NULL DEFAULT 0,
    CONSTRAINT PK_tShopSprache PRIMARY KEY (kShop, kSprache)
);
GO

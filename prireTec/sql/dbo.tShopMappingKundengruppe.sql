-- Which customer group of the Wawi a shop's customer group is (drameTormappingkundengruppe: the connector's category and
-- product savers read it): per shop the Wawi's group and the id under which the shop names it. No file holds the
-- table's schema; this script creates it where a database lacks it.

IF OBJECT_ID(N'dbo.tShopMappingKundengruppe', N'U') IS NULL
CREATE TABLE dbo.tShopMappingKundengruppe (
    kShop INT NOT NULL,
    kKundengruppe INT NOT NULL,
    cPKShop NVARCHAR(255) NOT NULL,
    CONSTRAINT PK_tShopMappingKundengruppe PRIMARY KEY (kShop, kKundengruppe)
);

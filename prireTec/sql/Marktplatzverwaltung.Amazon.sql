-- Tables and columns the marketplace window's Amazon lists read that no file names (chosen, README): the positions of the
-- multi-channel fulfilment orders (AmazonFulfillmentAuftragPosRepository), three columns of the fulfilment orders
-- (AmazonFulfillmentAuftragsRepository; the table itself in ausgabe.sql) and three of the new offers
-- (AmazonAufzuschaltendeAngeboteRepository; the first commit's listing dialog writes the others), and three that the
-- offers list reads (AmazonAngebotsRepository). Created or added where a database lacks them.

IF OBJECT_ID(N'dbo.tFulfillmentAuftragPos', N'U') IS NULL
CREATE TABLE dbo.tFulfillmentAuftragPos (
    kFulfillmentAuftragPos INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kFulfillmentAuftrag INT NOT NULL,
    kArtikel INT NULL,
    fAnzahl DECIMAL(25, 13) NULL,
    nStatus INT NULL,
    cGeschenkText NVARCHAR(MAX) NULL,
    cHinweis NVARCHAR(MAX) NULL,
    cIdentCode NVARCHAR(255) NULL,
    cErrorType NVARCHAR(255) NULL,
    nErrorCode INT NULL,
    cErrorMessage NVARCHAR(MAX) NULL,
    cAbhilfe NVARCHAR(MAX) NULL,
    cVersandland NVARCHAR(255) NULL
);
GO

IF OBJECT_ID(N'dbo.tFulfillmentAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tFulfillmentAuftrag', N'dErstellt') IS NULL
ALTER TABLE dbo.tFulfillmentAuftrag ADD dErstellt DATETIME NULL;
GO
IF OBJECT_ID(N'dbo.tFulfillmentAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tFulfillmentAuftrag', N'cLieferprioritaet') IS NULL
ALTER TABLE dbo.tFulfillmentAuftrag ADD cLieferprioritaet NVARCHAR(255) NULL; -- none: Standard
GO
IF OBJECT_ID(N'dbo.tFulfillmentAuftrag', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tFulfillmentAuftrag', N'cFehlermeldung') IS NULL
ALTER TABLE dbo.tFulfillmentAuftrag ADD cFehlermeldung NVARCHAR(MAX) NULL;
GO

IF OBJECT_ID(N'dbo.pf_amazon_angebot_neu', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.pf_amazon_angebot_neu', N'cConditionNote') IS NULL
ALTER TABLE dbo.pf_amazon_angebot_neu ADD cConditionNote NVARCHAR(MAX) NULL;
GO
IF OBJECT_ID(N'dbo.pf_amazon_angebot_neu', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.pf_amazon_angebot_neu', N'nFulfillmentChannel') IS NULL
ALTER TABLE dbo.pf_amazon_angebot_neu ADD nFulfillmentChannel INT NULL;
GO
IF OBJECT_ID(N'dbo.pf_amazon_angebot_neu', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.pf_amazon_angebot_neu', N'cShippingGroup') IS NULL
ALTER TABLE dbo.pf_amazon_angebot_neu ADD cShippingGroup NVARCHAR(255) NULL;
GO

-- The offers list (AmazonAngebotsRepository): the offer's condition, its error count and the account's price sending.
IF OBJECT_ID(N'dbo.pf_amazon_angebot', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.pf_amazon_angebot', N'nCondition') IS NULL
ALTER TABLE dbo.pf_amazon_angebot ADD nCondition INT NULL;
GO
IF OBJECT_ID(N'dbo.pf_amazon_angebot_ext', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.pf_amazon_angebot_ext', N'nFehlerAnzahl') IS NULL
ALTER TABLE dbo.pf_amazon_angebot_ext ADD nFehlerAnzahl INT NULL;
GO
IF OBJECT_ID(N'dbo.pf_user', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.pf_user', N'nPreisSenden') IS NULL
ALTER TABLE dbo.pf_user ADD nPreisSenden TINYINT NULL;
GO

-- The customer group of an Amazon account's business (B2B) buyers on a marketplace (AmazonKundengruppenService, the order
-- take-over; chosen, README).
IF SCHEMA_ID(N'Amazon') IS NULL
EXEC (N'CREATE SCHEMA Amazon');
GO
IF OBJECT_ID(N'Amazon.tB2BKundengruppe', N'U') IS NULL
CREATE TABLE Amazon.tB2BKundengruppe (
    kUser INT NOT NULL,
    kPlattform INT NOT NULL,
    kKundenGruppe INT NOT NULL,
    PRIMARY KEY (kUser, kPlattform)
);
GO

-- What the order take-over reads of an Amazon marketplace (AmazonPlattformService, AmazonPlattform; chosen, README): Amazon's
-- marketplace id, the language of its orders, the code an account's order note puts for <PCODE>.
IF OBJECT_ID(N'dbo.tPlattform', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tPlattform', N'cMarketplaceId') IS NULL
ALTER TABLE dbo.tPlattform ADD cMarketplaceId NVARCHAR(50) NULL;
GO
IF OBJECT_ID(N'dbo.tPlattform', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tPlattform', N'kSprache') IS NULL
ALTER TABLE dbo.tPlattform ADD kSprache INT NULL;
GO
IF OBJECT_ID(N'dbo.tPlattform', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tPlattform', N'cAnmerkungCode') IS NULL
ALTER TABLE dbo.tPlattform ADD cAnmerkungCode NVARCHAR(50) NULL;
GO

-- How an Amazon account takes part in Amazon's VAT calculation service and its countries (miroDex.VcsModus/VcsLänder, the
-- take-over's invoice lock; chosen, README).
IF OBJECT_ID(N'dbo.pf_user', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.pf_user', N'nVcsModus') IS NULL
ALTER TABLE dbo.pf_user ADD nVcsModus INT NOT NULL DEFAULT 0;
GO
IF OBJECT_ID(N'dbo.pf_user', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.pf_user', N'cVcsLaender') IS NULL
ALTER TABLE dbo.pf_user ADD cVcsLaender NVARCHAR(255) NULL;
GO

-- The global rules of the automatic price adjustment (APA) of an Amazon account on a marketplace (AmazonAPAEinstellungen,
-- 036 CYLATRO_AmazonAPAUsersettings): the six columns of the old offers list's APASettings record; table and key chosen,
-- README. The two numbers keep one bit for each checked box of the window.
IF OBJECT_ID(N'dbo.pf_amazon_apa_einstellungen', N'U') IS NULL
CREATE TABLE dbo.pf_amazon_apa_einstellungen (
    kUser INT NOT NULL,
    nPlattform INT NOT NULL,
    fAPAPreisabstand FLOAT NOT NULL DEFAULT 0,
    nIstAPAPreisabstandProzentual INT NOT NULL DEFAULT 0,
    fAPAPreisabstandFBA FLOAT NOT NULL DEFAULT 0,
    nIstAPAPreisabstandFBAProzentual INT NOT NULL DEFAULT 0,
    nAPASellerPositiveFeedbackRating INT NOT NULL DEFAULT 0,
    nAPAShippingTime INT NOT NULL DEFAULT 0,
    PRIMARY KEY (kUser, nPlattform)
);
GO

-- The template of an Amazon category (IVorlageGateway: a group's Vorlage by group name and marketplace), which every step
-- of the Amazon listing reads: one row a field of the category's flat file, with its id, shown name, whether it is
-- required, its definition, its valid values and the value the group gives it. No file names this store: table and
-- columns chosen, README; cVorlage holds the table as DataTable XML with its schema.
IF OBJECT_ID(N'dbo.pf_amazon_vorlage', N'U') IS NULL
CREATE TABLE dbo.pf_amazon_vorlage (
    cGroupName NVARCHAR(255) NOT NULL,
    kPlattform INT NOT NULL,
    cVorlage NVARCHAR(MAX) NOT NULL,
    PRIMARY KEY (cGroupName, kPlattform)
);
GO

-- The Amazon variations of the listing (IAmazonDatabaseGateway: IAmazonVariationen, the variations of a variation theme,
-- the Wawi's variations mapped to them): an Amazon variation with the id of the flat file's field that takes its value
-- (Color → color_name), the variations each variation theme of a category consists of, and the name of a Wawi variation
-- (tEigenschaftSprache.cName) mapped to an Amazon variation. No file names this store: tables and columns chosen, README.
IF OBJECT_ID(N'dbo.pf_amazon_variationen', N'U') IS NULL
CREATE TABLE dbo.pf_amazon_variationen (
    kAmazonVariationen INT IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    cItemId NVARCHAR(255) NOT NULL
);
GO
IF OBJECT_ID(N'dbo.pf_amazon_variationtheme', N'U') IS NULL
CREATE TABLE dbo.pf_amazon_variationtheme (
    cVariationTheme NVARCHAR(255) NOT NULL,
    kAmazonVariationen INT NOT NULL,
    PRIMARY KEY (cVariationTheme, kAmazonVariationen)
);
GO
IF OBJECT_ID(N'dbo.pf_amazon_variation_mapping', N'U') IS NULL
CREATE TABLE dbo.pf_amazon_variation_mapping (
    cWawiVariation NVARCHAR(255) NOT NULL PRIMARY KEY,
    kAmazonVariationen INT NOT NULL
);
GO

-- The comments of an Amazon account's FBA orders per language (AmazonFBAOrderComments, 036 CYLATRO_AmazonFbaKommentare), at
-- most 1000 characters as the window says; table and columns chosen, README.
IF OBJECT_ID(N'dbo.pf_amazon_fba_kommentar', N'U') IS NULL
CREATE TABLE dbo.pf_amazon_fba_kommentar (
    kUser INT NOT NULL,
    kSprache INT NOT NULL,
    cKommentar NVARCHAR(1000) NOT NULL DEFAULT N'',
    PRIMARY KEY (kUser, kSprache)
);
GO

-- The eBay sync's tables and columns that no file of the first commit spells out (chosen; see README, 001 eBay):
-- the eBay log book (ebay_logbuch, which the debug settings count), the sales deleted in the Wawi that the order import
-- does not bring back (ebay_transaction_deleted, named after the first commit's EbayTransactionDeletedEntity), and the
-- columns of a checkout position that the order service writes beside those the first commit's SQL names. This script
-- adds what a database lacks.

IF OBJECT_ID(N'dbo.ebay_logbuch', N'U') IS NULL
    CREATE TABLE dbo.ebay_logbuch (
        kLogbuch INT IDENTITY(1, 1) NOT NULL PRIMARY KEY,
        kEbayUser INT NOT NULL,
        nBereich INT NOT NULL,
        nStufe INT NOT NULL,
        cTitel NVARCHAR(255) NOT NULL,
        cText NVARCHAR(MAX) NOT NULL,
        dDatum DATETIME NOT NULL);

IF OBJECT_ID(N'dbo.ebay_transaction_deleted', N'U') IS NULL
    CREATE TABLE dbo.ebay_transaction_deleted (
        ItemID NVARCHAR(50) NOT NULL,
        TransactionID NVARCHAR(50) NOT NULL,
        nCheckout BIT NOT NULL DEFAULT 0,
        dGeloescht DATETIME NOT NULL DEFAULT GETDATE(),
        PRIMARY KEY (ItemID, TransactionID));

IF COL_LENGTH(N'dbo.ebay_checkoutpos', N'kXCheckoutPos') IS NULL
    ALTER TABLE dbo.ebay_checkoutpos ADD kXCheckoutPos INT NULL;
IF COL_LENGTH(N'dbo.ebay_checkoutpos', N'fAnzahl') IS NULL
    ALTER TABLE dbo.ebay_checkoutpos ADD fAnzahl DECIMAL(25, 13) NULL;
IF COL_LENGTH(N'dbo.ebay_checkoutpos', N'fPreis') IS NULL
    ALTER TABLE dbo.ebay_checkoutpos ADD fPreis DECIMAL(25, 13) NULL;

-- The listing steps of the sync (CallEbaySynchronize with EbaySynchronizeRepository): the upload results last fetched per
-- account, the version of a site's metadata, a listing's error flag, its automatic listing from a template and the time
-- of its last revision on eBay.
IF COL_LENGTH(N'dbo.ebay_user', N'kAddItemSuccessMax') IS NULL
    ALTER TABLE dbo.ebay_user ADD kAddItemSuccessMax BIGINT NULL;
IF COL_LENGTH(N'dbo.ebay_user', N'kAddItemErrorMax') IS NULL
    ALTER TABLE dbo.ebay_user ADD kAddItemErrorMax BIGINT NULL;
IF COL_LENGTH(N'dbo.ebay_user', N'nLagerbestaendeAendern') IS NULL
    ALTER TABLE dbo.ebay_user ADD nLagerbestaendeAendern TINYINT NULL;
IF COL_LENGTH(N'dbo.ebay_xx_sites', N'nVersion') IS NULL
    ALTER TABLE dbo.ebay_xx_sites ADD nVersion INT NULL;
IF COL_LENGTH(N'dbo.ebay_item', N'nFehler') IS NULL
    ALTER TABLE dbo.ebay_item ADD nFehler TINYINT NULL;
IF COL_LENGTH(N'dbo.ebay_item', N'nAutomatischEinstellen') IS NULL
    ALTER TABLE dbo.ebay_item ADD nAutomatischEinstellen TINYINT NULL;
IF COL_LENGTH(N'dbo.ebay_item', N'dLetzteAktualisierung') IS NULL
    ALTER TABLE dbo.ebay_item ADD dLetzteAktualisierung DATETIME NULL;
IF COL_LENGTH(N'dbo.ebay_item_adderror', N'kEbayuser') IS NULL
    ALTER TABLE dbo.ebay_item_adderror ADD kEbayuser INT NULL;
IF COL_LENGTH(N'dbo.ebay_item_reviseerror', N'kEbayuser') IS NULL
    ALTER TABLE dbo.ebay_item_reviseerror ADD kEbayuser INT NULL;
IF COL_LENGTH(N'dbo.tHintergrundDienst', N'nUpdateBilderBeschreibung') IS NULL
    ALTER TABLE dbo.tHintergrundDienst ADD nUpdateBilderBeschreibung TINYINT NULL;
IF COL_LENGTH(N'dbo.tHintergrundDienst', N'nEbayAuftragSofortErstellen') IS NULL
    ALTER TABLE dbo.tHintergrundDienst ADD nEbayAuftragSofortErstellen TINYINT NULL;

-- The offers to interested buyers (CallEbayNegotiationService): the listings eBay names eligible, the offers to send and
-- what became of the sent ones.
IF SCHEMA_ID(N'Ebay') IS NULL
    EXEC (N'CREATE SCHEMA Ebay');
IF OBJECT_ID(N'Ebay.tNegotiationEligibleItem', N'U') IS NULL
    CREATE TABLE Ebay.tNegotiationEligibleItem (
        kEbayUser INT NOT NULL,
        nSiteId INT NOT NULL,
        cItemId NVARCHAR(50) NOT NULL,
        dErstellt DATETIME NOT NULL,
        PRIMARY KEY (kEbayUser, nSiteId, cItemId));
IF OBJECT_ID(N'Ebay.tNegotiationOffer', N'U') IS NULL
    CREATE TABLE Ebay.tNegotiationOffer (
        kNegotiationOffer INT IDENTITY(1, 1) NOT NULL PRIMARY KEY,
        kEbayUser INT NOT NULL,
        cItemId NVARCHAR(50) NOT NULL,
        nSiteId INT NOT NULL,
        fRabattProzent DECIMAL(25, 13) NOT NULL,
        cNachricht NVARCHAR(MAX) NULL,
        nSendManually TINYINT NOT NULL DEFAULT 0,
        dGesendet DATETIME NULL);
IF OBJECT_ID(N'Ebay.tNegotiationOfferStatus', N'U') IS NULL
    CREATE TABLE Ebay.tNegotiationOfferStatus (
        kNegotiationOffer INT NOT NULL,
        cStatus NVARCHAR(50) NOT NULL,
        dStatus DATETIME NOT NULL);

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

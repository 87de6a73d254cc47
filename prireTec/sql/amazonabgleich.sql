-- The Amazon reconciliation log that the VCS self-invoice run writes (its SQL log target) and the marketplace log viewer
-- reads: one session per run (nTyp 3 the VCS run; nStatus 16 done, 64 with warnings, 129 failed, 254 error) and its entries.
IF OBJECT_ID(N'dbo.tAmazonabgleichLogsitzung', N'U') IS NULL
CREATE TABLE dbo.tAmazonabgleichLogsitzung (
    kAmazonabgleichLogsitzung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cRechnername NVARCHAR(255) NULL,
    kBenutzer INT NOT NULL,
    nTyp INT NOT NULL,
    dStart DATETIME2 NOT NULL,
    dEnde DATETIME2 NULL,
    nStatus INT NOT NULL DEFAULT 0,
    cStatusMeldung NVARCHAR(MAX) NULL
);
GO

IF OBJECT_ID(N'dbo.tVcsSelfInvoiceLogeintrag', N'U') IS NULL
CREATE TABLE dbo.tVcsSelfInvoiceLogeintrag (
    kVcsSelfInvoiceLogeintrag INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAmazonabgleichLogsitzung INT NOT NULL,
    kUser INT NOT NULL DEFAULT 0,
    dZeitpunkt DATETIME2 NOT NULL,
    nSchweregrad TINYINT NOT NULL,
    cMeldung NVARCHAR(MAX) NULL
);
GO

-- The VCS Lite upload queue that the marketplace window's upload list reads and requeues (VcsLiteBeleguploadRepository,
-- CYLATRO.Data's VcsLiteUploadQueueRepository). No file names it (it follows Amazon.tIduUploadQueue): created where a
-- database lacks it, with the columns those two read and write.
IF SCHEMA_ID(N'Amazon') IS NULL
    EXEC(N'CREATE SCHEMA Amazon');
GO

IF OBJECT_ID(N'Amazon.tVcsLiteUploadQueue', N'U') IS NULL
CREATE TABLE Amazon.tVcsLiteUploadQueue (
    kVcsLiteUploadQueue INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kExternerBeleg INT NOT NULL,
    kUser INT NOT NULL,
    cOrderId NVARCHAR(255) NULL,
    nBelegtyp INT NOT NULL DEFAULT 0,
    cBelegnummer NVARCHAR(255) NULL,
    dBelegdatumUtc DATETIME NOT NULL,
    dLetzteStatusAenderung DATETIME NULL,
    nStatus INT NOT NULL DEFAULT 0,
    dAusgabeGestartetUtc DATETIME NULL,
    dAusgabeBeendetUtc DATETIME NULL,
    dUploadErfolgtUtc DATETIME NULL,
    cMeldung NVARCHAR(MAX) NULL,
    nAusgabeVersuche INT NOT NULL DEFAULT 0,
    nUploadVersuche INT NOT NULL DEFAULT 0
);
GO

-- The PDF creation of the upload queues (001's CYLATRO.Ausgabe.PdfCreator.PdfCreator) keeps each printed document in
-- dbo.tFile (named by the first commit: kFile, bFile) and names it on its queue entry: kFile and cDateiname, the file id and
-- name that the first commit's upload reads of an entry (chosen columns, added where missing).
IF OBJECT_ID(N'dbo.tFile', N'U') IS NULL
CREATE TABLE dbo.tFile (
    kFile INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    bFile VARBINARY(MAX) NULL,
    kFileTyp INT NULL
);
GO

IF COL_LENGTH(N'Amazon.tVcsLiteUploadQueue', N'kFile') IS NULL
    ALTER TABLE Amazon.tVcsLiteUploadQueue ADD kFile INT NULL, cDateiname NVARCHAR(255) NULL;
GO

IF OBJECT_ID(N'Amazon.tIduUploadQueue', N'U') IS NOT NULL AND COL_LENGTH(N'Amazon.tIduUploadQueue', N'kFile') IS NULL
    ALTER TABLE Amazon.tIduUploadQueue ADD kFile INT NULL, cDateiname NVARCHAR(255) NULL;
GO
-- The VCS and VCS Lite documents of the marketplace window's bookings lists (VcsBuchungsdatenRepository,
-- VcsLiteBuchungsdatenRepository and their positions' and history repositories; the correction wizard's services). The first
-- commit names Amazon.tVcs (kUser, OrderID, kMessageId) and Amazon.tVcsLite (kUser, OrderID) only: one row a position, the
-- columns named after the lists' row properties (the sort names the lists' view models give: the times with "d", the
-- first prices of Amazon.tVcs with "f"), the document's state on each of its positions. A document is the positions of
-- an account with one identifier, the (VAT) invoice number or else the transaction id. The history tables hold earlier
-- states of positions, with the columns of their table.
IF OBJECT_ID(N'Amazon.tVcs', N'U') IS NULL
CREATE TABLE Amazon.tVcs (
    kVcs BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kUser INT NOT NULL,
    OrderID NVARCHAR(255) NULL,
    OrderDate DATETIME2 NULL,
    ShipmentDate DATETIME2 NULL,
    TransactionID NVARCHAR(255) NULL,
    SKU NVARCHAR(255) NULL,
    ASIN NVARCHAR(255) NULL,
    Quantity INT NOT NULL DEFAULT 0,
    fTaxInclusivePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    fTaxExclusivePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    fShippingTaxInclusivePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    fShippingTaxExclusivePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    fGiftwrapTaxInclusivePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    fGiftwrapTaxExclusivePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    TaxRate DECIMAL(18,4) NOT NULL DEFAULT 0,
    Currency NVARCHAR(255) NULL,
    OURPRICETaxInclusiveSellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    OURPRICETaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    OURPRICETaxExclusiveSellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    OURPRICETaxInclusivePromoAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    OURPRICETaxAmountPromo DECIMAL(18,4) NOT NULL DEFAULT 0,
    OURPRICETaxExclusivePromoAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    SHIPPINGTaxInclusiveSellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    SHIPPINGTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    SHIPPINGTaxExclusiveSellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    SHIPPINGTaxInclusivePromoAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    SHIPPINGTaxAmountPromo DECIMAL(18,4) NOT NULL DEFAULT 0,
    SHIPPINGTaxExclusivePromoAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    GIFTWRAPTaxInclusiveSellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    GIFTWRAPTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    GIFTWRAPTaxExclusiveSellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
    GIFTWRAPTaxInclusivePromoAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    GIFTWRAPTaxAmountPromo DECIMAL(18,4) NOT NULL DEFAULT 0,
    GIFTWRAPTaxExclusivePromoAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ConvertedTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    dErstelltUtc DATETIME2 NOT NULL DEFAULT SYSUTCDATETIME(),
    dAktualisiertUtc DATETIME2 NOT NULL DEFAULT SYSUTCDATETIME(),
    dStatusAktualisiertUtc DATETIME2 NULL,
    dVerarbeitetUtc DATETIME2 NULL,
    kMessageId BIGINT NULL,
    nBuchungsdatenDocumenttyp INT NOT NULL DEFAULT 0,
    TransactionType NVARCHAR(50) NULL,
    nFehlercode INT NOT NULL DEFAULT 0,
    cFehler NVARCHAR(MAX) NULL,
    nSchweregrad TINYINT NOT NULL DEFAULT 0,
    nFehlgeschlagenAnzahl INT NOT NULL DEFAULT 0,
    kExternerBeleg INT NULL,
    nManuellVerarbeiten BIT NOT NULL DEFAULT 0,
    nIgnoriereFehlerVerarbeiteManuell BIT NOT NULL DEFAULT 0,
    ShipFromCountry NVARCHAR(10) NULL,
    ShipToCountry NVARCHAR(10) NULL,
    VatInvoiceNumber NVARCHAR(255) NULL,
    OriginalVatInvoiceNumber NVARCHAR(255) NULL,
    InvoiceUrl NVARCHAR(MAX) NULL,
    nWarteAufVerarbeitung BIT NOT NULL DEFAULT 0,
    nFehlerhaft BIT NOT NULL DEFAULT 0
);
GO

IF OBJECT_ID(N'Amazon.tVcsHistory', N'U') IS NULL
BEGIN
    -- The union keeps the IDENTITY of kVcs out of the copy.
    SELECT * INTO Amazon.tVcsHistory FROM Amazon.tVcs WHERE 1 = 0 UNION ALL SELECT * FROM Amazon.tVcs WHERE 1 = 0;
    ALTER TABLE Amazon.tVcsHistory ADD kVcsHistory BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY;
END
GO

IF OBJECT_ID(N'Amazon.tVcsLite', N'U') IS NULL
CREATE TABLE Amazon.tVcsLite (
    kVcsLite INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kUser INT NOT NULL,
    OrderID NVARCHAR(255) NULL,
    OrderDate DATETIME2 NULL,
    ShippingDate DATETIME2 NULL,
    TransactionID NVARCHAR(255) NULL,
    SKU NVARCHAR(255) NULL,
    ASIN NVARCHAR(255) NULL,
    QuantityPurchased DECIMAL(18,4) NULL,
    ItemVatInclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ItemVatAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ItemVatExclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ItemVatRate DECIMAL(18,4) NOT NULL DEFAULT 0,
    ItemPromoVatInclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ItemPromoVatAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ItemPromoVatExclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ItemPromoVatRate DECIMAL(18,4) NOT NULL DEFAULT 0,
    ShippingVatInclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ShippingVatAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ShippingVatExclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ShippingVatRate DECIMAL(18,4) NOT NULL DEFAULT 0,
    ShippingPromoVatInclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ShippingPromoVatAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ShippingPromoVatExclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    ShippingPromoVatRate DECIMAL(18,4) NOT NULL DEFAULT 0,
    GiftWrapVatInclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    GiftWrapVatAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    GiftWrapVatExclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    GiftWrapVatRate DECIMAL(18,4) NOT NULL DEFAULT 0,
    GiftPromoVatInclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    GiftPromoVatExclAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    GiftPromoVatAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
    GiftPromoVatRate DECIMAL(18,4) NOT NULL DEFAULT 0,
    Currency NVARCHAR(255) NULL,
    OrderItemID NVARCHAR(255) NULL,
    ProductName NVARCHAR(255) NULL,
    ShippingID NVARCHAR(255) NULL,
    ItemPromotionID NVARCHAR(255) NULL,
    ShipPromotionID NVARCHAR(255) NULL,
    GiftPromotionID NVARCHAR(255) NULL,
    BuyerVatNumber NVARCHAR(255) NULL,
    SellerVatNumber NVARCHAR(255) NULL,
    PurchaseOrderNumber NVARCHAR(255) NULL,
    RecipientName NVARCHAR(255) NULL,
    BuyerName NVARCHAR(255) NULL,
    BuyerCompanyName NVARCHAR(255) NULL,
    ShipServiceLevel NVARCHAR(255) NULL,
    ShipAddress1 NVARCHAR(255) NULL,
    ShipAddress2 NVARCHAR(255) NULL,
    ShipAddress3 NVARCHAR(255) NULL,
    ShipCity NVARCHAR(255) NULL,
    ShipState NVARCHAR(255) NULL,
    ShipPostalCode NVARCHAR(255) NULL,
    ShipCountry NVARCHAR(255) NULL,
    ShipPhoneNumber NVARCHAR(255) NULL,
    BillingName NVARCHAR(255) NULL,
    BillAddress1 NVARCHAR(255) NULL,
    BillAddress2 NVARCHAR(255) NULL,
    BillAddress3 NVARCHAR(255) NULL,
    BillCity NVARCHAR(255) NULL,
    BillState NVARCHAR(255) NULL,
    BillPostalCode NVARCHAR(255) NULL,
    BillCountry NVARCHAR(255) NULL,
    BillingPhoneNumber NVARCHAR(255) NULL,
    ShipFromCity NVARCHAR(255) NULL,
    ShipFromState NVARCHAR(255) NULL,
    ShipFromCountry NVARCHAR(255) NULL,
    ShipFromPostalCode NVARCHAR(255) NULL,
    FulfilledBy NVARCHAR(255) NULL,
    InvoiceNumber NVARCHAR(255) NULL,
    InvoiceStatus NVARCHAR(255) NULL,
    InvoiceStatusDescription NVARCHAR(255) NULL,
    LegacyCustomerOrderItemId NVARCHAR(255) NULL,
    RecommendedInvoiceFormat NVARCHAR(255) NULL,
    IsInvoiceCorrected BIT NOT NULL DEFAULT 0,
    OriginalVatInvoiceNumber NVARCHAR(255) NULL,
    InvoiceCorrectionDetails NVARCHAR(255) NULL,
    BuyerTaxRegistrationType NVARCHAR(255) NULL,
    BuyerEInvoiceAccountId NVARCHAR(255) NULL,
    IsBuyerPhysicallyPresent BIT NOT NULL DEFAULT 0,
    IsSellerPhysicallyPresent BIT NOT NULL DEFAULT 0,
    CitationEs NVARCHAR(255) NULL,
    CitationIt NVARCHAR(255) NULL,
    CitationFr NVARCHAR(255) NULL,
    CitationDe NVARCHAR(255) NULL,
    CitationEn NVARCHAR(255) NULL,
    ExportOutsideEu BIT NULL,
    IsAmazonInvoiced BIT NOT NULL DEFAULT 0,
    dErstelltUtc DATETIME2 NOT NULL DEFAULT SYSUTCDATETIME(),
    dAktualisiertUtc DATETIME2 NOT NULL DEFAULT SYSUTCDATETIME(),
    dStatusAktualisiertUtc DATETIME2 NULL,
    dVerarbeitetUtc DATETIME2 NULL,
    kMessageId BIGINT NULL,
    nBuchungsdatenDocumenttyp INT NOT NULL DEFAULT 0,
    TransactionType NVARCHAR(50) NULL,
    nFehlercode INT NOT NULL DEFAULT 0,
    cFehler NVARCHAR(MAX) NULL,
    nSchweregrad TINYINT NOT NULL DEFAULT 0,
    nFehlgeschlagenAnzahl INT NOT NULL DEFAULT 0,
    kExternerBeleg INT NULL,
    nManuellVerarbeiten BIT NOT NULL DEFAULT 0,
    nIgnoriereFehlerVerarbeiteManuell BIT NOT NULL DEFAULT 0,
    dFehlgeschlagenUtc DATETIME2 NULL
);
GO

IF OBJECT_ID(N'Amazon.tVcsLiteHistory', N'U') IS NULL
BEGIN
    -- The union keeps the IDENTITY of kVcsLite out of the copy.
    SELECT * INTO Amazon.tVcsLiteHistory FROM Amazon.tVcsLite WHERE 1 = 0 UNION ALL SELECT * FROM Amazon.tVcsLite WHERE 1 = 0;
    ALTER TABLE Amazon.tVcsLiteHistory ADD kVcsLiteHistory INT IDENTITY(1,1) NOT NULL PRIMARY KEY;
END
GO


-- The VCS run (001 AmazonVcsInvoiceService): the Amazon orders an external document books (no file creates
-- Rechnung.tExternerBelegTransaktion; the booking data overview reads these two columns) and the latest VCS shipment
-- date per account and country shipped from (the first commit's BestelldatumLand; its columns are chosen).
IF OBJECT_ID(N'Rechnung.tExternerBelegTransaktion', N'U') IS NULL
CREATE TABLE Rechnung.tExternerBelegTransaktion (
    kExternerBelegTransaktion INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kExternerBeleg INT NOT NULL,
    cExterneAuftragsnummer NVARCHAR(255) NOT NULL
);
GO

IF OBJECT_ID(N'Amazon.tBestelldatumLand', N'U') IS NULL
CREATE TABLE Amazon.tBestelldatumLand (
    kUser INT NOT NULL,
    cShipFromCountry NVARCHAR(10) NOT NULL,
    dVcsDatum DATETIME2 NOT NULL,
    PRIMARY KEY (kUser, cShipFromCountry)
);
GO

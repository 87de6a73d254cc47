-- The marketplace window's further channels' events and offer errors (prireTec.DbaLayer.Marktplatzverwaltung.Repository:
-- ScxWichtigeEreignisseRepository, ScxAngeboteFehlerRepository; CYLATRO.Data's NotificationDetailRepository;
-- CYLATRO.Wawi's ScxNotificationService). No file names these tables: the Wawi database holds them; this script creates
-- them where a database lacks them.

IF SCHEMA_ID(N'SCX') IS NULL
    EXEC(N'CREATE SCHEMA SCX');

IF OBJECT_ID(N'SCX.tNotification', N'U') IS NULL
CREATE TABLE SCX.tNotification (
    kNotification INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nTyp TINYINT NOT NULL,
    nSeverity TINYINT NOT NULL,
    kEntity BIGINT NOT NULL DEFAULT 0,
    kShop INT NOT NULL DEFAULT 0,
    cReferenz NVARCHAR(255) NULL,
    dErstelltUtc DATETIME NOT NULL DEFAULT GETUTCDATE(),
    nGelesen BIT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'SCX.tNotificationDetail', N'U') IS NULL
CREATE TABLE SCX.tNotificationDetail (
    kNotificationDetail INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kNotification INT NOT NULL,
    cCode NVARCHAR(255) NULL,
    cNachricht NVARCHAR(MAX) NULL
);

IF OBJECT_ID(N'SCX.tOfferFehler', N'U') IS NULL
CREATE TABLE SCX.tOfferFehler (
    kOfferFehler INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kOffer BIGINT NOT NULL,
    cCode NVARCHAR(255) NULL,
    cNachricht NVARCHAR(MAX) NULL,
    cNachrichtLang NVARCHAR(MAX) NULL,
    dErstelltUtc DATETIME NOT NULL DEFAULT GETUTCDATE()
);

-- The columns the further channels' offer list reads (SCXAngeboteRepository) beyond those the first commit's SQL names,
-- named after the list's row; added where a database lacks them.
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'cTitel') IS NULL
    ALTER TABLE SCX.tOffer ADD cTitel NVARCHAR(255) NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'fNettoPreis') IS NULL
    ALTER TABLE SCX.tOffer ADD fNettoPreis DECIMAL(25,13) NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'fMenge') IS NULL
    ALTER TABLE SCX.tOffer ADD fMenge DECIMAL(25,13) NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'nStatus') IS NULL
    ALTER TABLE SCX.tOffer ADD nStatus TINYINT NOT NULL DEFAULT 0;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'nWawiStatus') IS NULL
    ALTER TABLE SCX.tOffer ADD nWawiStatus INT NOT NULL DEFAULT 0;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'dAblaufdatum') IS NULL
    ALTER TABLE SCX.tOffer ADD dAblaufdatum DATETIME NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'cChannelKategorieId') IS NULL
    ALTER TABLE SCX.tOffer ADD cChannelKategorieId NVARCHAR(255) NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'cChannelKategorieName') IS NULL
    ALTER TABLE SCX.tOffer ADD cChannelKategorieName NVARCHAR(255) NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'dAktivSeit') IS NULL
    ALTER TABLE SCX.tOffer ADD dAktivSeit DATETIME NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'nBearbeitungszeit') IS NULL
    ALTER TABLE SCX.tOffer ADD nBearbeitungszeit INT NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'nAngebotstyp') IS NULL
    ALTER TABLE SCX.tOffer ADD nAngebotstyp TINYINT NOT NULL DEFAULT 0;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'nIstGelistet') IS NULL
    ALTER TABLE SCX.tOffer ADD nIstGelistet BIT NOT NULL DEFAULT 0;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'cListingUrl') IS NULL
    ALTER TABLE SCX.tOffer ADD cListingUrl NVARCHAR(1024) NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'nType') IS NULL
    ALTER TABLE SCX.tOffer ADD nType TINYINT NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'kKategorie') IS NULL
    ALTER TABLE SCX.tOffer ADD kKategorie INT NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'dLetzterUpload') IS NULL
    ALTER TABLE SCX.tOffer ADD dLetzterUpload DATETIME NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'dMengeAktualisiert') IS NULL
    ALTER TABLE SCX.tOffer ADD dMengeAktualisiert DATETIME NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'dPreisAktualisiertUtc') IS NULL
    ALTER TABLE SCX.tOffer ADD dPreisAktualisiertUtc DATETIME NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'dStatusErhaltenUtc') IS NULL
    ALTER TABLE SCX.tOffer ADD dStatusErhaltenUtc DATETIME NULL;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'nBestandsaktualisierung') IS NULL
    ALTER TABLE SCX.tOffer ADD nBestandsaktualisierung BIT NOT NULL DEFAULT 1;
IF OBJECT_ID(N'SCX.tOffer', N'U') IS NOT NULL AND COL_LENGTH(N'SCX.tOffer', N'kVerkaufskanalArtikelData') IS NULL
    ALTER TABLE SCX.tOffer ADD kVerkaufskanalArtikelData INT NOT NULL DEFAULT 0;
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'cChannel') IS NULL
    ALTER TABLE dbo.tShopScx ADD cChannel NVARCHAR(255) NULL;
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'cWaehrung') IS NULL
    ALTER TABLE dbo.tShopScx ADD cWaehrung NVARCHAR(3) NULL;
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'nLoeschintervallSchwebendAngebot') IS NULL
    ALTER TABLE dbo.tShopScx ADD nLoeschintervallSchwebendAngebot INT NOT NULL DEFAULT 0;
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'kKundenGruppe') IS NULL
    ALTER TABLE dbo.tShopScx ADD kKundenGruppe INT NOT NULL DEFAULT 0;

-- The SCX order creation (001 Classes/Sync/Scx/ScxOrderCreationService and the sync core's repositories under
-- 001 src/CYLATRO/Wawi/Sync/Core/Domain/Scx): the seller shop's channel settings it reads, the SCX orders and lines it keeps
-- beside the Wawi's orders (SCX.tOrder/tOrderItem: kOrder, kAuftrag, cSellerId, cChannel, kOrderItem, cOrderItemId,
-- cItemStatus, nItemPaymentStatus, cShipFromCountryIso are the first commit's names, the rest chosen), the invoice events it ties
-- to its orders, the channels' further values, the stock the channels report and the events its notifications are about.
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'cSellerId') IS NULL
    ALTER TABLE dbo.tShopScx ADD cSellerId NVARCHAR(255) NULL;
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'cChannelDisplayName') IS NULL
    ALTER TABLE dbo.tShopScx ADD cChannelDisplayName NVARCHAR(255) NULL;
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'nRemainingQuantitySupported') IS NULL
    ALTER TABLE dbo.tShopScx ADD nRemainingQuantitySupported BIT NOT NULL DEFAULT 0;
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'kFirma') IS NULL
    ALTER TABLE dbo.tShopScx ADD kFirma INT NULL;
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'kZahlungsart') IS NULL
    ALTER TABLE dbo.tShopScx ADD kZahlungsart INT NULL;
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'kVersandart') IS NULL
    ALTER TABLE dbo.tShopScx ADD kVersandart INT NULL;
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'nInvoiceDocumentTransferType') IS NULL
    ALTER TABLE dbo.tShopScx ADD nInvoiceDocumentTransferType TINYINT NULL;
IF COL_LENGTH(N'SCX.tNotification', N'cEventId') IS NULL
    ALTER TABLE SCX.tNotification ADD cEventId NVARCHAR(255) NULL;

IF OBJECT_ID(N'SCX.tOrder', N'U') IS NULL
CREATE TABLE SCX.tOrder (
    kOrder INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAuftrag INT NOT NULL,
    cSellerId NVARCHAR(255) NOT NULL,
    cChannel NVARCHAR(255) NOT NULL,
    cEventId NVARCHAR(255) NULL,
    cOrderStatus NVARCHAR(50) NULL,
    cPaymentMethod NVARCHAR(255) NULL,
    cPaymentReference NVARCHAR(255) NULL,
    cLanguage NVARCHAR(10) NULL
);

IF OBJECT_ID(N'SCX.tOrderItem', N'U') IS NULL
CREATE TABLE SCX.tOrderItem (
    kOrderItem INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kOrder INT NOT NULL,
    kAuftragPosition INT NOT NULL,
    cOrderItemId NVARCHAR(255) NULL,
    cType NVARCHAR(50) NULL,
    kOffer BIGINT NULL,
    cChannelOfferId NVARCHAR(255) NULL,
    cShippingGroup NVARCHAR(255) NULL,
    cItemStatus NVARCHAR(50) NULL,
    nItemPaymentStatus TINYINT NOT NULL DEFAULT 0,
    cShipFromCountryIso NVARCHAR(5) NULL,
    dEstimatedShippingDate DATETIME NULL,
    dEstimatedDeliveryDate DATETIME NULL,
    fRemainingQuantity DECIMAL(25,13) NOT NULL DEFAULT 0,
    nRecalculateTax BIT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'SCX.tOrderInvoiceEvent', N'U') IS NULL
CREATE TABLE SCX.tOrderInvoiceEvent (
    kOrderInvoiceEvent INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kShop INT NOT NULL,
    cOrderId NVARCHAR(255) NOT NULL,
    cEventId NVARCHAR(255) NULL,
    kAuftrag INT NULL
);

IF OBJECT_ID(N'SCX.tOrderAdditionalData', N'U') IS NULL
CREATE TABLE SCX.tOrderAdditionalData (
    kOrderAdditionalData INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAuftrag INT NULL,
    kAuftragPosition INT NULL,
    cKey NVARCHAR(255) NOT NULL,
    cValue NVARCHAR(MAX) NULL
);

IF OBJECT_ID(N'dbo.tLagerbestandShop', N'U') IS NULL
CREATE TABLE dbo.tLagerbestandShop (
    kLagerbestandShop INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kShop INT NOT NULL,
    cArtNr NVARCHAR(255) NOT NULL,
    fAnzahl DECIMAL(25,13) NOT NULL DEFAULT 0,
    dBestandsdatum DATETIME NOT NULL
);

-- The SCX invoice and credit note documents that the sync facade's SaveScxInvoiceFile keeps (001 Classes/Sync/Scx/
-- ScxOrderInvoiceService): whether a seller shop keeps them, the invoice event's document number and kind, the files kept
-- with the order and the invoice (Verkauf.tAuftragFile with kAuftrag and kFile, Rechnung.tRechnungFile with nDokumentTyp are
-- the first commit's names, the rest chosen) and the SCX order's link to its document (chosen).
IF OBJECT_ID(N'dbo.tShopScx', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tShopScx', N'nSaveDocuments') IS NULL
    ALTER TABLE dbo.tShopScx ADD nSaveDocuments BIT NOT NULL DEFAULT 0;
IF COL_LENGTH(N'SCX.tOrderInvoiceEvent', N'cInvoiceNumber') IS NULL
    ALTER TABLE SCX.tOrderInvoiceEvent ADD cInvoiceNumber NVARCHAR(255) NULL, nType TINYINT NOT NULL DEFAULT 0;

IF OBJECT_ID(N'Verkauf.tAuftragFile', N'U') IS NULL
CREATE TABLE Verkauf.tAuftragFile (
    kAuftragFile INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAuftrag INT NOT NULL,
    kFile INT NOT NULL,
    cFilename NVARCHAR(255) NULL,
    kBenutzer INT NOT NULL DEFAULT 0,
    nDokumentTyp INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'Rechnung.tRechnungFile', N'U') IS NULL
CREATE TABLE Rechnung.tRechnungFile (
    kRechnungFile INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kRechnung INT NOT NULL,
    kFile INT NOT NULL,
    cFilename NVARCHAR(255) NULL,
    kBenutzer INT NOT NULL DEFAULT 0,
    nDokumentTyp INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'SCX.tOrderExternalDocument', N'U') IS NULL
CREATE TABLE SCX.tOrderExternalDocument (
    kOrderExternalDocument INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kOrder INT NOT NULL,
    kFile INT NOT NULL,
    kRechnung INT NULL,
    kGutschrift INT NULL
);

-- The SCX order status update and its cancellations (001 Classes/Sync/Scx/ScxOrderStatusUpdateService and
-- ScxOrderCancellation*): the seller's cancellation request and its mark on the SCX order, the answers to the channels'
-- cancellation requests, and the channels' reason each of the Wawi's cancellation reasons stands for (all chosen).
IF COL_LENGTH(N'SCX.tOrder', N'cOrderCancellationRequestId') IS NULL
    ALTER TABLE SCX.tOrder ADD cOrderCancellationRequestId NVARCHAR(255) NULL;
IF COL_LENGTH(N'SCX.tOrder', N'nCancellationRequested') IS NULL
    ALTER TABLE SCX.tOrder ADD nCancellationRequested BIT NOT NULL DEFAULT 0;
IF OBJECT_ID(N'Verkauf.tAuftragStornogrund', N'U') IS NOT NULL AND COL_LENGTH(N'Verkauf.tAuftragStornogrund', N'cScxMapping') IS NULL
    ALTER TABLE Verkauf.tAuftragStornogrund ADD cScxMapping NVARCHAR(255) NULL;

IF OBJECT_ID(N'SCX.tOrderCancellationEvent', N'U') IS NULL
CREATE TABLE SCX.tOrderCancellationEvent (
    kOrderCancellationEvent INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cChannel NVARCHAR(255) NULL,
    cSellerId NVARCHAR(255) NULL,
    cOrderCancellationRequestId NVARCHAR(255) NULL,
    nType TINYINT NOT NULL,
    cReason NVARCHAR(MAX) NULL,
    kAuftrag INT NULL
);

-- The SCX returns (001 Classes/Sync/Scx/ScxOrderReturnService): the channels' returns the Wawi has created a return for, the
-- events kept to be tried again (nApiType 1: returns), and the channels' reason each of the Wawi's return reasons stands for
-- (all chosen).
IF OBJECT_ID(N'SCX.tOrderReturnMapping', N'U') IS NULL
CREATE TABLE SCX.tOrderReturnMapping (
    kOrderReturnMapping INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kOrder INT NOT NULL,
    kRMRetoure INT NOT NULL,
    cChannelReturnId NVARCHAR(255) NOT NULL
);

IF OBJECT_ID(N'SCX.tFailedEvent', N'U') IS NULL
CREATE TABLE SCX.tFailedEvent (
    kFailedEvent INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cEventId NVARCHAR(255) NOT NULL,
    cJson NVARCHAR(MAX) NULL,
    nApiType TINYINT NOT NULL,
    nCount INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tRMGrund', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tRMGrund', N'cScxMapping') IS NULL
    ALTER TABLE dbo.tRMGrund ADD cScxMapping NVARCHAR(255) NULL;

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

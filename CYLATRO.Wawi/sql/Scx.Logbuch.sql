-- The SCX log, the other sync sessions' log and the logging configuration as the desktop client's SCX services and the
-- sync log viewer read and write them (ScxLogbuchDbContext, ScxLogbuchLoggingConfigurationService,
-- LoggingConfigurationRepository, prireTec.DbaLayer.Logging.Sync.Repository); the first commit names none of these tables.
-- SCX.tOffer, dbo.tShopScx and dbo.tShop are the product's own; ScxOfferService writes the stock bounds of an offer
-- into SCX.tOffer's nMindestBestand and nMaximalerBestand (INT NULL).

-- The sync sessions, of every kind (nTyp: LogsitzungTyp, 8 SCX); nStatus is NULL while a session runs; the user who ran it
-- and the failure's message.
CREATE TABLE Sync.tLogsitzung
(
    kLogsitzung INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tLogsitzung PRIMARY KEY,
    nTyp INT NOT NULL,
    dStart DATETIME NOT NULL,
    dEnde DATETIME NULL,
    nStatus INT NULL,
    cRechnername NVARCHAR(255) NULL,
    kBenutzer INT NULL,
    cStatusmeldung NVARCHAR(MAX) NULL
);

-- The entries of the SCX sessions.
CREATE TABLE SCX.tLogeintrag
(
    kLogeintrag INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tLogeintrag PRIMARY KEY,
    kLogsitzung INT NOT NULL CONSTRAINT FK_tLogeintrag_tLogsitzung REFERENCES Sync.tLogsitzung (kLogsitzung) ON DELETE CASCADE,
    dZeitpunkt DATETIME NOT NULL,
    nSchweregrad INT NOT NULL,
    nQuelle INT NOT NULL,
    kShop INT NOT NULL,
    cMeldung NVARCHAR(MAX) NULL,
    nErweiterterInhalt INT NOT NULL,
    cErweiterteMeldung NVARCHAR(MAX) NULL
);
CREATE INDEX IX_tLogeintrag_kLogsitzung ON SCX.tLogeintrag (kLogsitzung);

-- The entries of the POS, DBES and connector sessions, as SCX.tLogeintrag; nLimit is the page size of a POS call.
CREATE TABLE Sync.tLogeintrag
(
    kLogeintrag INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tLogeintrag PRIMARY KEY,
    kLogsitzung INT NOT NULL CONSTRAINT FK_tLogeintrag_tLogsitzung REFERENCES Sync.tLogsitzung (kLogsitzung) ON DELETE CASCADE,
    dZeitpunkt DATETIME NOT NULL,
    nSchweregrad INT NOT NULL,
    nQuelle INT NOT NULL,
    kShop INT NOT NULL,
    cMeldung NVARCHAR(MAX) NULL,
    nErweiterterInhalt INT NOT NULL,
    cErweiterteMeldung NVARCHAR(MAX) NULL,
    nLimit INT NOT NULL
);
CREATE INDEX IX_tLogeintrag_kLogsitzung ON Sync.tLogeintrag (kLogsitzung);

-- How each kind of sync session logs (kLogsitzungTyp: LogsitzungTyp).
CREATE TABLE dbo.tLoggingConfiguration
(
    kLogsitzungTyp TINYINT NOT NULL CONSTRAINT PK_tLoggingConfiguration PRIMARY KEY,
    nLoggingDeaktiviert BIT NOT NULL,
    dLogEnde DATETIME NOT NULL,
    cLogbuchPfad NVARCHAR(MAX) NULL,
    nAufbewahrungErfolgreich INT NOT NULL,
    nAufbewahrungFehlerhaft INT NOT NULL,
    nDotLiquidWarnungDeaktiviert BIT NOT NULL
);

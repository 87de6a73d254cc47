-- Tables of the fulfillment network that only its gateways (src/Gateways/Draderio*DataGateway.cs) name, in their
-- plainest form. The Wawi database holds the others they use (tArtikel.cJfpid, tLieferant.cLieferantID and
-- nCylatroFulfillment, tBestellung.cJfoid, tWarenLager, tLieferschein, tLieferantenBestellung, tFulfillmentLog, ...).

IF SCHEMA_ID(N'FulfillmentNetwork') IS NULL
EXEC (N'CREATE SCHEMA FulfillmentNetwork');

-- The last task id that the worker has done, per worker task (FulfillmentWorkerTask).
IF OBJECT_ID(N'FulfillmentNetwork.tWorker', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tWorker (
    nTask INT NOT NULL PRIMARY KEY,
    StringId NVARCHAR(255) NULL,
    dGeaendert DATETIME NOT NULL
);
-- Task ids start at 0 (the client asks for the tasks after it: task/0).
INSERT INTO FulfillmentNetwork.tWorker (nTask, StringId, dGeaendert)
SELECT t.nTask, N'0', GETDATE() FROM (VALUES (1), (2), (3)) AS t(nTask)
WHERE NOT EXISTS (SELECT 1 FROM FulfillmentNetwork.tWorker AS w WHERE w.nTask = t.nTask);

-- The network's id of a warehouse (merchant: the fulfiller's warehouse; fulfiller: its own, as the network gave it).
IF OBJECT_ID(N'FulfillmentNetwork.tWarenlager', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tWarenlager (
    kWarenLager INT NOT NULL PRIMARY KEY,
    cJfwid NVARCHAR(64) NOT NULL
);

-- Merchant: an order to be delivered from a fulfillment warehouse.
-- nStatus: 0 open, 1 submitted, 2 delivered, 3 cancelled.
IF OBJECT_ID(N'FulfillmentNetwork.tFulfillmentAuftrag', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tFulfillmentAuftrag (
    kFulfillmentAuftrag INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kBestellung INT NOT NULL,
    kLieferschein INT NOT NULL DEFAULT 0,
    kWarenLager INT NOT NULL,
    cOutboundNumber NVARCHAR(64) NULL,
    nStatus INT NOT NULL DEFAULT 0,
    dGesendet DATETIME NULL,
    cFehler NVARCHAR(MAX) NULL
);

-- Merchant: serial numbers the fulfiller shipped with a delivery note.
IF OBJECT_ID(N'FulfillmentNetwork.tSeriennummer', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tSeriennummer (
    kLieferschein INT NOT NULL,
    cJfpid NVARCHAR(64) NOT NULL,
    cSeriennummer NVARCHAR(255) NOT NULL
);

-- Merchant: supplier orders into a fulfillment warehouse that the network has received.
IF OBJECT_ID(N'FulfillmentNetwork.tInboundRef', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tInboundRef (
    kLieferantenBestellung INT NOT NULL PRIMARY KEY,
    dGesendet DATETIME NOT NULL
);

-- Fulfiller: the merchant behind a supplier (and its customer) of the network.
IF OBJECT_ID(N'FulfillmentNetwork.tFulfillereinstellungen', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tFulfillereinstellungen (
    kLieferant INT NOT NULL PRIMARY KEY,
    kKunde INT NOT NULL,
    cFulfillmentUserId NVARCHAR(64) NOT NULL
);

-- Fulfiller: an order of a merchant, with the network's ids.
IF OBJECT_ID(N'FulfillmentNetwork.tOutboundRef', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tOutboundRef (
    kBestellung INT NOT NULL PRIMARY KEY,
    cOutboundId NVARCHAR(64) NOT NULL,
    cOutboundNumber NVARCHAR(64) NULL,
    cMerchantId NVARCHAR(64) NOT NULL
);

-- Fulfiller: delivery notes of merchants' orders that the network has received.
IF OBJECT_ID(N'FulfillmentNetwork.tLieferscheinRef', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tLieferscheinRef (
    kLieferschein INT NOT NULL PRIMARY KEY,
    dGesendet DATETIME NOT NULL
);

-- Fulfiller: the stock changes of network articles, to be sent to their merchants (nGesendet = 1 once sent);
-- nBuchungsart is the FulfillmentBookingType. The triggers below fill it from the stock bookings.
IF OBJECT_ID(N'FulfillmentNetwork.tArtikelHistory', N'U') IS NULL
CREATE TABLE FulfillmentNetwork.tArtikelHistory (
    kArtikelHistory INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kArtikel INT NOT NULL,
    kWarenLager INT NOT NULL,
    fAnzahl DECIMAL(25,13) NOT NULL,
    nBuchungsart INT NOT NULL,
    cKommentar NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cChargenNr NVARCHAR(255) NOT NULL DEFAULT N'',
    dMHD DATETIME NULL,
    cLieferscheinNr NVARCHAR(255) NOT NULL DEFAULT N'',
    dErstellt DATETIME NOT NULL,
    nGesendet BIT NOT NULL DEFAULT 0
);
GO

IF OBJECT_ID(N'dbo.trg_tWarenLagerEingang_FulfillmentNetwork', N'TR') IS NULL
EXEC (N'CREATE TRIGGER dbo.trg_tWarenLagerEingang_FulfillmentNetwork ON dbo.tWarenLagerEingang AFTER INSERT AS
INSERT INTO FulfillmentNetwork.tArtikelHistory (kArtikel, kWarenLager, fAnzahl, nBuchungsart, cKommentar, cChargenNr, dMHD, cLieferscheinNr, dErstellt)
SELECT i.kArtikel, p.kWarenLager, i.fAnzahl, 1, i.cKommentar, i.cChargenNr, i.dMHD, i.cLieferscheinNr, i.dErstellt
FROM inserted AS i JOIN dbo.tWarenLagerPlatz AS p ON p.kWarenLagerPlatz = i.kWarenLagerPlatz
JOIN dbo.tArtikel AS a ON a.kArtikel = i.kArtikel AND ISNULL(a.cJfpid, N'''') <> N''''');

IF OBJECT_ID(N'dbo.trg_tWarenLagerAusgang_FulfillmentNetwork', N'TR') IS NULL
EXEC (N'CREATE TRIGGER dbo.trg_tWarenLagerAusgang_FulfillmentNetwork ON dbo.tWarenLagerAusgang AFTER INSERT AS
INSERT INTO FulfillmentNetwork.tArtikelHistory (kArtikel, kWarenLager, fAnzahl, nBuchungsart, cKommentar, dErstellt)
SELECT i.kArtikel, p.kWarenLager, -i.fAnzahl, 2, i.cKommentar, i.dErstellt
FROM inserted AS i JOIN dbo.tWarenLagerPlatz AS p ON p.kWarenLagerPlatz = i.kWarenLagerPlatz
JOIN dbo.tArtikel AS a ON a.kArtikel = i.kArtikel AND ISNULL(a.cJfpid, N'''') <> N''''');

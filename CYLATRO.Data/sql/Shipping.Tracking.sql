-- The tracking of the packages that CYLATRO.Data's TrackingDataGateway keeps, in their plainest form; run after
-- prireTec/sql/shipping.sql: the tracking queue is Shipping.tPackage with each package's status and last update,
-- the carriers' status updates and the tracking's messages are tables of their own.

IF COL_LENGTH(N'Shipping.tPackage', N'nTrackingStatus') IS NULL
ALTER TABLE Shipping.tPackage ADD nTrackingStatus INT NOT NULL DEFAULT 0, dAktualisiert DATETIME NULL;

IF OBJECT_ID(N'Shipping.tTrackingState', N'U') IS NULL
CREATE TABLE Shipping.tTrackingState (
    kState INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kVersand INT NOT NULL,
    dZeitstempel DATETIME NULL,
    nStatus INT NOT NULL,
    cTrackingStatusExtern NVARCHAR(255) NULL,
    cLocation NVARCHAR(255) NULL,
    cMessage NVARCHAR(MAX) NULL
);

IF OBJECT_ID(N'Shipping.tTrackingMessage', N'U') IS NULL
CREATE TABLE Shipping.tTrackingMessage (
    kTrackingMessage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kVersand INT NOT NULL,
    dZeitstempel DATETIME NOT NULL,
    nType INT NOT NULL,
    cCode NVARCHAR(255) NULL,
    nMessageSource INT NOT NULL,
    cMessage NVARCHAR(MAX) NULL
);

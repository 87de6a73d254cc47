-- The manufacturing partners as the producers overview lists them (ProducerlistRepository, ProducerlistEntity's columns).
IF SCHEMA_ID(N'Pps') IS NULL EXEC (N'CREATE SCHEMA Pps');
GO
CREATE TABLE Pps.tProducerlist
(
    kContact INT NOT NULL CONSTRAINT PK_tProducerlist PRIMARY KEY,
    cContactNr VARCHAR(30) NOT NULL,
    cFirma VARCHAR(128) NULL,
    cName VARCHAR(126) NULL,
    cVorname VARCHAR(126) NULL,
    cTel VARCHAR(30) NULL,
    cFax VARCHAR(30) NULL,
    cEMail VARCHAR(255) NULL,
    cPLZ VARCHAR(24) NULL,
    cOrt VARCHAR(64) NULL,
    cLand VARCHAR(64) NULL,
    cZusatz VARCHAR(60) NULL,
    cAnrede VARCHAR(30) NULL,
    cTitel VARCHAR(64) NULL,
    cStrasse VARCHAR(255) NULL,
    cAdressZusatz VARCHAR(255) NULL,
    dErstellt DATETIME NULL,
    cMobil VARCHAR(30) NULL,
    cUSTID VARCHAR(20) NULL,
    cWWW VARCHAR(255) NULL,
    cBundesland VARCHAR(255) NULL,
    cHerkunft VARCHAR(255) NULL,
    cHRNr VARCHAR(255) NULL,
    Gesperrt BIT NOT NULL CONSTRAINT DF_tProducerlist_Gesperrt DEFAULT (0)
);

-- Tables of the tax domain that the handlers of CYLATRO.Wawi.Steuern.Core.TaxDomain read and write (SQL Server).
-- Run once against the Wawi database.

CREATE TABLE dbo.tSteuerklasse
(
    kSteuerklasse INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tSteuerklasse PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    nStandard TINYINT NOT NULL CONSTRAINT DF_tSteuerklasse_nStandard DEFAULT (0),
    nSteuertyp TINYINT NOT NULL CONSTRAINT DF_tSteuerklasse_nSteuertyp DEFAULT (0)
);

CREATE TABLE dbo.tSteuerschluessel
(
    kSteuerschluessel INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tSteuerschluessel PRIMARY KEY,
    nNummer INT NULL,
    cName NVARCHAR(255) NOT NULL,
    cSachkonto NVARCHAR(50) NOT NULL,
    cSkontokonto NVARCHAR(50) NULL,
    nAutomatisch TINYINT NULL
);

CREATE TABLE dbo.tSteuerzone
(
    kSteuerzone INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tSteuerzone PRIMARY KEY,
    kFirma INT NOT NULL,
    cName NVARCHAR(255) NOT NULL,
    cAbgangslandISO NVARCHAR(5) NOT NULL,
    nUStIdB2B TINYINT NOT NULL CONSTRAINT DF_tSteuerzone_nUStIdB2B DEFAULT (0),
    nUStIdB2C TINYINT NOT NULL CONSTRAINT DF_tSteuerzone_nUStIdB2C DEFAULT (0)
);

CREATE TABLE dbo.tSteuerzoneLand
(
    kSteuerzone INT NOT NULL,
    cISO NVARCHAR(5) NOT NULL,
    cBundesland NVARCHAR(50) NULL
);
CREATE INDEX IX_tSteuerzoneLand_kSteuerzone ON dbo.tSteuerzoneLand (kSteuerzone);

CREATE TABLE dbo.tSteuersatz
(
    kSteuersatz INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tSteuersatz PRIMARY KEY,
    kSteuerzone INT NOT NULL,
    kSteuerklasse INT NOT NULL,
    fSteuersatz DECIMAL(25, 13) NOT NULL,
    nPrio TINYINT NULL,
    kSteuerschluessel INT NULL,
    kSteuerschluesselIG INT NULL,
    kSteuerschluesselDrittland INT NULL,
    kSteuerschluesselReverseCharge INT NULL
);
CREATE INDEX IX_tSteuersatz_kSteuerzone ON dbo.tSteuersatz (kSteuerzone);

CREATE TABLE dbo.tSteuersatzZuordnung
(
    kSteuersatz INT NOT NULL,
    kWarengruppe INT NOT NULL,
    kVersandart INT NOT NULL,
    nPositionTyp INT NOT NULL,
    kSteuerschluessel INT NULL,
    kSteuerschluesselIG INT NULL,
    kSteuerschluesselDrittland INT NULL,
    kSteuerschluesselReverseCharge INT NULL,
    CONSTRAINT PK_tSteuersatzZuordnung PRIMARY KEY (kSteuersatz, kWarengruppe, kVersandart, nPositionTyp)
);

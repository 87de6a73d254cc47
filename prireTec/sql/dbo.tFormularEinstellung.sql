-- The print and fax settings of each form per user and workstation (cylatroFormulardruckeinstellung,
-- cylatroFormularfaxeinstellung; the printer management of 036 CYLATRO_Druckerverwaltung). The first commit names
-- the columns, not the tables: their names and keys are chosen.
IF OBJECT_ID(N'dbo.tFormularDruckeinstellung', N'U') IS NULL
CREATE TABLE dbo.tFormularDruckeinstellung (
    kFormular INT NOT NULL,
    kBenutzer INT NOT NULL,
    cRechnername NVARCHAR(255) NOT NULL,
    cDruckername1 NVARCHAR(255) NOT NULL DEFAULT (N''),
    cDruckername2 NVARCHAR(255) NOT NULL DEFAULT (N''),
    nKopien1 INT NOT NULL DEFAULT (1),
    nKopien2 INT NOT NULL DEFAULT (0),
    CONSTRAINT PK_tFormularDruckeinstellung PRIMARY KEY (kFormular, kBenutzer, cRechnername)
);

IF OBJECT_ID(N'dbo.tFormularFaxeinstellung', N'U') IS NULL
CREATE TABLE dbo.tFormularFaxeinstellung (
    kFormular INT NOT NULL,
    kBenutzer INT NOT NULL,
    cRechnername NVARCHAR(255) NOT NULL,
    cFaxname NVARCHAR(255) NOT NULL DEFAULT (N''),
    CONSTRAINT PK_tFormularFaxeinstellung PRIMARY KEY (kFormular, kBenutzer, cRechnername)
);

-- Tables of the returns (Retouren) that prireTec's records cylatroRm* read and write, in their plainest form. The Wawi
-- database holds them; this script creates the ones a database lacks.

IF OBJECT_ID(N'dbo.tRMRetoure', N'U') IS NULL
CREATE TABLE dbo.tRMRetoure (
    kRMRetoure INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cRetoureNr NVARCHAR(255) NOT NULL DEFAULT N'',
    kKunde INT NOT NULL DEFAULT 0,
    kFirma INT NOT NULL DEFAULT 0,
    kWarenlager INT NOT NULL DEFAULT 0,
    kBestellung INT NOT NULL DEFAULT 0,
    kGutschrift INT NOT NULL DEFAULT 0,
    kBestellungUmtausch INT NOT NULL DEFAULT 0,
    kRMRetoureAbholAdresse INT NOT NULL DEFAULT 0,
    cKommentarIntern NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cKommentarExtern NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cAnsprechpartner NVARCHAR(255) NOT NULL DEFAULT N'',
    nHerkunft INT NOT NULL DEFAULT 0,
    fKorrekturBetrag DECIMAL(25,13) NOT NULL DEFAULT 0,
    cKorrekturBetragKommentar NVARCHAR(MAX) NOT NULL DEFAULT N'',
    nVersandkostenerstatten TINYINT NOT NULL DEFAULT 0,
    nStuecklisteKomplettGutschreiben TINYINT NOT NULL DEFAULT 0,
    dErstellt DATETIME NOT NULL DEFAULT GETDATE()
);

IF OBJECT_ID(N'dbo.tRMRetourePos', N'U') IS NULL
CREATE TABLE dbo.tRMRetourePos (
    kRMRetourePos INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kRMRetoure INT NOT NULL,
    kArtikel INT NOT NULL DEFAULT 0,
    kLieferscheinPos INT NOT NULL DEFAULT 0,
    fAnzahl DECIMAL(25,13) NOT NULL DEFAULT 0,
    kRMGrund INT NOT NULL DEFAULT 0,
    kZustand INT NULL,
    kRMStatus INT NOT NULL DEFAULT 0,
    cKommentar NVARCHAR(MAX) NOT NULL DEFAULT N'',
    cZustandKommentar NVARCHAR(MAX) NOT NULL DEFAULT N''
);

IF OBJECT_ID(N'dbo.tRMRetoureAbholAdresse', N'U') IS NULL
CREATE TABLE dbo.tRMRetoureAbholAdresse (
    kRMRetoureAbholAdresse INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kKunde INT NOT NULL DEFAULT 0,
    cAnrede NVARCHAR(255) NOT NULL DEFAULT N'',
    cTitel NVARCHAR(255) NOT NULL DEFAULT N'',
    cFirma NVARCHAR(255) NOT NULL DEFAULT N'',
    cZusatz NVARCHAR(255) NOT NULL DEFAULT N'',
    cVorname NVARCHAR(255) NOT NULL DEFAULT N'',
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    cStrasse NVARCHAR(255) NOT NULL DEFAULT N'',
    cAdressZusatz NVARCHAR(255) NOT NULL DEFAULT N'',
    cPLZ NVARCHAR(255) NOT NULL DEFAULT N'',
    cOrt NVARCHAR(255) NOT NULL DEFAULT N'',
    cBundesland NVARCHAR(255) NOT NULL DEFAULT N'',
    cLand NVARCHAR(255) NOT NULL DEFAULT N'',
    cISO NVARCHAR(5) NOT NULL DEFAULT N'',
    cTel NVARCHAR(255) NOT NULL DEFAULT N'',
    cMobil NVARCHAR(255) NOT NULL DEFAULT N'',
    cFax NVARCHAR(255) NOT NULL DEFAULT N'',
    cMail NVARCHAR(255) NOT NULL DEFAULT N'',
    cPostID NVARCHAR(255) NOT NULL DEFAULT N''
);

IF OBJECT_ID(N'dbo.tRMRetourenEtikett', N'U') IS NULL
CREATE TABLE dbo.tRMRetourenEtikett (
    kRMRetourenEtikett INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kRMRetoure INT NOT NULL,
    kVersandArt INT NOT NULL DEFAULT 0,
    cVersandArtManuell NVARCHAR(255) NOT NULL DEFAULT N'',
    cIdentCode NVARCHAR(255) NOT NULL DEFAULT N'',
    cHash INT NOT NULL DEFAULT 0,
    kBenutzer INT NOT NULL DEFAULT 0,
    dErstellt DATETIME NOT NULL DEFAULT GETDATE(),
    bLabel VARBINARY(MAX) NULL
);

IF OBJECT_ID(N'dbo.tRMRetoureAustauschArtikel', N'U') IS NULL
CREATE TABLE dbo.tRMRetoureAustauschArtikel (
    kRMRetoureAustauschArtikel INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kRMRetoure INT NOT NULL,
    kArtikel INT NOT NULL,
    fAnzahl DECIMAL(25,13) NOT NULL DEFAULT 0,
    fVkPreis DECIMAL(25,13) NOT NULL DEFAULT 0,
    fVkNetto DECIMAL(25,13) NOT NULL DEFAULT 0,
    fRabatt DECIMAL(25,13) NOT NULL DEFAULT 0,
    fMwSt DECIMAL(25,13) NOT NULL DEFAULT 0,
    cHinweis NVARCHAR(MAX) NOT NULL DEFAULT N''
);

IF OBJECT_ID(N'dbo.tRMGrund', N'U') IS NULL
CREATE TABLE dbo.tRMGrund (
    kRMGrund INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nDRADERIOCode INT NOT NULL DEFAULT 0,
    cFarbe NVARCHAR(50) NOT NULL DEFAULT N'',
    nWmsSichtbar TINYINT NOT NULL DEFAULT 1
);

IF OBJECT_ID(N'dbo.tRMGrundKategorie', N'U') IS NULL
CREATE TABLE dbo.tRMGrundKategorie (
    kRMGrund INT NOT NULL,
    kKategorie INT NOT NULL,
    PRIMARY KEY (kRMGrund, kKategorie)
);

IF OBJECT_ID(N'dbo.tRMGrundSprache', N'U') IS NULL
CREATE TABLE dbo.tRMGrundSprache (
    kRMGrund INT NOT NULL,
    kSprache INT NOT NULL,
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    PRIMARY KEY (kRMGrund, kSprache)
);

IF OBJECT_ID(N'dbo.tRMStatus', N'U') IS NULL
CREATE TABLE dbo.tRMStatus (
    kRMStatus INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nAktiv TINYINT NOT NULL DEFAULT 1,
    nSichtbarkeit INT NOT NULL DEFAULT 0
);

-- The predefined statuses under their fixed keys: 1 Angemeldet, 2 Eingetroffen.
IF NOT EXISTS (SELECT 1 FROM dbo.tRMStatus)
BEGIN
    SET IDENTITY_INSERT dbo.tRMStatus ON;
    INSERT INTO dbo.tRMStatus (kRMStatus, nAktiv, nSichtbarkeit) VALUES (1, 1, 0), (2, 1, 0);
    SET IDENTITY_INSERT dbo.tRMStatus OFF;
END

IF OBJECT_ID(N'dbo.tRMStatusSprache', N'U') IS NULL
CREATE TABLE dbo.tRMStatusSprache (
    kRMStatus INT NOT NULL,
    kSprache INT NOT NULL,
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    PRIMARY KEY (kRMStatus, kSprache)
);

-- The dunning (Forms/Mahnwesen): the levels of a company and customer group (cylatroMahnstufe), the dunnings of an
-- invoice (cylatroZahlungserinnerung: its dunning history) and the open items (cylatroLvoffeneposten: the open
-- invoices with the level they were dunned at last). The dunning letters are dbo.tMahnung (ausgabe.sql).

IF OBJECT_ID(N'dbo.tMahnstufe', N'U') IS NULL
CREATE TABLE dbo.tMahnstufe (
    kMahnstufe INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kFirma INT NOT NULL DEFAULT 0,
    kKundengruppe INT NOT NULL DEFAULT 0,
    nStufe INT NOT NULL,
    cName NVARCHAR(255) NOT NULL DEFAULT N'',
    nZahlungsfrist INT NOT NULL DEFAULT 0,
    nKarenzzeit INT NOT NULL DEFAULT 0,
    fGebuehrPauschal DECIMAL(18, 2) NOT NULL DEFAULT 0,
    fVerzugszinssatz DECIMAL(18, 4) NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tZahlungserinnerung', N'U') IS NULL
CREATE TABLE dbo.tZahlungserinnerung (
    kZahlungsErinnerung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kRechnung INT NOT NULL,
    kMahnstufe INT NOT NULL,
    kMahnung INT NOT NULL DEFAULT 0,
    dMahndatum DATETIME NOT NULL,
    dZahlungsziel DATETIME NULL,
    dZahlungsfrist DATETIME NULL,
    fBrutto DECIMAL(18, 2) NOT NULL DEFAULT 0,
    fGebuehr DECIMAL(18, 2) NOT NULL DEFAULT 0,
    kBenutzer INT NOT NULL DEFAULT 0,
    dErstellt DATETIME NOT NULL DEFAULT GETDATE(),
    cKommentar NVARCHAR(MAX) NOT NULL DEFAULT N''
);
GO

CREATE OR ALTER VIEW dbo.lvOffenePosten AS
SELECT tRechnung.kRechnung, tRechnung.cRechnungsNr, tRechnung.tKunde_kKunde AS kKunde, tKunde.cKundenNr,
       LTRIM(ISNULL(tAdresse.cVorname, N'') + N' ' + ISNULL(tAdresse.cName, N'')) AS cName,
       tRechnung.kFirma, tKunde.kKundenGruppe AS kKundengruppe, tRechnung.dErstellt,
       DATEADD(DAY, tRechnung.nZahlungsziel, ISNULL(tRechnung.dValutadatum, tRechnung.dErstellt)) AS dZahlungsziel,
       tRechnungEckdaten.fVkBruttoGesamt AS fBrutto, tRechnungEckdaten.fOffenerWert AS fOffen,
       ISNULL(letzte.kMahnstufe, 0) AS kMahnstufe, ISNULL(letzte.nStufe, 0) AS nMahnstufe, tRechnung.nMahnstopp
FROM dbo.tRechnung
JOIN Rechnung.tRechnungEckdaten ON tRechnungEckdaten.kRechnung = tRechnung.kRechnung
JOIN dbo.tKunde ON tKunde.kKunde = tRechnung.tKunde_kKunde
LEFT JOIN dbo.tAdresse ON tAdresse.kKunde = tKunde.kKunde AND tAdresse.nStandard = 1 AND tAdresse.nTyp = 1
OUTER APPLY (SELECT TOP 1 tZahlungserinnerung.kMahnstufe, tMahnstufe.nStufe
             FROM dbo.tZahlungserinnerung JOIN dbo.tMahnstufe ON tMahnstufe.kMahnstufe = tZahlungserinnerung.kMahnstufe
             WHERE tZahlungserinnerung.kRechnung = tRechnung.kRechnung
             ORDER BY tZahlungserinnerung.kZahlungsErinnerung DESC) AS letzte
WHERE tRechnungEckdaten.fOffenerWert > 0;
GO

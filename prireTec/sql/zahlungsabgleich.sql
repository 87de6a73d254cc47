-- The payment matching (melveFen.Forms.Zahlungsabgleich): the secure vault that keeps the providers' credentials
-- (dbo.tCryptoSlot: a slot's key, encrypted per user; dbo.tCryptoVault: the slot's content, encrypted with that key)
-- the open transactions, and the open invoices, orders and incoming invoices that the automatic matching assigns them to (one row per credit note,
-- delivery note and shipment of the document). The Wawi database holds them; this script creates what a database lacks.

IF OBJECT_ID(N'dbo.tCryptoSlot', N'U') IS NULL
CREATE TABLE dbo.tCryptoSlot (
    kCryptoSlot INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kBenutzer INT NOT NULL,
    nSlotId INT NOT NULL,
    bCryptedSlotkey VARBINARY(MAX) NOT NULL,
    kBenutzerZugewiesenDurch INT NOT NULL,
    CONSTRAINT UQ_tCryptoSlot UNIQUE (kBenutzer, nSlotId)
);
GO

IF OBJECT_ID(N'dbo.tCryptoVault', N'U') IS NULL
CREATE TABLE dbo.tCryptoVault (
    kCryptoVault INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nSlotId INT NOT NULL UNIQUE,
    bIv VARBINARY(16) NOT NULL,
    bDaten VARBINARY(MAX) NOT NULL
);
GO

IF SCHEMA_ID(N'Zahlungsabgleich') IS NULL EXEC (N'CREATE SCHEMA Zahlungsabgleich');
GO

CREATE OR ALTER VIEW Zahlungsabgleich.vOffenerPostenRechnung AS
SELECT tRechnung.kRechnung, ISNULL(tBestellung.kBestellung, 0) AS kAuftrag, tRechnung.cRechnungsNr AS cRechnungsnr,
       tKunde.cKundenNr, tGutschrift.cGutschriftNr, CAST(NULL AS NVARCHAR(255)) AS cEbayCheckoutVerwendungszweck,
       tBestellung.cWaehrung AS cWaehrungIso,
       rechnung.cFirma AS cRechnungsadresseFirma, rechnung.cName AS cRechnungsadresseName, rechnung.cVorname AS cRechnungsadresseVorname,
       liefer.cFirma AS cLieferadresseFirma, liefer.cName AS cLieferadresseName, liefer.cVorname AS cLieferadresseVorname,
       tBestellung.cBestellNr, tBestellung.cInetBestellNr AS cExterneBestellNr, CAST(NULL AS NVARCHAR(255)) AS cPaymentBestellNr,
       CAST(NULL AS NVARCHAR(255)) AS cEbayBuyerUserId, CAST(NULL AS NVARCHAR(255)) AS cEbayItemID,
       tLieferschein.cLieferscheinNr AS cLieferscheinnummer, tVersand.cIdentCode AS cTrackingID,
       tRechnungEckdaten.fOffenerWert AS fWertOffen, CAST(0 AS FLOAT) AS fSkontoBetrag,
       ISNULL(mahnung.fGebuehr, 0) AS fMahngebuehr, tRechnung.dErstellt
FROM dbo.tRechnung
JOIN Rechnung.tRechnungEckdaten ON tRechnungEckdaten.kRechnung = tRechnung.kRechnung
JOIN dbo.tKunde ON tKunde.kKunde = tRechnung.tKunde_kKunde
LEFT JOIN dbo.tBestellung ON tBestellung.kBestellung = tRechnung.tBestellung_kBestellung
LEFT JOIN Rechnung.tRechnungAdresse rechnung ON rechnung.kRechnung = tRechnung.kRechnung AND rechnung.nTyp = 1
LEFT JOIN Rechnung.tRechnungAdresse liefer ON liefer.kRechnung = tRechnung.kRechnung AND liefer.nTyp = 0
LEFT JOIN dbo.tGutschrift ON tGutschrift.kRechnung = tRechnung.kRechnung
LEFT JOIN dbo.tLieferschein ON tLieferschein.kBestellung = tBestellung.kBestellung
LEFT JOIN dbo.tVersand ON tVersand.kLieferschein = tLieferschein.kLieferschein
OUTER APPLY (SELECT SUM(tZahlungserinnerung.fGebuehr) AS fGebuehr FROM dbo.tZahlungserinnerung
             WHERE tZahlungserinnerung.kRechnung = tRechnung.kRechnung) AS mahnung
WHERE tRechnungEckdaten.fOffenerWert <> 0;
GO

CREATE OR ALTER VIEW Zahlungsabgleich.vOffenerPostenAuftrag AS
SELECT tBestellung.kBestellung, tBestellung.nStorno, tBestellung.cBestellNr, tBestellung.cInetBestellNr AS cExterneBestellNr,
       CAST(NULL AS NVARCHAR(255)) AS cPaymentBestellNr, tKunde.cKundenNr, CAST(NULL AS NVARCHAR(255)) AS cEbayBuyerUserId,
       CAST(NULL AS NVARCHAR(255)) AS cItemID, CAST(NULL AS NVARCHAR(255)) AS cEbayCheckoutVerwendungszweck,
       tLieferschein.cLieferscheinNr, tVersand.cIdentCode AS cTrackingID, tBestellung.cWaehrung AS cWaehrungIso,
       rechnung.cFirma AS cRechnungsadresseFirma, rechnung.cName AS cRechnungsadresseName, rechnung.cVorname AS cRechnungsadresseVorname,
       liefer.cFirma AS cLieferadresseFirma, liefer.cName AS cLieferadresseName, liefer.cVorname AS cLieferadresseVorname,
       offen.fWertOffen, CAST(0 AS FLOAT) AS fSkontoBetrag, CAST(0 AS FLOAT) AS fMahngebuehr, tBestellung.dErstellt
FROM dbo.tBestellung
JOIN dbo.tKunde ON tKunde.kKunde = tBestellung.tKunde_kKunde
LEFT JOIN dbo.tRechnungsadresse rechnung ON rechnung.kRechnungsAdresse = tBestellung.tRechnungsadresse_kRechnungsadresse
LEFT JOIN dbo.tlieferadresse liefer ON liefer.kLieferAdresse = tBestellung.kLieferAdresse
LEFT JOIN dbo.tLieferschein ON tLieferschein.kBestellung = tBestellung.kBestellung
LEFT JOIN dbo.tVersand ON tVersand.kLieferschein = tLieferschein.kLieferschein
CROSS APPLY (SELECT ISNULL((SELECT SUM(tBestellpos.fAnzahl * tBestellpos.fVKPreis) FROM dbo.tbestellpos
                            WHERE tBestellpos.tBestellung_kBestellung = tBestellung.kBestellung), 0)
                    - ISNULL((SELECT SUM(tZahlung.fBetrag) FROM dbo.tZahlung WHERE tZahlung.kBestellung = tBestellung.kBestellung), 0) AS fWertOffen) AS offen
WHERE tBestellung.tRechnung_kRechnung = 0 AND offen.fWertOffen <> 0;
GO

CREATE OR ALTER VIEW Zahlungsabgleich.vOffenerPostenEingangsrechnung AS
SELECT tEingangsrechnung.kEingangsrechnung, tEingangsrechnung.cFremdbelegnummer,
       tEingangsrechnung.cWaehrung AS cStandardWaehrungISO, summe.fWert, ISNULL(gezahlt.fZahlung, 0) AS fZahlung,
       ISNULL(gezahlt.fZahlung, 0) - summe.fWert AS fWertOffen, tEingangsrechnung.dErstellt
FROM dbo.tEingangsrechnung
CROSS APPLY (SELECT ISNULL(SUM(pos.fMenge * pos.fEKBrutto), 0) AS fWert FROM dbo.tEingangsrechnungPos pos
             WHERE pos.kEingangsrechnung = tEingangsrechnung.kEingangsrechnung) AS summe
OUTER APPLY (SELECT -SUM(tZahlung.fBetrag) AS fZahlung FROM dbo.tZahlung
             WHERE tZahlung.kEingangsrechnung = tEingangsrechnung.kEingangsrechnung) AS gezahlt
WHERE ISNULL(gezahlt.fZahlung, 0) - summe.fWert < 0;
GO

-- The transactions of which a part is not yet assigned to a document: the amount less the payments (tZahlung) booked on them.
CREATE OR ALTER VIEW Zahlungsabgleich.vOffenerUmsatz AS
SELECT tZahlungsabgleichUmsatz.*, tZahlungsabgleichUmsatz.fBetrag - ISNULL(zugewiesen.fBetrag, 0) AS fBetragOffen
FROM dbo.tZahlungsabgleichUmsatz
OUTER APPLY (SELECT SUM(tZahlung.fBetrag) AS fBetrag FROM dbo.tZahlung
             WHERE tZahlung.kZahlungsabgleichUmsatz = tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz) AS zugewiesen
WHERE tZahlungsabgleichUmsatz.fBetrag - ISNULL(zugewiesen.fBetrag, 0) <> 0;
GO

-- The payments already booked on an invoice, an order without invoice or an incoming invoice (a shop's or provider's
-- payment import) that no transaction is assigned to yet: the matching links a transaction to the one it pays.
CREATE OR ALTER VIEW Zahlungsabgleich.vOffenerPostenRechnungZahlung AS
SELECT tZahlung.kZahlung, tZahlung.cExternalTransactionId AS cTransactionId, tZahlung.dDatum, tZahlung.fBetrag, tZahlung.fBetrag AS fBetragOffen,
       tRechnung.kRechnung, ISNULL(tBestellung.kBestellung, 0) AS kAuftrag, tRechnung.cRechnungsNr, tKunde.cKundenNr, tGutschrift.cGutschriftNr,
       CAST(NULL AS NVARCHAR(255)) AS cEbayCheckoutVerwendungszweck, tBestellung.cWaehrung AS cWaehrungIso,
       rechnung.cFirma AS cRechnungsadresseFirma, rechnung.cName AS cRechnungsadresseName, rechnung.cVorname AS cRechnungsadresseVorname,
       liefer.cFirma AS cLieferadresseFirma, liefer.cName AS cLieferadresseName, liefer.cVorname AS cLieferadresseVorname,
       tBestellung.cBestellNr, tBestellung.cInetBestellNr AS cExterneBestellNr, CAST(NULL AS NVARCHAR(255)) AS cEbayBuyerUserId,
       CAST(NULL AS NVARCHAR(255)) AS cEbayItemID, tLieferschein.cLieferscheinNr AS cLieferscheinnummer, tVersand.cIdentCode AS cTrackingID,
       CAST(0 AS FLOAT) AS fBetragSkonto, CAST(0 AS FLOAT) AS fMahngebuehr
FROM dbo.tZahlung
JOIN dbo.tRechnung ON tRechnung.kRechnung = tZahlung.kRechnung
JOIN dbo.tKunde ON tKunde.kKunde = tRechnung.tKunde_kKunde
LEFT JOIN dbo.tBestellung ON tBestellung.kBestellung = tRechnung.tBestellung_kBestellung
LEFT JOIN Rechnung.tRechnungAdresse rechnung ON rechnung.kRechnung = tRechnung.kRechnung AND rechnung.nTyp = 1
LEFT JOIN Rechnung.tRechnungAdresse liefer ON liefer.kRechnung = tRechnung.kRechnung AND liefer.nTyp = 0
LEFT JOIN dbo.tGutschrift ON tGutschrift.kRechnung = tRechnung.kRechnung
LEFT JOIN dbo.tLieferschein ON tLieferschein.kBestellung = tBestellung.kBestellung
LEFT JOIN dbo.tVersand ON tVersand.kLieferschein = tLieferschein.kLieferschein
WHERE ISNULL(tZahlung.kZahlungsabgleichUmsatz, 0) = 0;
GO

CREATE OR ALTER VIEW Zahlungsabgleich.vOffenerPostenAuftragZahlung AS
SELECT tZahlung.kZahlung, tZahlung.cExternalTransactionId AS cTransactionId, tZahlung.dDatum, tZahlung.fBetrag, tZahlung.fBetrag AS fBetragOffen,
       tBestellung.kBestellung, tBestellung.cBestellNr, tBestellung.cInetBestellNr AS cExterneBestellNr, tKunde.cKundenNr,
       CAST(NULL AS NVARCHAR(255)) AS cEbayUserId, CAST(NULL AS NVARCHAR(255)) AS cEbayItemID, CAST(NULL AS NVARCHAR(255)) AS cEbayCheckoutVerwendungszweck,
       tLieferschein.cLieferscheinNr, tVersand.cIdentCode AS cTrackingID, tBestellung.cWaehrung AS cWaehrungIso,
       rechnung.cFirma AS cRechnungsadresseFirma, rechnung.cName AS cRechnungsadresseName, rechnung.cVorname AS cRechnungsadresseVorname,
       liefer.cFirma AS cLieferadresseFirma, liefer.cName AS cLieferadresseName, liefer.cVorname AS cLieferadresseVorname,
       CAST(0 AS FLOAT) AS fBetragSkonto
FROM dbo.tZahlung
JOIN dbo.tBestellung ON tBestellung.kBestellung = tZahlung.kBestellung
JOIN dbo.tKunde ON tKunde.kKunde = tBestellung.tKunde_kKunde
LEFT JOIN dbo.tRechnungsadresse rechnung ON rechnung.kRechnungsAdresse = tBestellung.tRechnungsadresse_kRechnungsadresse
LEFT JOIN dbo.tlieferadresse liefer ON liefer.kLieferAdresse = tBestellung.kLieferAdresse
LEFT JOIN dbo.tLieferschein ON tLieferschein.kBestellung = tBestellung.kBestellung
LEFT JOIN dbo.tVersand ON tVersand.kLieferschein = tLieferschein.kLieferschein
WHERE ISNULL(tZahlung.kZahlungsabgleichUmsatz, 0) = 0 AND ISNULL(tZahlung.kRechnung, 0) = 0;
GO

CREATE OR ALTER VIEW Zahlungsabgleich.vOffenerPostenEingangsrechnungZahlung AS
SELECT tZahlung.kZahlung, tZahlung.cExternalTransactionId AS cTransactionId, tZahlung.dDatum, tZahlung.fBetrag,
       tEingangsrechnung.kEingangsrechnung, tEingangsrechnung.cFremdbelegnummer, tEingangsrechnung.cWaehrung AS cStandardWaehrungISO
FROM dbo.tZahlung
JOIN dbo.tEingangsrechnung ON tEingangsrechnung.kEingangsrechnung = tZahlung.kEingangsrechnung
WHERE ISNULL(tZahlung.kZahlungsabgleichUmsatz, 0) = 0;
GO

-- The import and outgoing payment logs: one session per run (nTyp 0 matching, 1 outgoing payments) and its entries.
IF OBJECT_ID(N'dbo.tZahlungsabgleichLogsitzung', N'U') IS NULL
CREATE TABLE dbo.tZahlungsabgleichLogsitzung (
    kZahlungsabgleichLogsitzung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cRechnername NVARCHAR(255) NULL,
    kBenutzer INT NOT NULL,
    nTyp INT NOT NULL,
    dStart DATETIME2 NOT NULL,
    dEnde DATETIME2 NULL,
    nStatus INT NOT NULL,
    cStatusMeldung NVARCHAR(MAX) NULL
);
GO

IF OBJECT_ID(N'dbo.tZahlungsabgleichLogeintrag', N'U') IS NULL
CREATE TABLE dbo.tZahlungsabgleichLogeintrag (
    kZahlungsabgleichLogeintrag INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kZahlungsabgleichLogsitzung INT NOT NULL,
    kZahlungsabgleichKonto INT NULL,
    dZeitpunkt DATETIME2 NOT NULL,
    nSchweregrad TINYINT NOT NULL,
    cMeldung NVARCHAR(MAX) NULL
);
GO

IF OBJECT_ID(N'dbo.tZahlungsausgangLogeintrag', N'U') IS NULL
CREATE TABLE dbo.tZahlungsausgangLogeintrag (
    kZahlungsausgangLogeintrag INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kZahlungsabgleichLogsitzung INT NOT NULL,
    kZahlungsabgleichKonto INT NULL,
    dZeitpunkt DATETIME2 NOT NULL,
    nSchweregrad TINYINT NOT NULL,
    cMeldung NVARCHAR(MAX) NULL,
    kGutschrift INT NOT NULL,
    kKunde INT NOT NULL,
    kAnlagebenutzer INT NOT NULL,
    kBuchungsbenutzer INT NOT NULL,
    cVerwendungszweck NVARCHAR(MAX) NOT NULL,
    fBetrag DECIMAL(25, 13) NOT NULL,
    dAnlagedatum DATETIME2 NOT NULL,
    dBuchungsdatum DATETIME2 NOT NULL
);
GO

-- The payment fetch's import filters: per module (0 for all), the kind of transaction, the column compared with the
-- operator and the value, and the action (1 drop, 2 set invisible).
IF OBJECT_ID(N'dbo.tZahlungsabgleichFilter', N'U') IS NULL
CREATE TABLE dbo.tZahlungsabgleichFilter (
    kZahlungsabgleichFilter INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kZahlungsabgleichModul INT NOT NULL,
    cBeschreibung NVARCHAR(255) NULL,
    nUmsatzart INT NOT NULL,
    nFilterspalte INT NOT NULL,
    nFilteroperator INT NOT NULL,
    cFilterwert NVARCHAR(255) NULL,
    nAktion INT NOT NULL
);
GO

-- The outgoing payments' overview: each outgoing payment with the number of its credit note (else its incoming invoice),
-- the amount and transaction id of the incoming transaction it pays back, and the order and invoice of the incoming
-- payment it refunds.
CREATE OR ALTER VIEW Zahlungsabgleich.lvZahlungsausganguebersicht AS
SELECT tZahlungsabgleichAusgang.kZahlungsabgleichAusgang, tZahlungsabgleichAusgang.kZahlungsabgleichKonto,
       tZahlungsabgleichAusgang.kAnlagebenutzer, tZahlungsabgleichAusgang.dAnlagedatum,
       ISNULL(tGutschrift.cGutschriftNr, tEingangsrechnung.cFremdbelegnummer) AS cBelegNr, tZahlungsabgleichAusgang.fBetrag,
       tZahlungsabgleichAusgang.kBuchungsbenutzer, tZahlungsabgleichAusgang.dBuchungsdatum, tZahlungsabgleichAusgang.kEingangsrechnung,
       tZahlungsabgleichAusgang.cFehler, tZahlungsabgleichAusgang.dFehlerdatum, tZahlungsabgleichAusgang.kGutschrift,
       tZahlungsabgleichAusgang.cInternerKommentar, tZahlungsabgleichAusgang.cKonto, tZahlungsabgleichAusgang.cKontozusatz,
       tZahlungsabgleichAusgang.kKunde, tZahlungsabgleichAusgang.kLieferant, tZahlungsabgleichAusgang.cName,
       Eingang.fBetrag AS fReferenzBetrag, Eingang.cTransaktionID AS cReferenzTransaktionID, tZahlungsabgleichAusgang.cTransaktionID,
       tZahlungsabgleichAusgang.cVerwendungszweck, tZahlungsabgleichAusgang.cWaehrungISO, tZahlungsabgleichAusgang.kZahlungAusgang,
       tZahlungsabgleichAusgang.kZahlungEingang, tZahlungsabgleichAusgang.kZahlungsabgleichUmsatzAusgang,
       tZahlungsabgleichAusgang.kZahlungsabgleichUmsatzEingang, Zahlung.kBestellung AS kAuftrag, Zahlung.kRechnung
FROM dbo.tZahlungsabgleichAusgang
LEFT JOIN dbo.tGutschrift ON tGutschrift.kGutschrift = tZahlungsabgleichAusgang.kGutschrift
LEFT JOIN dbo.tEingangsrechnung ON tEingangsrechnung.kEingangsrechnung = tZahlungsabgleichAusgang.kEingangsrechnung
LEFT JOIN dbo.tZahlungsabgleichUmsatz AS Eingang ON Eingang.kZahlungsabgleichUmsatz = tZahlungsabgleichAusgang.kZahlungsabgleichUmsatzEingang
LEFT JOIN dbo.tZahlung AS Zahlung ON Zahlung.kZahlung = tZahlungsabgleichAusgang.kZahlungEingang;
GO

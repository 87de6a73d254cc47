-- The payment method's dunning flag that the connector sync's ZahlungsartProvider sets on a new payment method and no file
-- names as a column (ixdaZa.nMahnwesenAktiv, chosen, README). Added where a database lacks it.

IF OBJECT_ID(N'dbo.tZahlungsart', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tZahlungsart', N'nMahnwesenAktiv') IS NULL
ALTER TABLE dbo.tZahlungsart ADD nMahnwesenAktiv INT NOT NULL DEFAULT 0;
GO

-- The three columns of a shop's customer that the connector's customer saver writes and no file names (cylatroInetkunde,
-- chosen, README): newsletter, account and active flag. Added where a database lacks them.

IF OBJECT_ID(N'dbo.tInetKunde', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tInetKunde', N'cNewsletter') IS NULL
ALTER TABLE dbo.tInetKunde ADD cNewsletter CHAR(1) NULL; -- "Y" gets the newsletter
GO
IF OBJECT_ID(N'dbo.tInetKunde', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tInetKunde', N'nRegistriert') IS NULL
ALTER TABLE dbo.tInetKunde ADD nRegistriert TINYINT NULL; -- 1 has an account in the shop
GO
IF OBJECT_ID(N'dbo.tInetKunde', N'U') IS NOT NULL AND COL_LENGTH(N'dbo.tInetKunde', N'cAktiv') IS NULL
ALTER TABLE dbo.tInetKunde ADD cAktiv CHAR(1) NULL; -- "Y" active
GO

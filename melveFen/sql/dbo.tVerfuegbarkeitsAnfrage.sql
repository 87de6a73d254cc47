-- The customers' availability requests (melveFen's VerfuegbarkeitsanfragenForm, 036's CYLATRO_Verfuegbarkeitsanfragen;
-- the purchase suggestions count the open ones, nStatus = 0, per article). kArtikel and nStatus are the first commit's
-- columns; the key, the address to tell (cMail) and the date (dErstellt) are chosen. Created where a database lacks it.

IF OBJECT_ID(N'dbo.tVerfuegbarkeitsAnfrage', N'U') IS NULL
CREATE TABLE dbo.tVerfuegbarkeitsAnfrage (
    kVerfuegbarkeitsAnfrage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kArtikel INT NOT NULL,
    nStatus INT NOT NULL DEFAULT 0,
    cMail NVARCHAR(255) NOT NULL DEFAULT N'',
    dErstellt DATETIME NOT NULL DEFAULT GETDATE()
);

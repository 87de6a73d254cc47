-- An article's overselling per sales platform and shop (IUeberverkaeufeService, which the connector sync's ProductSaver
-- calls): no file names where it is kept (chosen, README). Created where a database lacks it.

IF OBJECT_ID(N'dbo.tArtikelPlattformUeberverkauf', N'U') IS NULL
CREATE TABLE dbo.tArtikelPlattformUeberverkauf
(
    kArtikel INT NOT NULL,
    kPlattform INT NOT NULL,
    kShop INT NOT NULL,
    nUeberverkaufMoeglich INT NOT NULL DEFAULT 0,
    CONSTRAINT PK_tArtikelPlattformUeberverkauf PRIMARY KEY (kArtikel, kPlattform, kShop)
);
GO

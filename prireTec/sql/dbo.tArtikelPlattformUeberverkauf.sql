-- The articles' overselling per platform that the workflow action "Überverkauf pro Plattform" sets (no file of the first
-- commit names its table; chosen): kPlattform as tPlattform.nPlattform, kShop the online shop (tShop) for the shops'
-- platform, else 0.
IF OBJECT_ID(N'dbo.tArtikelPlattformUeberverkauf', N'U') IS NULL
CREATE TABLE dbo.tArtikelPlattformUeberverkauf (
    kArtikel INT NOT NULL,
    kPlattform INT NOT NULL,
    kShop INT NOT NULL DEFAULT 0,
    nUeberverkaufMoeglich TINYINT NOT NULL DEFAULT 0,
    CONSTRAINT PK_tArtikelPlattformUeberverkauf PRIMARY KEY (kArtikel, kPlattform, kShop)
);

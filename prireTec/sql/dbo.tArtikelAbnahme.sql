-- The minimum purchase and purchase interval of an article per customer group (prireTec's Artikel.Abnahmen, which the article
-- copy's CopyPreiseStrategy copies). No file names where they are kept (table and columns chosen, README, after tArtikel's
-- global nMindestbestellmaenge and fAbnahmeintervall). Created where a database lacks it.

IF OBJECT_ID(N'dbo.tArtikelAbnahme', N'U') IS NULL
CREATE TABLE dbo.tArtikelAbnahme
(
    kArtikel INT NOT NULL,
    kKundenGruppe INT NOT NULL,
    fMindestabnahme DECIMAL(25, 13) NOT NULL CONSTRAINT DF_tArtikelAbnahme_fMindestabnahme DEFAULT (0),
    fAbnahmeintervall DECIMAL(25, 13) NOT NULL CONSTRAINT DF_tArtikelAbnahme_fAbnahmeintervall DEFAULT (0),
    CONSTRAINT PK_tArtikelAbnahme PRIMARY KEY (kArtikel, kKundenGruppe)
);
GO

-- Tables of the areas' custom overviews (001's CustomQueryOverviewRepository: prireTec's cylatroCustomerqueryoverview*,
-- cylatroRechtbenutzergruppenzuordnung), in their plainest form. The Wawi database holds them; this script creates the
-- ones a database lacks.

IF OBJECT_ID(N'dbo.tCustomerQueryOverview', N'U') IS NULL
CREATE TABLE dbo.tCustomerQueryOverview (
    kCustomerQueryOverview INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nBereich INT NOT NULL,                 -- 1 Einkauf, 2 Verkauf, 3 Versand, 4 Amazon, 5 Ebay
    kParent INT NOT NULL,                  -- the area's group (Bereichsgruppe, negative)
    cName NVARCHAR(255) NOT NULL,
    bIcon VARBINARY(MAX) NULL,
    cQueryText NVARCHAR(MAX) NOT NULL DEFAULT N'',
    nSort INT NOT NULL DEFAULT 0
);

-- An overview with no row here is released to every user.
IF OBJECT_ID(N'dbo.tCustomerQueryOverviewRecht', N'U') IS NULL
CREATE TABLE dbo.tCustomerQueryOverviewRecht (
    kCustomerQueryOverview INT NOT NULL,
    kRechtBenutzerGruppe INT NOT NULL,
    PRIMARY KEY (kCustomerQueryOverview, kRechtBenutzerGruppe)
);

IF OBJECT_ID(N'dbo.tRechtBenutzerGruppenZuordnung', N'U') IS NULL
CREATE TABLE dbo.tRechtBenutzerGruppenZuordnung (
    kBenutzer INT NOT NULL,
    kRechtBenutzerGruppe INT NOT NULL,
    PRIMARY KEY (kBenutzer, kRechtBenutzerGruppe)
);

-- The users' list layouts (LayoutDataGateway): one row per user and layout name, the layout as text in cWert; a named
-- layout (DefinedNamedLayouts, e.g. the article filter's settings) carries its key in KeyName.
CREATE TABLE dbo.tUserLayout
(
    kUserLayout INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tUserLayout PRIMARY KEY,
    kBenutzer INT NOT NULL,
    cName NVARCHAR(255) NOT NULL,
    cWert NVARCHAR(MAX) NULL,
    KeyName NVARCHAR(255) NULL,
    CONSTRAINT UQ_tUserLayout_kBenutzer_cName UNIQUE (kBenutzer, cName)
);

-- The users' list layouts (LayoutDataGateway): one row per user and layout name, the layout as text in cWert.
CREATE TABLE dbo.tUserLayout
(
    kUserLayout INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tUserLayout PRIMARY KEY,
    kBenutzer INT NOT NULL,
    cName NVARCHAR(255) NOT NULL,
    cWert NVARCHAR(MAX) NULL,
    CONSTRAINT UQ_tUserLayout_kBenutzer_cName UNIQUE (kBenutzer, cName)
);

-- The program's settings (CYLATRO.SettingsProviders.DatabaseSettingsProvider): one row a setting of a settings class.
IF OBJECT_ID(N'dbo.tSetting', N'U') IS NULL
CREATE TABLE dbo.tSetting (
    cSection NVARCHAR(255) NOT NULL,
    cName NVARCHAR(255) NOT NULL,
    cWert NVARCHAR(MAX) NULL,
    PRIMARY KEY (cSection, cName)
);

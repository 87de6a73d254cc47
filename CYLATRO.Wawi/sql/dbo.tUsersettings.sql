-- The users' settings (UserSettingsDataGateway): one row per user and setting name, the setting in cSetting (JSON).
-- The first commit's record list cylatroUsersettingsList reads the same table by user and name.
CREATE TABLE dbo.tUsersettings
(
    kBenutzer INT NOT NULL,
    cName NVARCHAR(255) NOT NULL,
    cSetting NVARCHAR(MAX) NULL,
    CONSTRAINT PK_tUsersettings PRIMARY KEY (kBenutzer, cName)
);

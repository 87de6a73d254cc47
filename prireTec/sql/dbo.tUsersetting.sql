-- The older settings kept under a name (update ListLabelEinstellungen: the List & Label settings as JSON, taken into
-- dbo.tOptions and then deleted). No file holds the table's schema: its name and cName are chosen after the record
-- cylatroUsersetting, whose key kUserSetting and value cWert the task reads; this script creates it where a database
-- lacks it.

IF OBJECT_ID(N'dbo.tUsersetting', N'U') IS NULL
CREATE TABLE dbo.tUsersetting (
    kUserSetting INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    cWert NVARCHAR(MAX) NULL
);

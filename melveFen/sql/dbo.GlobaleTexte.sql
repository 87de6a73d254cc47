-- The global text building blocks (melveFen.Forms.Einstellungen.GlobaleTexte.GlobaleTexteVerwaltungView, 036's
-- CYLATRO_GlobaleTexteVerwaltung): groups, their contents with a description, and each content's value per language
-- in use. No file of the first commit names these tables; they are chosen in their plainest working form.

IF OBJECT_ID(N'dbo.tGlobaleTexteGruppe', N'U') IS NULL
CREATE TABLE dbo.tGlobaleTexteGruppe (
    kGlobaleTexteGruppe INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL
);

IF OBJECT_ID(N'dbo.tGlobaleTexteInhalt', N'U') IS NULL
CREATE TABLE dbo.tGlobaleTexteInhalt (
    kGlobaleTexteInhalt INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kGlobaleTexteGruppe INT NOT NULL,
    cName NVARCHAR(255) NOT NULL,
    cBeschreibung NVARCHAR(MAX) NOT NULL DEFAULT N''
);

IF OBJECT_ID(N'dbo.tGlobaleTexteInhaltSprache', N'U') IS NULL
CREATE TABLE dbo.tGlobaleTexteInhaltSprache (
    kGlobaleTexteInhalt INT NOT NULL,
    kSprache INT NOT NULL,
    cWert NVARCHAR(MAX) NOT NULL,
    PRIMARY KEY (kGlobaleTexteInhalt, kSprache)
);

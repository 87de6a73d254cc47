-- The Blockly scripts and their folders (BlocklyItemRepository); the first commit names no table of them.

-- A folder; a top folder has no parent.
CREATE TABLE dbo.tBlocklyVerzeichnis
(
    kBlocklyVerzeichnis INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tBlocklyVerzeichnis PRIMARY KEY,
    kVaterVerzeichnis INT NULL,
    cName NVARCHAR(255) NOT NULL
);

-- A script in its folder: its blocks as Blockly XML, its debug and verbose switches.
CREATE TABLE dbo.tBlocklyScript
(
    kBlocklyScript INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tBlocklyScript PRIMARY KEY,
    kBlocklyVerzeichnis INT NOT NULL,
    cName NVARCHAR(255) NOT NULL,
    cDaten NVARCHAR(MAX) NULL,
    nDebug BIT NOT NULL,
    nVerbose BIT NOT NULL
);

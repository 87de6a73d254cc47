-- Tables of the workflows that the record layer (evneRel, evneRelaktion, evneRellog) and the workflow engine read and
-- write, in their plainest form.

IF OBJECT_ID(N'dbo.tWorkflow', N'U') IS NULL
CREATE TABLE dbo.tWorkflow (
    kWorkflow INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL DEFAULT '',
    nObjekt INT NOT NULL,
    nEvent INT NOT NULL,
    nPos INT NOT NULL DEFAULT 0,
    nBedingungVerknuepfung INT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.tWorkflowAktion', N'U') IS NULL
CREATE TABLE dbo.tWorkflowAktion (
    kWorkflowAktion INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kWorkflow INT NOT NULL,
    nPos INT NOT NULL DEFAULT 0,
    cAktion NVARCHAR(MAX) NOT NULL
);

-- The conditions of the workflows: the property path (cEigenschaft, the XML of the path's steps), the operator and the
-- comparison value; tWorkflow.nBedingungVerknuepfung says which must hold.
IF OBJECT_ID(N'dbo.tWorkflowBedingung', N'U') IS NULL
CREATE TABLE dbo.tWorkflowBedingung (
    kWorkflowBedingung INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kWorkflow INT NOT NULL,
    cEigenschaft NVARCHAR(MAX) NULL,
    nOperator INT NOT NULL DEFAULT 0,
    cVergleichswert NVARCHAR(MAX) NULL
);

IF OBJECT_ID(N'dbo.tWorkflowLog', N'U') IS NULL
CREATE TABLE dbo.tWorkflowLog (
    kWorkflowLog INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kWorkflow INT NOT NULL,
    kWorkflowAktion INT NOT NULL,
    kObjektPk INT NOT NULL,
    kBenutzer INT NOT NULL,
    dDatum DATETIME NOT NULL,
    cLog NVARCHAR(MAX) NULL,
    cArbeitsplatz NVARCHAR(255) NULL,
    cObjectId NVARCHAR(255) NULL,
    nTyp INT NOT NULL,
    uniqueId UNIQUEIDENTIFIER NOT NULL
);

IF OBJECT_ID(N'dbo.tWorkflowQueue', N'U') IS NULL
CREATE TABLE dbo.tWorkflowQueue (
    kWorkflowQueue INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kWorkflow INT NOT NULL,
    kObjektPk INT NOT NULL
);

-- The events that users start by hand (manual workflows) per object kind; the workflows they start are the tWorkflow
-- rows of the same nObjekt and nEvent.
IF OBJECT_ID(N'dbo.tWorkflowEvent', N'U') IS NULL
CREATE TABLE dbo.tWorkflowEvent (
    nEvent INT NOT NULL PRIMARY KEY,
    nObjekt INT NOT NULL,
    cDisplayName NVARCHAR(255) NOT NULL
);

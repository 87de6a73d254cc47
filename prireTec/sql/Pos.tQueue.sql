-- The POS sync's queue (Pos/PosQueueService, Pos/PosOrderCreationQueueService): the POS orders whose order steps are still
-- to run. No file names the table or its columns: all are chosen (CYLATRO.Data's QueueEntity). Created where a database
-- lacks it.

IF SCHEMA_ID(N'Pos') IS NULL
    EXEC (N'CREATE SCHEMA Pos');

IF OBJECT_ID(N'Pos.tQueue', N'U') IS NULL
CREATE TABLE Pos.tQueue (
    kQueue INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kShop INT NOT NULL,
    kAuftrag INT NOT NULL DEFAULT 0,
    nFailedStep INT NOT NULL DEFAULT 0,
    cFehler NVARCHAR(MAX) NULL,
    nCount TINYINT NOT NULL DEFAULT 0,
    cOrder NVARCHAR(MAX) NULL,
    nInBearbeitung BIT NOT NULL DEFAULT 0
);

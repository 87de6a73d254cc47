-- The stock transfers announced to Amazon FBA as inbound shipments (melveFen.Classes.Amazon.FbaInbounds.FbaInboundService):
-- a row per transfer with the seller account, the shipment plan's id and the plan's last known status. No file names
-- the table; the Wawi database holds it; this script creates it where a database lacks it.

IF SCHEMA_ID(N'Amazon') IS NULL
    EXEC(N'CREATE SCHEMA Amazon');

IF OBJECT_ID(N'Amazon.tFbaInbound', N'U') IS NULL
CREATE TABLE Amazon.tFbaInbound (
    kFbaInbound INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kUmlagerung INT NOT NULL,
    kUser INT NOT NULL,
    cPlanId NVARCHAR(255) NOT NULL,
    cStatus NVARCHAR(50) NULL
);

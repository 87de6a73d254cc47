-- The categories of a connector shop's sync whose parent the Wawi does not hold yet (the connector's CategorySaver,
-- cylatroConnectorkategorietemp): the child's key and the id under which the shop names its parent; the child is moved
-- under the parent and the row removed when the parent is saved (cylatroKategorie.UpdateKinderByEndpointID). No file
-- holds the table's schema; this script creates it where a database lacks it.

IF OBJECT_ID(N'dbo.tConnectorKategorieTemp', N'U') IS NULL
CREATE TABLE dbo.tConnectorKategorieTemp (
    kKindKategorie INT NOT NULL PRIMARY KEY,
    cVaterEndpointID NVARCHAR(255) NOT NULL
);

IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = N'IX_tConnectorKategorieTemp_cVaterEndpointID')
CREATE INDEX IX_tConnectorKategorieTemp_cVaterEndpointID ON dbo.tConnectorKategorieTemp (cVaterEndpointID);

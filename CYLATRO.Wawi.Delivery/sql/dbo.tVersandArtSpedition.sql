-- Freight-shipment settings per shipping method (007 FreightShipmentRepository).
CREATE TABLE dbo.tVersandArtSpedition
(
    kVersandArt       INT            NOT NULL CONSTRAINT PK_tVersandArtSpedition PRIMARY KEY,
    cHinweis          NVARCHAR(MAX)  NULL,
    cProdukt          NVARCHAR(255)  NULL,
    cZusatzleistungen NVARCHAR(MAX)  NULL
);

-- The POS delivery (001 Classes/Sync/PosOrderSteps/DeliveryStep with the POS booking and stock services). No file names
-- where a till's sales warehouse or an article's voucher setting for the tills is kept: this script creates the chosen
-- column and table where a database lacks them (the returns columns of tShop and Pos.tAuftragPositionMapping are the
-- product's own). The POS order creation finds its row of Pos.tAuftragMapping (the product's own) by a key of the row,
-- which no file names: the chosen identity kAuftragMapping is added where the table lacks it.

IF SCHEMA_ID(N'Pos') IS NULL
    EXEC (N'CREATE SCHEMA Pos');

IF COL_LENGTH(N'dbo.tShop', N'kWarenlagerAusgang') IS NULL
    ALTER TABLE dbo.tShop ADD kWarenlagerAusgang INT NULL;

IF OBJECT_ID(N'Pos.tArtikelGutschein', N'U') IS NULL
CREATE TABLE Pos.tArtikelGutschein (
    kArtikel INT NOT NULL PRIMARY KEY,
    nMutliplevoucher TINYINT NOT NULL DEFAULT 0,
    nVoucherType TINYINT NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'Pos.tAuftragMapping', N'U') IS NOT NULL AND COL_LENGTH(N'Pos.tAuftragMapping', N'kAuftragMapping') IS NULL
    ALTER TABLE Pos.tAuftragMapping ADD kAuftragMapping INT IDENTITY(1,1) NOT NULL;

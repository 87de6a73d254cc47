-- The voucher redemptions of sales orders (CYLATRO.Data's VoucherEinloesungenEntity, which the payments core
-- ZahlungenActionService.CreateVoucherEinloesungen writes): the order and position a voucher pays, the payment method it
-- counts as, the value redeemed, the voucher's code, the voucher cloud's booking id and the date. Chosen, as no file names
-- the table's columns (README): created where a database lacks it, the chosen columns added where missing.

IF OBJECT_ID(N'dbo.tVoucherEinloesungen', N'U') IS NULL
CREATE TABLE dbo.tVoucherEinloesungen (
    kVoucherEinloesungen INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kAuftrag INT NOT NULL,
    kAuftragPosition INT NOT NULL DEFAULT 0,
    kZahlungsart INT NULL,
    fBetrag DECIMAL(18, 2) NOT NULL DEFAULT 0,
    cVoucherId NVARCHAR(255) NULL,
    cUsageId NVARCHAR(255) NULL,
    dEingeloest DATETIME NULL
);
GO
IF COL_LENGTH(N'dbo.tVoucherEinloesungen', N'fBetrag') IS NULL
ALTER TABLE dbo.tVoucherEinloesungen ADD fBetrag DECIMAL(18, 2) NOT NULL DEFAULT 0, cVoucherId NVARCHAR(255) NULL,
    cUsageId NVARCHAR(255) NULL, dEingeloest DATETIME NULL;
GO

-- Tables of the shipping records that the record layer (prireTec.classes.solsaTec.Shipping) reads and that no
-- other script creates.

IF SCHEMA_ID(N'Shipping') IS NULL
EXEC(N'CREATE SCHEMA Shipping');

IF OBJECT_ID(N'Shipping.tPackage', N'U') IS NULL
CREATE TABLE Shipping.tPackage (
    kPackage INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    kVersand INT NOT NULL,
    kPackageServer INT NOT NULL DEFAULT 0
);

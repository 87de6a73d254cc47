-- The collective accounts of the taxes that the collective accounts screen lists (SammelkontenVerwaltungDataGateway).
CREATE TABLE dbo.tSteuerSammelkonto
(
    kSteuerSammelkonto INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_tSteuerSammelkonto PRIMARY KEY,
    cName NVARCHAR(255) NOT NULL,
    cKonto NVARCHAR(50) NOT NULL
);

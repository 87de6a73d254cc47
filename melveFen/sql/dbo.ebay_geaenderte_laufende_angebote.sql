-- The change groups of the eBay listings queued for an update (ebay_geaenderte_laufende_angebote, one row per kItem,
-- which the first commit's eBay code fills), as the marketplace window's offers-to-update list reads them: one bit a
-- group, named after the list's columns. No file of the first commit names these columns; a row without them counts as
-- unchanged in every group. This script adds the ones a database lacks.

IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nPreise') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nPreise BIT NULL;
IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nAngebotsmenge') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nAngebotsmenge BIT NULL;
IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nKategorie') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nKategorie BIT NULL;
IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nVersand') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nVersand BIT NULL;
IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nRueckgabe') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nRueckgabe BIT NULL;
IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nZahlungsarten') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nZahlungsarten BIT NULL;
IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nBilderOderBeschreibung') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nBilderOderBeschreibung BIT NULL;
IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nVarkombisPreis') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nVarkombisPreis BIT NULL;
IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nVarkombisNichtPreis') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nVarkombisNichtPreis BIT NULL;
IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nFahrzeugverwendungsliste') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nFahrzeugverwendungsliste BIT NULL;
IF COL_LENGTH(N'dbo.ebay_geaenderte_laufende_angebote', N'nRest') IS NULL
    ALTER TABLE dbo.ebay_geaenderte_laufende_angebote ADD nRest BIT NULL;

-- The billing settings of a fulfilment supplier, as its settings tab in the supplier dialog edits them (001
-- Forms/Einkauf/Lieferantenverwaltung/TorveTo, record prireTec cylatroFulfillereinstellungenBase). The table is the
-- network's (032 sql/FulfillmentNetwork.sql: kLieferant, kKunde, cFulfillmentUserId); no file names these columns,
-- chosen in their plainest form: the billing number's prefix and suffix, the billing period (0 always, 1 weekly on a
-- day, 2 in steps of months, 3 regular period on a day, 4 special period on a day) from its first day, and the mode of
-- stock taking (0 yearly, 1 quarterly, 2 monthly, 3 on the 15th and the last of a month, 4 weekly).

IF COL_LENGTH(N'FulfillmentNetwork.tFulfillereinstellungen', N'cAbrechnungPrefix') IS NULL
ALTER TABLE FulfillmentNetwork.tFulfillereinstellungen ADD
    cAbrechnungPrefix NVARCHAR(64) NOT NULL DEFAULT N'',
    cAbrechnungSuffix NVARCHAR(64) NOT NULL DEFAULT N'',
    nAbrechnungsZeitraum INT NOT NULL DEFAULT 0,
    dAbrechnungBeginn DATETIME NULL,
    nBestandserfassung INT NOT NULL DEFAULT 0;

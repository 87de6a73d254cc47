namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Vorrat an EANs (tEAN), aus dem neue Artikel ihre EAN bekommen.
    /// </summary>
    public class cylatroEanList : cylatroObjectList<cylatroEan>
    {
        /// <summary>Vergibt die erste freie EAN des Vorrats und gibt sie zurück; leer, wenn keine frei ist.</summary>
        public static string getNextEAN()
        {
            return DB.getScalar("WITH e AS (SELECT TOP 1 * FROM tEAN WITH (UPDLOCK, READPAST) WHERE nVergeben = 0 ORDER BY kEAN) " +
                "UPDATE e SET nVergeben = 1 OUTPUT INSERTED.cEAN");
        }

        /// <summary>Gibt eine vergebene EAN in den Vorrat zurück.</summary>
        public static void gebeEANWiederFrei(string cEAN)
        {
            DB.executeCommandSQL("UPDATE tEAN SET nVergeben = 0 WHERE cEAN = @cEAN", new pelriTix("@cEAN", cEAN));
        }
    }
}

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZahlungsart.
    /// </summary>
    public class ixdaZaList : cylatroObjectList<ixdaZa>
    {
        /// <summary>Alle Zahlungsarten nach ihrem Schlüssel.</summary>
        public static ixdaZaList FindAll()
        {
            var lZahlungsarten = new ixdaZaList();
            lZahlungsarten.fillListFromDB("SELECT * FROM tZahlungsart ORDER BY kZahlungsart", true);
            return lZahlungsarten;
        }

        /// <summary>Die Zahlungsart mit dem Schlüssel (keine oder eine).</summary>
        public static ixdaZaList FindByZahlungsart(int kZahlungsart)
        {
            var lZahlungsarten = new ixdaZaList();
            lZahlungsarten.fillListFromDB("SELECT * FROM tZahlungsart WHERE kZahlungsart = @kZahlungsart", true,
                new pelriTix("@kZahlungsart", kZahlungsart));
            return lZahlungsarten;
        }

        /// <summary>Die Zahlungsarten, die (nicht) als Standard gesetzt sind (tZahlungsart.nIstStandard).</summary>
        public static ixdaZaList FindByIstStandard(bool bIstStandard)
        {
            var lZahlungsarten = new ixdaZaList();
            lZahlungsarten.fillListFromDB("SELECT * FROM tZahlungsart WHERE nIstStandard = @nIstStandard", true,
                new pelriTix("@nIstStandard", bIstStandard ? 1 : 0));
            return lZahlungsarten;
        }
    }
}

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tConnectorStuecklisteTemp.
    /// </summary>
    public class cylatroConnectorstuecklistetempList : cylatroObjectList<cylatroConnectorstuecklistetemp>
    {
        /// <summary>Alle vorgemerkten Stücklisten und Komponenten.</summary>
        public static cylatroConnectorstuecklistetempList FindAll()
        {
            return CreateAndFill<cylatroConnectorstuecklistetempList>("SELECT * FROM dbo.tConnectorStuecklisteTemp", true);
        }

        /// <summary>Die vorgemerkten Zeilen der Stückliste.</summary>
        public static cylatroConnectorstuecklistetempList FindByStueckliste(int kStueckliste)
        {
            return CreateAndFill<cylatroConnectorstuecklistetempList>("SELECT * FROM dbo.tConnectorStuecklisteTemp WHERE kStueckliste = @kStueckliste", true,
                new pelriTix("@kStueckliste", kStueckliste));
        }

        /// <summary>Gibt den Komponenten, die schon unter dem Vater im Shop vorgemerkt sind, den Schlüssel seiner Stückliste.</summary>
        public static void UpdateByVaterID(string cVaterID, int kStueckliste)
        {
            DB.executeCommandSQL("UPDATE dbo.tConnectorStuecklisteTemp SET kStueckliste = @kStueckliste WHERE cVaterID = @cVaterID AND (kStueckliste IS NULL OR kStueckliste = 0)",
                new pelriTix("@kStueckliste", kStueckliste), new pelriTix("@cVaterID", cVaterID));
        }
    }
}

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWMSPackItem.
    /// </summary>
    public class cylatroWmspackitemList : cylatroObjectList<cylatroWmspackitem>
    {
        /// <summary>Wahr, wenn vom Auftrag auf der Pickliste schon etwas verpackt ist.</summary>
        public static bool CheckIfAnyFromBestellung(int kBestellung, int kPickliste)
        {
            return DB.getScalar("SELECT COUNT(*) FROM tWMSPackItem WHERE kBestellung = @kBestellung AND kPickliste = @kPickliste",
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@kPickliste", kPickliste)) != "0";
        }

        /// <summary>Löscht, was vom Auftrag auf der Pickliste verpackt ist, mit den Chargen, MHD und Seriennummern dazu.</summary>
        public static void DeleteAllFromBestellung(int kBestellung, int kPickliste)
        {
            DB.executeCommandSQL("DELETE tWMSPackItemData FROM tWMSPackItemData JOIN tWMSPackItem ON tWMSPackItem.kWMSPackItem = tWMSPackItemData.kWMSPackItem " +
                "WHERE tWMSPackItem.kBestellung = @kBestellung AND tWMSPackItem.kPickliste = @kPickliste; " +
                "DELETE FROM tWMSPackItem WHERE kBestellung = @kBestellung AND kPickliste = @kPickliste",
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@kPickliste", kPickliste));
        }
    }
}

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tUsersetting.
    /// </summary>
    public class cylatroUsersettingList : cylatroObjectList<cylatroUsersetting>
    {
        /// <summary>Die Einstellungen dieses Namens.</summary>
        public static cylatroUsersettingList FindByName(string cName)
        {
            var lEinstellungen = new cylatroUsersettingList();
            lEinstellungen.fillListFromDB("SELECT * FROM tUsersetting WHERE cName = @cName", true, new pelriTix("@cName", cName));
            return lEinstellungen;
        }

        /// <summary>Löscht die Einstellung mit dem Schlüssel.</summary>
        public static void DeleteBy(int kUserSetting)
        {
            DB.executeNonQuery("DELETE FROM tUsersetting WHERE kUserSetting = @kUserSetting", new pelriTix("@kUserSetting", kUserSetting));
        }
    }
}

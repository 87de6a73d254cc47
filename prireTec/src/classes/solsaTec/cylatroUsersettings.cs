namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// A setting of a user in dbo.tUsersettings (CYLATRO.Wawi sql/dbo.tUsersettings.sql): its value under its name, keyed by user
    /// and name (in no file; written for UsersettingsCtrl, which reads cSetting of the row that cylatroUsersettingsList.get gives).
    /// </summary>
    public class cylatroUsersettings : cylatroObject
    {
        public cylatroUsersettings()
            : base("tUsersettings", "kBenutzer", "cName")
        {
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cSetting
        {
            get { return get("cSetting", true); }
            set { set("cSetting", value); }
        }
    }
}

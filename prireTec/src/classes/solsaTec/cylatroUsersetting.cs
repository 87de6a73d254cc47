namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tUsersetting: eine ältere Einstellung unter ihrem Namen, ihr Wert als Text (die Einstellungen von
    /// List &amp; Label als JSON, die das Update in tOptions übernimmt; prireTec/sql/dbo.tUsersetting.sql).
    /// </summary>
    public class cylatroUsersetting : cylatroObject
    {
        public cylatroUsersetting()
            : base("tUsersetting", "kUserSetting")
        {
        }

        public int kUserSetting
        {
            get { return getInt("kUserSetting"); }
            set { set("kUserSetting", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cWert
        {
            get { return get("cWert", true); }
            set { set("cWert", value); }
        }
    }
}

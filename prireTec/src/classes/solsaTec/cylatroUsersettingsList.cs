using System.Collections.Generic;
using Newtonsoft.Json;
using prireTec.classes.Models;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// The settings of the logged-in user in dbo.tUsersettings (kBenutzer, cName, cSetting; CYLATRO.Wawi
    /// sql/dbo.tUsersettings.sql, as UserSettingsDataGateway keeps them): a settings object's values go as one JSON text
    /// under its name.
    /// </summary>
    public static class cylatroUsersettingsList
    {
        /// <summary>Fills the settings with the values kept under the name; without any they stay as they are.</summary>
        public static void getWert(string cName, IUserSettingsSerializeable oEinstellungen)
        {
            string cSetting = DB.getScalar("SELECT cSetting FROM dbo.tUsersettings WHERE kBenutzer = @kBenutzer AND cName = @cName",
                new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer), new pelriTix("@cName", cName));
            if (string.IsNullOrEmpty(cSetting))
                return;
            oEinstellungen.SerializedUsersettings = JsonConvert.DeserializeObject<Dictionary<string, string>>(cSetting);
        }

        /// <summary>Keeps the settings' values under the name.</summary>
        public static void setWert(string cName, IUserSettingsSerializeable oEinstellungen)
        {
            DB.executeCommandSQL("UPDATE dbo.tUsersettings SET cSetting = @cSetting WHERE kBenutzer = @kBenutzer AND cName = @cName; "
                + "IF @@ROWCOUNT = 0 INSERT INTO dbo.tUsersettings (kBenutzer, cName, cSetting) VALUES (@kBenutzer, @cName, @cSetting);",
                new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer), new pelriTix("@cName", cName),
                new pelriTix("@cSetting", JsonConvert.SerializeObject(oEinstellungen.SerializedUsersettings)));
        }

        /// <summary>The user's setting of the name; without a row, an empty one of that user and name.</summary>
        public static cylatroUsersettings get(int kBenutzer, string cName)
        {
            var oSetting = new cylatroUsersettings();
            if (!oSetting.fillFromDB(kBenutzer, cName))
            {
                oSetting.kBenutzer = kBenutzer;
                oSetting.cName = cName;
            }
            return oSetting;
        }

        /// <summary>Keeps the value as the user's setting of the name.</summary>
        public static void setWert(int kBenutzer, string cName, string cWert)
        {
            cylatroUsersettings oSetting = get(kBenutzer, cName);
            oSetting.cSetting = cWert;
            oSetting.saveInDB();
        }
    }
}

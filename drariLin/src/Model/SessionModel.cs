/*
 * Holds one login session's data: the session id, its validity flag and a licence check for the
 * WMS application. When reloadOptions is true it also loads per-session settings from the
 * database: article property options, warehouse options, the program version, the user model and
 * its navigation list. When reloadOptions is false those properties keep their defaults.
 */
using melveFen.Classes.License;
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Controller;
using drariLin.Core.Model;
using drariLin.Core.Other;
using System.Collections.Generic;
using System.Linq;

namespace drariLin.Model
{
    public class SessionModel : BaseModel
    {
        public string SessionID { get; set; }

        public bool IsValid { get; set; }

        public bool ClearLog { get; set; }

        public bool APP_WMS_MHD { get; set; }
        public bool IsBoxenFuellenAktiv { get; private set; }

        public bool ReloadOptions { get; private set; }

        public List<NavigationViewModel> lNavigation { get; set; }

        public BenutzerModel oBenutzer { get; set; }

        public cylatroWarenlageroptionen lOptionen { get; set; }

        public Dictionary<string, bool> lArtikelEigenschaft { get; set; }

        public string WawiVersion { get; set; }

        public SessionModel(bool reloadOptions, string sessionID, bool isValid, cylatroBenutzer oBenutzer)
        {
            ReloadOptions = reloadOptions;
            SessionID = sessionID;
            IsValid = isValid;
            ClearLog = true;
            // Checked on every construction, independent of reloadOptions.
            APP_WMS_MHD = Global.Instance.checkLicence(melveFen.Classes.License.Config.Applications.APP_WMS);

            if (reloadOptions)
            {
                cylatroOptionsList lEigenschaftOptions = new cylatroOptionsList();
                // The REPLACE strips the 'ArtikelEigenschaft ' prefix, so the dictionary is keyed
                // by the rest of the option key.
                string cStrEigenschaft = @"SELECT REPLACE( dbo.tOptions.cKey , 'ArtikelEigenschaft ' , '' ) AS cKey , 
                                                  dbo.tOptions.cValue
                                             FROM dbo.tOptions
                                             WHERE dbo.tOptions.cKey LIKE 'ArtikelEigenschaft%';";

                lEigenschaftOptions.fillListFromDB(cStrEigenschaft, MissingPropertiesMode.Ignore);

                lArtikelEigenschaft = new Dictionary<string, bool>();

                foreach (cylatroOptions oOption in lEigenschaftOptions)
                {
                    // Only the exact value "1" gives true. Dictionary.Add throws if two options
                    // yield the same key.
                    lArtikelEigenschaft.Add(oOption.cKey, oOption.cValue.Equals("1"));
                }

                // True when any of the user's active rights has id 167.
                IsBoxenFuellenAktiv = oBenutzer.RechteAktiv.Any(recht => recht.kRecht == 167);

                lOptionen = Global.Instance.cylatroWarenlager.WarenlagerOptionen;

                WawiVersion = prireTec.WawiVersion.Version.ToString();
                this.oBenutzer = new BenutzerModel(oBenutzer);
                lNavigation = Controller.Login.getNavigationList(oBenutzer);
            }
        }
    }
}

/*
 * Turns off tracking once the tracking license has expired. Run looks up the license for
 * APP_TRACKING. When one is found and its expiry is now or past, Run sets each UseTracking
 * shipping-interface setting to "False", saves them, writes a log entry and returns a delegate
 * that shows a warning. In every other case, including when no license is found, it changes
 * nothing and returns an empty delegate.
 */
using melveFen.Classes.License;
using static melveFen.Classes.License.Config;
using melveFen.Classes.License.Template;
using melveFen.Properties;
using prireTec.classes.solsaTec.Shipping;
using privaNix;
using System;
using System.Windows;
using System.Windows.Forms;

namespace melveFen.Classes.Startup.Hooks
{
    public class TrackAndTraceLicenseCheck : IStartupHook
    {
        public int SortOrder => 0;

        public bool StartWithWorker => true;

        public Action Run()
        {
            if (License.Handler.License(Applications.APP_TRACKING, out License.Template.License license))
            {
                // Expiry is compared with local time, and an expiry equal to now already counts as
                // expired.
                if (license.dExpires <= DateTime.Now)
                {
                    var versandschnittstellenkonfigurations = prireTec.classes.solsaTec.cylatroVersandschnittstellenkonfigurationList
                        .FindByKey("UseTracking");
                    foreach (var versandschnittstellenkonfiguration in versandschnittstellenkonfigurations)
                    {
                        versandschnittstellenkonfiguration.cValue = "False";
                    }
                    // The changed settings are saved together once the loop has set all of them.
                    versandschnittstellenkonfigurations.Save();

                    var tracking = new cylatroTrackinglogs();
                    // The log entry is stamped in UTC, while the expiry check above uses local
                    // time.
                    tracking.dDateTime = DateTime.UtcNow;
                    tracking.cMessage = "License expired";
                    tracking.cStackTrace = "TrackAndTraceLicenseCheck";
                    tracking.Save();

                    // The notice shows on the UI thread, after the hook's work.
                    return () => cylatroMessageBox.Show(Properties.Resources.TrackAndTraceLicenseCheck, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

            }
            return () => { };
        }
    }
}

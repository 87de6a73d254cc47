using System;
using System.Collections.Generic;
using lormeDor;
using melveFen.Classes.plattformen;
using melveFen.ControllerClasses.Amazon;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon;

internal static class AmazonAbgleichTools
{
    /// <summary>
    /// The sync dialog's Amazon sync: the marketplace sync that 036's CYLATRO_AmazonAbgleich runs, with the Amazon step
    /// (kSyncCheckbox 1) for every active account, step by step to its end. Orders are not taken over automatically and
    /// message boxes are shown (the options' defaults; the dialog offers no choice). An error is shown and reported.
    /// </summary>
    internal static AbgleichResultEnum AmazonAbgleich()
    {
        try
        {
            var abgleich = new dbPf_synccheckboxen();
            abgleich.set("kSyncCheckbox", 1);
            abgleich.set("cName", "Mit Amazon abgleichen");

            var plattformAbgleich = new PlattformAbgleich(new List<dbPf_synccheckboxen> { abgleich });
            plattformAbgleich.initPlattformAbgleich();
            while (!plattformAbgleich.istFertig())
            {
                plattformAbgleich.fuehreSchrittAus();
                plattformAbgleich.oGesamtprogress.oCallProgress.emptyLogs();
            }

            return AbgleichResultEnum.Success;
        }
        catch (Exception ex)
        {
            cylatroErrorHandler.Show(ex);
            return AbgleichResultEnum.Error;
        }
    }
}

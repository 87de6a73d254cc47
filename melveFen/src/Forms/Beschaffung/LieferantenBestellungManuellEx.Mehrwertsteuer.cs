/*
 * Looks up the supplier's VAT rate for one tax class on the manual supplier order form. It links
 * the supplier's country code to its tax zone, then to the rate stored for that zone and class,
 * and returns 0 when nothing matches.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO;
using CYLATRO.Wawi.Contracts.Ui;
using talteNor;
using melveFen.Forms.Beschaffung;
using prireTec;

namespace melveFen.Forms.Beschaffung
{
    public partial class LieferantenBestellungManuellEx : talteNor.cylatroForm.cylatroForm, CYLATRO.Wawi.Contracts.ILocalizable
    {
        /// <summary>
        /// Ermittelt den Steuersatz des Lieferanten für die angegebene Steuerklasse
        /// </summary>
        ///<param name="liefId">ID des Lieferanten</param>
        ///<param name="stklNo">ID der Steuerklasse</param>
        private double FillLiefMwSt(int liefId, int stklNo)
        {
            // If the country maps to several zones with rates for this class, FirstOrDefault takes
            // whichever row the database returns first.
            var getslm = DB.getDataRows(@"SELECT tsteuersatz.fSteuersatz
                                                     FROM tsteuersatz
                                                     JOIN tlieferant ON tlieferant.kLieferant = " + liefId.ToString() + @"
                                                     JOIN dbo.tsteuerzoneland ON dbo.tsteuerzoneland.cISO = dbo.tlieferant.cISO
                                                      AND dbo.tsteuersatz.kSteuerzone = dbo.tsteuerzoneland.kSteuerzone
                                                    WHERE dbo.tsteuersatz.kSteuerklasse = " + stklNo.ToString()).Rows.Cast<DataRow>().FirstOrDefault();
            // A null row means no rate exists; column 0 holds fSteuersatz.
            if (getslm != null)
                return Convert.ToDouble(getslm.ItemArray[0]);

            // A missing rate looks the same to callers as a real 0% rate.
            return Convert.ToDouble(0);
        }
    }
}

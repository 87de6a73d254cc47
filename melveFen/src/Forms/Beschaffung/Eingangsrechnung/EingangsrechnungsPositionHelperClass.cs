/*
 * Validates an incoming invoice before posting. It first shows a notice if any position is FBA. It
 * then returns false, after an error message, at the first non-FBA position whose order status is
 * below 600 and whose billable quantity falls short for a supplier order.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Beschaffung.Resources;
using prireTec.classes.solsaTec;
using System.Linq;

namespace melveFen.Forms.Beschaffung.Eingangsrechnung
{
    public static class EingangsrechnungsPositionHelperClass
    {
        /// <summary>
        /// Orders at or above this status skip the quantity check.
        /// </summary>
        private const int StatusKomplettGeliefert = 600;

        public static bool EingangsrechnungPosChecker(cylatroEingangsrechnung oEingangsrechnung)
        {
            // The FBA notice never changes the result.
            if (EnthältFBAPositionen(oEingangsrechnung))
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.EingangsrechnungsPositionHelperClass_MessageBox_Amazon_FBA_Beachten, false);

            foreach (var position in
                    oEingangsrechnung.Positionen.Where(item => !item.IstFBAPosition).Where(item => (int)item.Bestellung.nStatus < StatusKomplettGeliefert))
            {
                // Example: fMenge 10, BerechenbareMenge 8 and kLieferantenbestellung 5 fails, but
                // kLieferantenbestellung 0 passes.
                if (position.BerechenbareMenge < (decimal)position.fMenge && position.kLieferantenbestellung > 0)
                {
                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(string.Format(EinkaufResources.EingangsrechnungsPositionHelperClass_MessageBox_Fehler_Beim_Verbuchen, System.Environment.NewLine, position.cArtNr, position.BerechenbareMenge), false);
                    // Only the first failing position is reported.
                    return false;
                }
            }
            return true;
        }

        private static bool EnthältFBAPositionen(cylatroEingangsrechnung eingangsrechnung)
        {
            return eingangsrechnung.Positionen.Any(item => item.IstFBAPosition);
        }
    }
}

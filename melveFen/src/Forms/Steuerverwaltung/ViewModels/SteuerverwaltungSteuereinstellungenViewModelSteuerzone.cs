/*
 * Tax zone node whose country comes from the zone itself. It is valid only when every tax rate has
 * all four internal key numbers set and the zone has at least the expected number of tax rates.
 * Its title is the zone name, read on each access.
 */
using System.Linq;
using prireTec.classes.Models.Steuerverwaltung;

namespace melveFen.Forms.Steuerverwaltung.ViewModels
{
    public class SteuerverwaltungSteuereinstellungenViewModelSteuerzone : SteuerverwaltungSteuereinstellungenViewModelBase
    {
        #region private fields

        private readonly SteuerverwaltungSteuerzone _steuerzone;
        private readonly int _alleSteuerklassenAnzahl;

        #endregion

        public SteuerverwaltungSteuereinstellungenViewModelSteuerzone(int nodeId, int parentNodeId,
            SteuerverwaltungFirma firma, SteuerverwaltungSteuerzone steuerzone, int alleSteuerklassenAnzahl) : base(
            nodeId, parentNodeId, firma, steuerzone.Land)
        {
            _steuerzone = steuerzone;
            _alleSteuerklassenAnzahl = alleSteuerklassenAnzahl;
        }

        protected override bool Validate()
        {
            // An empty rate list passes this check and is then caught by the count check, unless
            // the expected count is 0.
            if (_steuerzone.Steuersaetze.Any(
                item =>
                    item.InterneSteuerschluesselnummer == 0 ||
                    item.InterneSteuerschluesselnummerSteuerfreieIGL == 0 ||
                    item.InterneSteuerschluesselnummerSteuerpflichtigeIGL == 0 ||
                    item.InterneSteuerschluesselnummerReverse == 0))
            {
                return false;
            }

            // For example, 3 rates against 4 tax classes gives false, and 5 against 4 passes
            // because only a shortfall counts.
            if (_steuerzone.Steuersaetze.Count < _alleSteuerklassenAnzahl)
            {
                return false;
            }

            return true;
        }


        #region Properties

        public override string Title => _steuerzone.Name;

        public override bool IstSteuerzone => true;

        public override bool IstFirma => false;

        public override SteuerverwaltungSteuerzone Steuerzone => _steuerzone;

        #endregion
    }
}

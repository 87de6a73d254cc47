/*
 * Prints one cylatroGutschrift through jalteVan. The full print overload finds a printer template
 * with getBestPrinterTemplate when none is passed in, then hands the object and the template's
 * LLVorlage to jalteVan.print. The other print overloads only fill in defaults and forward to it.
 */
using melveFen.Interfaces;

namespace melveFen.ControllerClasses.DbObjectController
{
    using prireTec.classes.solsaTec;

    public class GutschriftCtrl : IExportController
    {

        #region globals

        private readonly cylatroGutschrift oGutschrift;

        #endregion

        #region ctor

        public GutschriftCtrl(cylatroGutschrift oGutschrift)
        {
            // A null argument is replaced by a new instance, so oGutschrift is never null in the
            // shown members.
            this.oGutschrift = oGutschrift ?? new cylatroGutschrift();
        }

        #endregion

        #region public methods

        public bool print(int nCopies = 1, string cPrinterName = "", cylatroDruckvorlage oDruckvorlage = null, bool bShowErrors = false)
        {
            var bRet = false;

            // get best printer template if missing
            if (oDruckvorlage == null)
            {
                oDruckvorlage = this.getBestPrinterTemplate(cylatroDruckvorlage.Ausgabemedien.Drucker);
            }

            // If no template is given and none is found, nothing is printed and false is returned.
            if (oDruckvorlage != null)
                bRet = jalteVan.print(oGutschrift, oDruckvorlage.LLVorlage, nCopies, bShowErrors, cPrinterName);

            return bRet;
        }

        public bool print(int nCopies = 1, bool bShowErrors = false)
        {
            return this.print(nCopies, "", null, bShowErrors);
        }

        public bool print(string cPrinterName, int nCopies = 1, bool bShowErrors = false)
        {
            return this.print(nCopies, cPrinterName, null, bShowErrors);
        }

        /// <summary>
        /// This overload always passes bShowErrors as false through the default.
        /// </summary>
        public bool print(cylatroDruckvorlage oDruckvorlage, int nCopies = 1)
        {
            return this.print(nCopies, "", oDruckvorlage);
        }

        #endregion

        #region private methods

        /// <summary>
        /// The template is looked up by the eGutschrift template type and the object's kFirma and
        /// kSprache. It also uses the kKundenGruppe of its Kunde, so Kunde must not be null here.
        /// </summary>
        private cylatroDruckvorlage getBestPrinterTemplate(cylatroDruckvorlage.Ausgabemedien eExportType)
        {
            return jalteVan.getBestPrinterTemplate(
                cylatroDruckvorlage.VorlagenTypen.eGutschrift,
                eExportType,
                oGutschrift.kFirma,
                oGutschrift.kSprache,
                oGutschrift.Kunde.kKundenGruppe
                );
        }

        #endregion
    }
}

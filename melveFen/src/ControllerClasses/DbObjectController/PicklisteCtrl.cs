/*
 * Prints a pick list through a printer template. Every print overload forwards to the first one.
 * That overload uses the given template, or looks up the best Picklist template for printer
 * output, and prints the list with jalteVan.print. The result is false when no template can be
 * found.
 */
namespace melveFen.ControllerClasses.DbObjectController
{
    using melveFen.Classes.Printer;
    using melveFen.Interfaces;
    using prireTec.classes.solsaTec;

    public class PicklisteCtrl : IExportController
    {
        #region Fields

        private readonly cylatroPickliste oPickliste;

        #endregion

        #region Constructors and Destructors

        public PicklisteCtrl(cylatroPickliste oPickliste)
        {
            // A null argument is replaced by a new empty pick list, so the print methods never
            // work on null.
            this.oPickliste = oPickliste ?? new cylatroPickliste();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// If no template is passed and the lookup also returns null, nothing is printed and false
        /// is returned. An empty printer name is passed through unchanged to jalteVan.print.
        /// </summary>
        public bool print(int nCopies = 1, string cPrinterName = "", cylatroDruckvorlage oDruckvorlage = null, bool bShowErrors = true)
        {
            var result = false;

            if (oDruckvorlage == null)
            {
                oDruckvorlage = getBestPrinterTemplate(cylatroDruckvorlage.Ausgabemedien.Drucker);
            }

            if (oDruckvorlage != null)
            {
                result = jalteVan.print(this.oPickliste, oDruckvorlage.LLVorlage, nCopies, bShowErrors, cPrinterName);
            }

            return result;
        }

        /// <summary>
        /// Unlike the main overload, this one shows no errors unless asked to.
        /// </summary>
        public bool print(int nCopies = 1, bool bShowErrors = false)
        {
            return this.print(nCopies, "", null, bShowErrors);
        }

        public bool print(string cPrinterName, int nCopies = 1, bool bShowErrors = false)
        {
            return this.print(nCopies, cPrinterName, null, bShowErrors);
        }

        /// <summary>
        /// Errors are never shown when printing with an explicit template.
        /// </summary>
        public bool print(cylatroDruckvorlage oDruckvorlage, int nCopies = 1)
        {
            return this.print(nCopies, "", oDruckvorlage, false);
        }

        #endregion

        #region Methods

        private cylatroDruckvorlage getBestPrinterTemplate(cylatroDruckvorlage.Ausgabemedien eExportType)
        {
            // The search uses the Picklist template type with all three numeric criteria at
            // zero.
            return jalteVan.getBestPrinterTemplate(cylatroDruckvorlage.VorlagenTypen.Picklist, eExportType, 0, 0, 0);
        }

        #endregion
    }
}

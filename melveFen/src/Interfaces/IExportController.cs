/*
 * Print contract with overloads combining copy count, printer name, a cylatroDruckvorlage and
 * error display. Each overload returns a bool.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Interfaces
{
    public interface IExportController
    {
		bool print(int nCopies = 1, string cPrinterName = "", cylatroDruckvorlage oDruckvorlage = null, bool bShowErrors = false);

        bool print(int nCopies = 1, bool bShowErrors = false);

        bool print(string cPrinterName, int nCopies = 1, bool bShowErrors = false);

        bool print(cylatroDruckvorlage oDruckvorlage, int nCopies = 1);
    }
}

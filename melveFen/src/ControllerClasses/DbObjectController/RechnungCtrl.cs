/*
 * Prints an invoice from a print template and records the print date. Every print overload funnels
 * into the four-argument version. When no template is given, it falls back to the best printer
 * template for the company, language and customer group of the invoice's order.
 */
using prireTec.classes.solsaTec;
using melveFen.Interfaces;

namespace melveFen.ControllerClasses.DbObjectController
{
	/// <summary>
	/// Wrapper Class for use of prireTec.classes.cylatroRechnung.
	/// </summary>
	public class RechnungCtrl : IExportController
	{
		#region vars

		readonly cylatroRechnung oRechnung;

		#endregion
		public RechnungCtrl(cylatroRechnung oRechnung)
		{
			// A null argument is replaced by an empty invoice, so the wrapped field is never null.
			this.oRechnung = oRechnung ?? new cylatroRechnung();
		}
		#region DbObjectController Members

        public bool print(int nCopies = 1, string cPrinterName = "", cylatroDruckvorlage oDruckvorlage = null, bool bShowErrors = true)
		{
			var bResult = false;

			if (oDruckvorlage == null)
			{
				oDruckvorlage = getBestPrinterTemplate(cylatroDruckvorlage.Ausgabemedien.Drucker);
			}

			if (oDruckvorlage != null)
			{
				bResult = jalteVan.print(oRechnung, oDruckvorlage.LLVorlage, nCopies, bShowErrors, cPrinterName);

				// The print date is updated only after a successful print.
				if (bResult)
				{
					oRechnung.dDruckdatum = System.DateTime.Now;
					// The new date is saved to the database only when the invoice has a positive
					// key; otherwise it stays set on the object alone.
					if (oRechnung.kRechnung > 0)
					{
						oRechnung.updateInDB();
					}
				}
			}

			return bResult;
		}

		/// <summary>
		/// Unlike the main overload, this overload and the next two default bShowErrors to false.
		/// </summary>
		public bool print(int nCopies = 1, bool bShowErrors = false)
		{
			return this.print(nCopies, "", null, bShowErrors);
		}

		public bool print(string cPrinterName, int nCopies = 1, bool bShowErrors = false)
		{
			return this.print(nCopies, cPrinterName, null, bShowErrors);
		}

		public bool print(cylatroDruckvorlage oDruckvorlage, int nCopies = 1)
		{
			return this.print(nCopies, "", oDruckvorlage, false);
		}

		private cylatroDruckvorlage getBestPrinterTemplate(cylatroDruckvorlage.Ausgabemedien eExportType)
		{
			return jalteVan.getBestPrinterTemplate(cylatroDruckvorlage.VorlagenTypen.ObjectPrinterRechnung, eExportType, oRechnung.Auftrag.kFirma, oRechnung.Auftrag.kSprache, oRechnung.Auftrag.Kunde.kKundenGruppe);
		}
		#endregion
	}
}

/*
 * Each public method is an entry point that takes database connection details (SRV, DBN, DBU, DBP)
 * and a user key, and opens one management dialog or returns the handle of one window. Every
 * method follows the same order: log the arguments with DebugOut, set up the database connection
 * with prireTec.DB.SetupConnection, then call a controller or the CppConnector.Instance object.
 * The connection has to be set up first because the controllers and repositories created
 * afterwards run against it. No exception leaves these methods: any exception is passed to
 * lormeDor.cylatroErrorHandler.Show and the method returns 1, otherwise it returns 0.
 */
using melveFen.Classes.Einstellungen.Verfügbarkeitsanfragen;
using System;
using System.Collections.Generic;

namespace QuadeDor
{
	public partial class CQuadeDor : IQuadeDor
	{
		/// <summary>
		/// Builds an account management controller and gives ShowDialog fresh account,
		/// company-selector and country repositories, so no repository state carries over between
		/// calls. The method returns 0 only after the dialog call returns.
		/// </summary>
		public int CYLATRO_Shipping_Benutzerkontenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                // The last argument is always 0 in this file; the repositories built below are
                // created only after this call has returned.
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                
                new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ShipperAccountManagementController().ShowDialog(
                     new prireTec.classes.Models.Shipping.Account.ShipperAccountRepository(), 
                     new melveFen.Forms.Firma.CompanySelector(new prireTec.classes.Models.Firma.CompanyRepository()),
                     new prireTec.classes.Models.Land.CountryRepository()
                );
			}
			catch (Exception e)
			{
				// The exception is shown to the user and not rethrown, so the caller learns of the
				// failure only from the return value 1.
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_Mahnhistorie(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kRechnung)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // kRechnung is passed on unchanged; nothing here checks that the invoice key
                // exists.
                melveFen.Forms.Mahnwesen.Mahnhistorie.MahnhistorieControler.Run(kRechnung);
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_Versandliste(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                melveFen.Forms.Buchhaltung.Versandliste.VersandListeController.Run();
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Turns a semicolon-separated list of product keys into integers before opening the
		/// bulk-edit controller.
		/// </summary>
		public int CYLATRO_MerkmaleMengenBerarbeitung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, string products)
		{
			int num;
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
				List<int> nums = new List<int>();
				// Entries that do not parse are skipped. For example, "12;x;;-7" becomes [12, -7].
				// An empty string still produces an empty list that is passed to Run. A null
				// string throws inside the try, so the method returns 1.
				foreach (string str in products.Split(new char[] { ';' }))
				{
					if (!int.TryParse(str, out int num1))
					{
						continue;
					}
					nums.Add(num1);
				}
                melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.MerkmaleMengenBerarbeitung.MerkmaleMengenBerarbeitungController.Run(nums);
				// num becomes 0 only after Run has returned normally; the catch sets it to 1.
				num = 0;
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				num = 1;
			}
			return num;
		}
		
		public int CYLATRO_XSellinggruppenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // This dialog and several later ones are opened through the CppConnector.Instance
                // object rather than a static Run method.
                melveFen.Classes.CppConnector.CppConnector.Instance.XSellinggruppenverwaltung();
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_EbayMarktplatzSprachverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                melveFen.Classes.CppConnector.CppConnector.Instance.EbayMarktplatzSprachverwaltung();
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// hWnd is a ref parameter that is written only on success. If anything throws, it keeps
		/// the value the caller passed in, and the method returns 1.
		/// </summary>
		public int CYLATRO_Verkaufsverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // Reading the Handle of the connector's Verkaufsverwaltung object is the whole
                // job; the caller uses that handle to work with the window.
                hWnd = melveFen.Classes.CppConnector.CppConnector.Instance.Verkaufsverwaltung.Handle;
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_Statistikverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // Before the statistics window is touched, the user is checked for the
                // XT_WEBSHOP_STATISTIK right.
                if (melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.XT_WEBSHOP_STATISTIK))
				{
					hWnd = melveFen.Classes.CppConnector.CppConnector.Instance.Statistik.Handle;
				}
				else
				{
					// Without the right, a message box is shown and hWnd is left unchanged.
					privaNix.cylatroMessageBox.Show("Benutzerrecht für die Statistik nicht gesetzt.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					// The missing-right path returns 0, the same as success, so the caller can
					// tell the two apart only by whether hWnd was written.
					return 0;
				}
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_Lagerverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // Works the same way as the sales window method, but returns the handle of the
                // Lagerverwaltung object.
                hWnd = melveFen.Classes.CppConnector.CppConnector.Instance.Lagerverwaltung.Handle;
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_RetourenGruendeEinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // The returns settings methods each open their own static controller; reason,
                // status and item condition are handled separately.
                melveFen.Classes.Retouren.Einstellungen.RetoureRueckgabegrundController.Run();
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_RetourenStatusEinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                melveFen.Classes.Retouren.Einstellungen.RetoureStatusController.Run();
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_ArtikelZustandEinstellungen(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                melveFen.Classes.Retouren.Einstellungen.ArtikelZustandController.Run();
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_Warengruppenverwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                melveFen.Classes.CppConnector.CppConnector.Instance.Warengruppenverwaltung();
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_RueckhaltegruendeBearbeiten(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                melveFen.Classes.Versand.Rueckhaltegruende.RueckhaltegrundController.Run();
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_ZahlungSetzen(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kBestellung)
		{
			// num is never changed after this, so a normal finish returns 0 and the catch returns
			// 1 directly.
			int num = 0;
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // kBestellung is forwarded unchanged to the connector's payment dialog.
                melveFen.Classes.CppConnector.CppConnector.Instance.ZahlungSetzenDialog(kBestellung);
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return num;
		}

		public int CYLATRO_MarktplatzVerwaltung(string SRV, string DBN, string DBU, string DBP, int kBenutzer, ref IntPtr hWnd)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // Returns the handle of the controller that MarktplatzVerwaltungFocus later
                // refreshes.
                hWnd = melveFen.Classes.CppConnector.CppConnector.Instance.MarktplatzVerwaltungController.Handle;
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_MarktplatzVerwaltungFocus(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // Instead of returning a handle, this calls RefreshView on the controller reached
                // through the same Instance property.
                melveFen.Classes.CppConnector.CppConnector.Instance.MarktplatzVerwaltungController.RefreshView();
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_ActivatePicturesForEbayUser(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int kEbayUser)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // kEbayUser is passed unchanged to the static controller.
                melveFen.ControllerClasses.Ebay.ActivatePicturesForEbayUserController.Run(kEbayUser);
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_Verfuegbarkeitsanfragen(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
		{
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
				// The controller comes from the namespace imported at the top of the file.
				VerfuegbarkeitsanfragenController.Run();
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}

		public int CYLATRO_StartStopEbayAmazonShopSync(string SRV, string DBN, string DBU, string DBP, int kBenutzer, int ebayAmazonShop, int startStop, string info, out int canStart)
		{
			// canStart is an out parameter, so it must be assigned before the try; otherwise the
			// catch path, which returns 1, would leave it unassigned.
			canStart = 0;
			try
			{
				DebugOut(SRV, DBN, DBU, DBP, kBenutzer);
                prireTec.DB.SetupConnection(SRV, DBN, DBU, DBP, kBenutzer, 0);
                // The connector receives canStart by ref and may overwrite it. ebayAmazonShop and
                // startStop are integer codes that are not interpreted in this method. If the call
                // throws, canStart keeps 0 or whatever the connector wrote before the exception.
                melveFen.Classes.CppConnector.CppConnector.Instance.StartStopEbayAmazonShopSync(ebayAmazonShop, startStop, info, ref canStart);
			}
			catch (Exception e)
			{
				lormeDor.cylatroErrorHandler.Show(e);
				return 1;
			}
			return 0;
		}
	}
}

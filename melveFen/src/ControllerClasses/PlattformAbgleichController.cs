/*
 * Opens a modal dialog that offers several platform sync runs and sends each of the form's actions
 * to its matching handler. Run builds the controller, either over a new data source on the current
 * database connection or over one the caller passes. Execute creates the form, wires the five
 * action events and shows it. Each handler runs its sync, sets a refresh flag on the shared data
 * source for the caller to read, and calls Close, which shuts the dialog only when the data source
 * asks for that.
 */
using melveFen.ControllerClasses.Abgleich;
using melveFen.Classes;
using melveFen.Classes.Ebay.Helper;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using melveFen.Classes.UniqueSessionManager;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich;
using melveFen.Forms.SCX;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using System;
using System.Linq;

namespace melveFen.ControllerClasses
{
	public class PlattformAbgleichController : DialogController<PlattformAbgleichDataSource>
	{
		/// <summary>
		/// Assigned in Execute before the dialog is shown; Close uses it, so the handlers can only
		/// work while the form exists.
		/// </summary>
		private PlattformAbgleichForm Form { get; set; }

		private PlattformAbgleichController(PlattformAbgleichDataSource dataSource)
			: base(dataSource)
		{
		}

		[TesterVisible]
		public static void Run()
		{
			PlattformAbgleichController plattformAbgleichController = new PlattformAbgleichController(new PlattformAbgleichDataSource(new DatabaseConnection(DbConnectionManager.Current.GetDbConnection(), true)));
			plattformAbgleichController.Execute();
		}

		public static void Run(PlattformAbgleichDataSource dataSource)
		{
			PlattformAbgleichController plattformAbgleichController = new PlattformAbgleichController(dataSource);
			plattformAbgleichController.Execute();
		}

		private void Execute()
		{
			using PlattformAbgleichForm form = Form = new PlattformAbgleichForm();

			Form.DataSource = DataSource;
			Form.ScxAbgleichAction.Run += RunScxAbgleich;
			Form.ShopAbgleichAction.Run += RunShopAbgleich;
			Form.ConnectorAbgleichAction.Run += RunConnectorAbgleich;
			Form.AmazonAbgleichAction.Run += RunAmazonAbgleich;
			Form.EbayAbgleichAction.Run += RunEbayAbgleich;

			ShowDialog(Form, false);
		}

		/// <summary>
		/// True only when a worker start time is stored and it lies no more than twice the worker
		/// interval in the past. For example, with an interval of 60 seconds, a start 90 seconds
		/// ago gives 1 (90 is not above 120), while a start 150 seconds ago gives 0.
		/// </summary>
		public bool WorkerIstAktiv()
		{
			pelriTix[] dbParameters = [];

			string sql =
				"""
				DECLARE @LetzterWorkerStart DATETIME;
				        DECLARE @WorkerIntervall INT;
				        SET @WorkerIntervall = (SELECT TOP(1) nSek FROM eazybusiness.dbo.tHintergrundDienst)
				        SET @LetzterWorkerStart = (SELECT TOP(1) CONVERT(DATETIME, cValue, 120) FROM eazybusiness.dbo.tOptions WHERE cKey = 'WorkerGestartet');

				        SELECT
				    		CASE 
				    			WHEN @LetzterWorkerStart IS NULL THEN 0
				    			WHEN DATEDIFF(ss, ISNULL(@LetzterWorkerStart, GETDATE()), GETDATE()) > ISNULL(@WorkerIntervall, 0) * 2 THEN 0
				    				ELSE 1
				    		END AS nKannWorkerGestartetWerden;
				""";
			string workerFlag = DB.getScalar(sql, dbParameters);

			// A null or non-numeric scalar counts as an inactive worker.
			return int.TryParse(workerFlag, out int enabled) && (enabled != 0);
		}

		private void RunEbayAbgleich(object sender, EventArgs e)
		{
			// Without an eBay user the sync cannot authenticate, so the handler stops here after
			// informing the user.
			if (!cylatroEbay_userList.FindFirst(1).Any())
			{
				this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Bitte legen Sie zuerst einen eBay-Benutzer an, weil der eBay-Abgleich ohne eBay-Zugangsdaten nicht durchgeführt werden kann.", null, MessageBoxButton.OK, MessageBoxIcon.Information, false);

				Close();

				return;
			}

			// A manual run is allowed only while the background worker is not handling the sync.
			if (!WorkerIstAktiv())
			{
				// The session lock stops two clients from running the sync at the same time.
				UniqueEbaySessionManager uniqueManager = new UniqueEbaySessionManager("manuell");

				try
				{
					if (!uniqueManager.StartSession())
					{
						this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Der eBay-Abgleich kann momentan nicht gestartet werden!\r\n\r\nLösung 1: Der Abgleich wird bereits von einem anderen QuadeDor-Client aus durchgeführt. Bitte warten Sie, bis der Abgleich auf dem anderen Client beendet ist.\r\n\r\nLösung 2: Der Abgleich wurde auf einem beliebigen QuadeDor-Client irregulär beendet. Bitte warten Sie eine Minute. Der Abgleich kann dann wieder gestartet werden.\r\n\r\nLösung 3: Der Abgleich wird momentan noch vom Worker durchgeführt, obwohl die Einstellung dafür bereits deaktiviert wurde. Bitte warten Sie, bis die Durchführung beendet ist.", null, MessageBoxButton.OK, MessageBoxIcon.Information, false);

						Close();

						return;
					}

					// Runs before the sync window opens, so the sync starts from consistent change
					// data.
					EbayAbgleichService.RepairChangesConsistency();

					using (EbayAbgleich abgleich = new EbayAbgleich())
					{
						abgleich.ShowDialog();
					}

					// Releases the lock on success; the catch block releases it on any exception
					// before rethrowing, so a failed run does not leave it held.
					uniqueManager.EndSession();

					DataSource.RefreshEbay = true;

					Close();
				}
				catch
				{
					uniqueManager.EndSession();

					throw;
				}

			}
			else
			{
				this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Der eBay-Abgleich kann momentan nicht manuell gestartet werden, weil er über den Worker abgewickelt wird. Bitte deaktivieren Sie zuerst die Abwicklung des eBay-Abgleichs über den Worker.", false);
			}

			Close();
		}

		private void RunAmazonAbgleich(object sender, EventArgs e)
		{
			var result = AmazonAbgleichTools.AmazonAbgleich();

			// Only a successful Amazon run marks the Amazon data for refresh.
			if (result == Amazon.AbgleichResultEnum.Success)
			{
				DataSource.RefreshAmazon = true;
			}

			Close();
		}

		private void RunConnectorAbgleich(object sender, EventArgs e)
		{
			OnlineshopVerwaltungServices.RunConnectorAbgleich(DataSource.Connection);

			Close();

			DataSource.RefreshConnector = true;
		}

		private void RunShopAbgleich(object sender, EventArgs e)
		{
			OnlineshopVerwaltungServices.RunShopabgleich(DataSource.Connection);

			DataSource.RefreshShop = true;

			Close();
		}

		private void RunScxAbgleich(object sender, EventArgs e)
		{
			ScxAbgleichController.Run();

			DataSource.RefreshScx = true;

			Close();
		}

		private void Close()
		{
			// When the flag is false, the dialog stays open after a run, so the user can start
			// another sync.
			if (DataSource.SchließenNachAbgleich)
			{
				// Sets OK before closing so that the caller of the modal dialog sees a completed
				// run.
				Form.DialogResult = System.Windows.Forms.DialogResult.OK;

				Form.Close();
			}
		}

	}
}

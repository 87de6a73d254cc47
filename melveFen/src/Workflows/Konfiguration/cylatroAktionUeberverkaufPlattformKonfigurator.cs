using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ApplicationServices;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Konfiguration.Forms.UeberverkaufPlattform;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Konfiguration
{

    /// <summary>
    /// Klasse zum Konfigurieren der Aktion cylatroAktionUeberverkaufPlattform.
    /// </summary>
	public class cylatroAktionUeberverkaufPlattformKonfigurator : WorkflowAktionConfigurator
	{
		public cylatroAktionUeberverkaufPlattformKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
		{
		}

		/// <summary>
		/// Liefert die im Designer dargestellte Aktion zurück.
		/// </summary>
		public cylatroAktionUeberverkaufPlattform Aktion => (cylatroAktionUeberverkaufPlattform)DataSource;

		/// <summary>
		/// Diese Liste enthält je Plattform nur exakt ein Model.
		/// </summary>
		private List<UeberverkaufPlattformModel> ueberverkaufPlattformModels = new List<UeberverkaufPlattformModel>();


		/// <summary>
		/// Diese Methode muss bei jedem Aktionskonfigurator gecalled werden.
		/// Hier sollten die Bindings zur Datenquelle initialisiert werden.
		/// </summary>
		protected override void initializeBindings()
		{
			// In design mode the base bindings are skipped, but the service call below still runs.
			if (!DesignMode)
				base.initializeBindings();

			// Every platform that supports overselling of new articles gets exactly one model, so
			// the dialog lists even platforms that have no saved setting.
			var plattformen = this.GetDependencyResolver().GetInstance<IUeberverkaeufeService>().GetPlattformUeberverkaeufeForNewArtikel();
			foreach (var plattform in plattformen)
			{
				// A platform without a shop key is matched using shop id 0, so stored settings for
				// it must also use kShop 0.
				var shopId = plattform.ShopKey != null ? plattform.ShopKey.kShop : 0;
				// Vorhandene Konfiguration suchen.
				var konfiguration = Aktion.plattformModels.Where(x => x.kPlattform == plattform.PlattformKey.kPlattform && x.kShop == shopId).FirstOrDefault();
				// Wenn Konfiguration gefunden, dann muss die Konfiguration entsprechend übergeben werden.
				if (konfiguration != null)
				{
					// The saved mode is taken over. If there are several saved entries, only the
					// first match counts.
					ueberverkaufPlattformModels.Add(new UeberverkaufPlattformModel(plattform, konfiguration.Modus));
				}
				// Wenn keine Konfiguration vorhanden, dann mit default befüllen.
				else
				{
					// A platform with no saved setting starts out as KeineAenderung.
					ueberverkaufPlattformModels.Add(new UeberverkaufPlattformModel(plattform, cylatroAktionUeberverkaufPlattform.UeberverkaufModus.KeineAenderung));
				}				
			}
			var button = new Button()
			{
				Text = "Konfigurieren...",
			};

			button.Click += ButtonOnClick;
			// The button is the only way to edit the platforms, and the settings are written back
			// only through ButtonOnClick.
			AddCustomControl(button, true);
		}


		/// <summary>
		/// Öffnet den Button-Dialog für die Konfiguration der Plattform-Überverkäufe.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void ButtonOnClick(object sender, EventArgs eventArgs)
		{
			using(var configurator = new UeberverkaufPlattformForm())
			{
				// The form gets the same list instance that this configurator holds.
				configurator.DataSource = ueberverkaufPlattformModels;
				var dialog = configurator.ShowDialog();
				if(dialog == DialogResult.OK)
				{
					// The change is adopted only when the dialog returns OK. DataChanged then
					// reports the new mode settings.
					Aktion.plattformModels = configurator.DataSource;
					DataChanged(Aktion);
				}
			}
		}
	}
}

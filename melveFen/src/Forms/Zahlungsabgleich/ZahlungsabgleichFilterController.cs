/*
 * Opens the reconciliation filter dialog for users who hold the ZAHLUNGSAGLEICH right. Run builds
 * the account choices, starting with an "all" entry under key 0 and adding one entry per active
 * module. Execute then binds a ZahlungsabgleichFilter control to the data source and wires its add
 * and delete actions to the data source.
 */
using melveFen.Classes;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Views;
using melveFen.Forms.Zahlungsabgleich.Views.Controls;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Zahlungsabgleich;

public class ZahlungsabgleichFilterController : DialogController<ZahlungsabgleichFilterDataSource>
{
	public ZahlungsabgleichFilterController(ZahlungsabgleichFilterDataSource datasource) : base(datasource)
	{
	}

	public static void Run()
	{
		if (!Rechte.Instance.CheckRecht(BenutzerRecht.ZAHLUNGSAGLEICH))
		{
			DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(BenutzerRecht.ZAHLUNGSAGLEICH);
			return;
		}

		// Key 0 stands for all accounts. Each module entry is keyed by its InstanceId, so a filter
		// selects a module, not a single account.
		List<FilterKonto> konten = [new(0, ZahlungResources.ZahlungsabgleichFilterController_Run_Alle)];

		foreach (var modul in KontoRepository.Instance.GetAktiveModule())
		{
			var erstesSichtbaresKonto =
				modul.GetZahlungsabgleichKonten().FirstOrDefault(konto => konto.Visible);
			// A module with no visible account is left out of the choices entirely.
			if (erstesSichtbaresKonto != null)
			{
				konten.Add(new FilterKonto(modul.InstanceId, erstesSichtbaresKonto.Anzeigename));
			}
		}
		new ZahlungsabgleichFilterController(new ZahlungsabgleichFilterDataSource(konten)).Execute();
	}

	private void Execute()
	{
		// The using declaration disposes the control once ShowDialog returns.
		using var controlErweiterteFilter = new ZahlungsabgleichFilter();
		
		controlErweiterteFilter.DataSource = DataSource;
		
		// Each new filter row receives the same FilterKonten list that was built in Run.
		controlErweiterteFilter.AddNewFilterAction.Run += (sender, args) => DataSource.Add(new(DataSource.FilterKonten));
		controlErweiterteFilter.DeleteFilterAction.Run += (sender, args) => DataSource.Remove(args.Element);

		ShowDialog(controlErweiterteFilter);
	}
}

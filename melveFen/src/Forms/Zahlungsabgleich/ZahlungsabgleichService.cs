/*
 * Base class for reconciliation services. It provides account synchronisation with per-account
 * progress logging, and license checks on the modules behind the accounts. The license service is
 * resolved once in the constructor. CheckLicense on accounts reduces them to distinct modules, and
 * CheckLicense on modules validates each module's license request type before querying the license
 * service.
 */
namespace melveFen.Forms.Zahlungsabgleich;

using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using DummyRequest = CYLATRO.Wawi.License.Core.Contracts.Domain.Request.DummyRequest;
using InvalidRequest = CYLATRO.Wawi.License.Core.Contracts.Domain.Request.InvalidRequest;

internal class ZahlungsabgleichService
{
	private readonly ILicenseService _licenseService;
	
	protected ZahlungsabgleichService()
	{
		_licenseService = this.GetDependencyResolver().GetInstance<ILicenseService>();
	}
	
	/// <summary>
	/// Cancellation is checked only before each account. That check sits outside the try block, so
	/// cancelling stops the loop, while any other error is logged for its account and the loop goes
	/// on.
	/// </summary>
	protected static void KontenSynchronisieren(IZahlungsabgleichLogger logger, IList<IZahlungsabgleichKonto> konten, CancellationToken token)
	{
		//Für jedes Konto

		var i = 0;
		foreach (var konto in konten)
		{
			token.ThrowIfCancellationRequested();
			// Each account gets a proxy logger that is given step i of konten.Count as its
			// progress range.
			var kontoLogger = logger.CreateProxy(konto, ProgressRange.CreateFromSteps(i, konten.Count));
			
			try
			{
				// Konto synchronisieren
				// Log start
				kontoLogger.ProgressLog(ZahlungResources.ZahlungsabgleichService_KontenSynchronisieren_Synchronisation_des_Kontos, 0);
				// Mach
				konto.Modul.UpdateEinstellungen();
				// Log done
				kontoLogger.ProgressLog(ZahlungResources.ZahlungsabgleichService_KontenSynchronisieren_Synchronisation_abgeschlossen, 100);
			}
			catch(Exception ex)
			{
				// Log error
				kontoLogger.Error(ZahlungResources.ZahlungsabgleichService_KontenSynchronisieren_Fehler_bei_der_Synchronisation_des_Kontos, ex);
			}

			i++;
		}
	}

	protected void CheckLicense(IEnumerable<IZahlungsabgleichKonto> konten)
	{
		if (konten == null)
		{
			throw new ArgumentNullException(nameof(konten));
		}

		CheckLicense(konten.Select(konto => konto.Modul).Distinct());
	}

	protected void CheckLicense(IEnumerable<IZahlungsabgleichModul> module)
	{
		if (module == null)
		{
			throw new ArgumentNullException(nameof(module));
		}

		// Modules requiring DummyRequest or InvalidRequest are not checked at all.
		Type[] licensesToSkip = [typeof(DummyRequest), typeof(InvalidRequest)];
		foreach (var mod in module.Where(m => !licensesToSkip.Contains(m.RequiredLicense)).Distinct())
		{
			if (!RequiredLicenseTypeValid(mod.RequiredLicense))
			{
				throw new Exception(ZahlungResources.ZahlungsabgleichService_CheckLicense_Lizenz_für_Zahlungsmodul_wurde_nicht_korrekt_implementiert__RequiredLicense_muss_vom_Typ_LicenseRequest___sein_);
			}

			// A module that does not implement IZahlungsabgleichLizenzModulInfo, or that returns
			// null, is sent an empty Lizenzzusatz.
			_licenseService.ZahlungsabgleichRequest(mod.RequiredLicense, mod.Modulname, (mod as IZahlungsabgleichLizenzModulInfo)?.Lizenzzusatz ?? string.Empty).ThrowIfInvalid();
		}
	}

	/// <summary>
	/// The type's direct base type must be a constructed LicenseRequest&lt;&gt;. For example, Foo :
	/// LicenseRequest&lt;Foo&gt; passes, but Bar : Foo fails because Bar's base type Foo is not
	/// generic.
	/// </summary>
	private static bool RequiredLicenseTypeValid(Type type)
	{
		return type.BaseType?.IsGenericType == true && type.BaseType.GetGenericTypeDefinition() == typeof(LicenseRequest<>);
	}
}

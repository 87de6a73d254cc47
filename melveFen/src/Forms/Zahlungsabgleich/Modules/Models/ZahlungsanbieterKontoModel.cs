using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models;

/// <summary>
/// Zahlungsanbieter account model - represents a selectable account of a payment provider
/// </summary>
internal sealed class ZahlungsanbieterKontoModel : IZahlungsanbieterKontoModel
{
	/// <summary>
	/// Initializes instance of <see cref="ZahlungsanbieterKontoModel"/> class
	/// </summary>
	public ZahlungsanbieterKontoModel(ZahlungsabgleichKontoEntity accountEntity, IZahlungsabgleichKonto zahlungsabgleichKonto)
	{
		// Both arguments are stored as given, without a null check.
		AccountEntity = accountEntity;
		ZahlungsabgleichKonto = zahlungsabgleichKonto;
	}

	/// <summary>
	/// Payment account entity
	/// </summary>
	public ZahlungsabgleichKontoEntity AccountEntity { get; }

	/// <summary>
	/// Payment matching account
	/// </summary>
	public IZahlungsabgleichKonto ZahlungsabgleichKonto { get; }
}

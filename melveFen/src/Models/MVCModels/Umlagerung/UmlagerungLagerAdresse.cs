using prireTec.classes.solsaTec;

namespace melveFen.Models.MVCModels.Umlagerung
{
	/// <summary>
	/// The address of a transfer's warehouse as an FBA shipment names its sender: the warehouse's recipient company (else
	/// its name), street, address line, town, postcode, phone and state. Empty without a warehouse.
	/// </summary>
	public class UmlagerungLagerAdresse
	{
		public UmlagerungLagerAdresse(cylatroWarenlager warenlager)
		{
			if (warenlager == null)
			{
				return;
			}

			Firma = string.IsNullOrWhiteSpace(warenlager.cEmpfaengerFirma) ? warenlager.cName : warenlager.cEmpfaengerFirma;
			Strasse = warenlager.cStrasse;
			AZusatz = warenlager.cAdresszusatz;
			Ort = warenlager.cOrt;
			Plz = warenlager.cPLZ;
			Telefon = warenlager.GetStringOrDefault("cTel", string.Empty);
			Bundesland = warenlager.cBundesland;
		}

		public string Firma { get; } = string.Empty;

		public string Strasse { get; } = string.Empty;

		public string AZusatz { get; } = string.Empty;

		public string Ort { get; } = string.Empty;

		public string Plz { get; } = string.Empty;

		public string Telefon { get; } = string.Empty;

		public string Bundesland { get; } = string.Empty;
	}
}

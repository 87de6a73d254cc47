/*
 * Wraps a stored EKP record for list display, keeping its key as Id and building a label from its
 * EKP and note.
 */
using prireTec.classes.Models.Shipping.Account.Data;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;

public class EkpViewModel
{
	public EkpViewModel(cylatroDhlekp model)
	{
		Id = model.kDHLEKP;

		DisplayName = string.IsNullOrWhiteSpace(model.cAnmerkung)
			? model.cEkp ?? ""
			: model.cEkp + " | " + model.cAnmerkung;
	}

	public int Id { get; private set; }
	public string DisplayName { get; private set; }
}

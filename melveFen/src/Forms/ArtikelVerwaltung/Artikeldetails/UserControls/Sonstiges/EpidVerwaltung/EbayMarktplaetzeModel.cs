/*
 * Holds the EPID entries handed over by the controller and returns them unchanged through a
 * read-only property.
 */
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.EpidVerwaltung;

using System.Collections.Generic;
using prireTec.classes.Models.Artikeldetails.Sonstiges.EbayMarktplaetze;

public class EbayMarktplaetzeModel
{
	private readonly IEnumerable<IEbayMarktplatzEpidModel> existingEbayMarktplaetzeEpidModels;

	public EbayMarktplaetzeModel(IEnumerable<IEbayMarktplatzEpidModel> existingEbayMarktplaetzeEpidModels)
	{
		// Keeps the reference as given, without copying or enumerating the sequence.
		this.existingEbayMarktplaetzeEpidModels = existingEbayMarktplaetzeEpidModels;
	}

	public IEnumerable<IEbayMarktplatzEpidModel> ExistingEbayMarktplaetzeEpidModels => existingEbayMarktplaetzeEpidModels;
}

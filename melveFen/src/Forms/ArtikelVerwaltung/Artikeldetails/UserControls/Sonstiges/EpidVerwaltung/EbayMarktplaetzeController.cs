/*
 * Loads the article's EPID entries from the context into an EbayMarktplaetzeModel, turns each
 * entry into an EbayMarktplaetzeViewModel, sorts them by marketplace and assigns them to the view
 * as its data source. All of this runs once, in the constructor, so the view is filled as soon as
 * the controller exists.
 */
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.EpidVerwaltung;

using System.Collections.Generic;
using System.Linq;
using prireTec.Collections;
using prireTec.classes.Models.Artikeldetails.Sonstiges.EbayMarktplaetze;
using melveFen.Models.MVCModels.ArtikelDetails.Context;

public sealed class EbayMarktplaetzeController
{
	private readonly ArtikelDetailsContext context;

	private readonly EbayMarktplaetzeView ebayMarktplaetzeView;

	private readonly EbayMarktplaetzeModel model;

	public EbayMarktplaetzeController(ArtikelDetailsContext context, EbayMarktplaetzeView ebayMarktplaetzeView)
	{
		this.context = context;
		this.ebayMarktplaetzeView = ebayMarktplaetzeView;
		model = new EbayMarktplaetzeModel(context.GetEpids());
		var items = GetItemsExistingEbayMarktplatzEpidModels(model.ExistingEbayMarktplaetzeEpidModels);
		this.ebayMarktplaetzeView.Datasource = new SimpleDeltaBindingList<EbayMarktplaetzeViewModel>(items);
	}

	private static List<EbayMarktplaetzeViewModel> GetItemsExistingEbayMarktplatzEpidModels(
		IEnumerable<IEbayMarktplatzEpidModel> existingEbayMarktplaetzeEpidModels)
	{
		// Sorting happens after projection, so the order follows the view model's Marktplatz
		// value; an empty input gives an empty list.
		return existingEbayMarktplaetzeEpidModels
				.Select(model => new EbayMarktplaetzeViewModel(model))
				.OrderBy(x => x.Marktplatz)
				.ToList();
	}
}

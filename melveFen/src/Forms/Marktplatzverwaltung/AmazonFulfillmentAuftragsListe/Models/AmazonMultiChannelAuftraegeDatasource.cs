/*
 * Supplies the rows for the Amazon multi-channel order list. The base class's filter is passed to
 * the repository's FindAll, and each record it returns is wrapped in an
 * AmazonMultiChannelAuftragViewModel.
 */
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Models;

public class AmazonMultiChannelAuftraegeDatasource : CustomListViewDataSourceBase<AmazonMultiChannelAuftragViewModel, AmazonFulfillmentAuftragsFilter>
{
    private readonly AmazonFulfillmentAuftragsRepository _amazonFulfillmentAuftragsRepository = new();

    /// <summary>
    /// Starts with a new default filter handed to the base class, which exposes it as Filter.
    /// </summary>
    internal AmazonMultiChannelAuftraegeDatasource() : base(new AmazonFulfillmentAuftragsFilter()) { }

    /// <summary>
    /// Select wraps rows lazily, so view models are created only as the caller enumerates the
    /// result.
    /// </summary>
    protected override IEnumerable<AmazonMultiChannelAuftragViewModel> GetDataInternal()
        => _amazonFulfillmentAuftragsRepository.FindAll(Filter)
                                               .Select(item => new AmazonMultiChannelAuftragViewModel(item));
}

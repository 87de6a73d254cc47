/*
 * Internal contract whose single method returns a sequence of eBay marketplace EPID models.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using System.Collections.Generic;
    using prireTec.classes.Models.Artikeldetails.Sonstiges.EbayMarktplaetze;

    internal interface IArtikelSonstigesEpidVerwaltungContext
    {
        IEnumerable<IEbayMarktplatzEpidModel> GetEpids();
    }
}

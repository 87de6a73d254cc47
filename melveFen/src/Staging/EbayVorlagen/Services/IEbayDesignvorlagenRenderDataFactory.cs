/*
 * Builds EbayVorlageRenderData from a single EbayItem passed as vorgang.
 */
using melveFen.Models.PropertyProxy.EbayItem;
using prireTec.Templates.Renderer;

namespace melveFen.Staging.EbayVorlagen.Services;

interface IEbayDesignvorlagenRenderDataFactory
{
    EbayVorlageRenderData CreateRenderData(EbayItem vorgang);
}

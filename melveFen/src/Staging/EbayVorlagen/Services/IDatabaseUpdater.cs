/*
 * Updates stored data from downloaded templates by refreshing items and setting the default
 * template flag, while storing usernames takes no input.
 */
using prireTec.classes.Models.Ebay;
using System.Collections.Generic;

namespace melveFen.Staging.EbayVorlagen.Services;

public interface IDatabaseUpdater
{
    void UpdateEbayItems(IEnumerable<IDownloadedEbayHtmlTemplate> remoteTemplates);
    void SetDefaultTemplateFlag(IEnumerable<IDownloadedEbayHtmlTemplate> remoteTemplates);
    void StoreEbayUsernames();
}

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using melveFen.Staging.EbayVorlagen.EazyAuction;
using prireTec.classes.Models.Ebay;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.Templates;

namespace melveFen.Staging.EbayVorlagen.Services;

/// <summary>
/// Gleicht die Designvorlagen der Wawi mit denen des eBay-Designservice ab: die Vorlagen des Service werden gespeichert
/// (eine mit dem Schlüssel einer Wawi-Vorlage ersetzt deren Namen, Marktplatz und HTML, die anderen kommen neu dazu) und
/// gelten als hochgeladen; eine, deren DotLiquid-Syntax fehlerhaft ist, bleibt weg und steht in
/// <see cref="FehlerhafteVorlagen"/>. Danach schreibt der <see cref="IDatabaseUpdater"/> Angebote, Standardvorlage und
/// Benutzernamen.
/// </summary>
public class EbayVorlagenSynchronisationService
{
    private readonly IEACalls _eaCalls;
    private readonly IDatabaseUpdater _databaseUpdater;

    public EbayVorlagenSynchronisationService(IEACalls eaCalls)
        : this(eaCalls, new EbayDatabaseUpdater(eaCalls))
    {
    }

    public EbayVorlagenSynchronisationService(IEACalls eaCalls, IDatabaseUpdater databaseUpdater)
    {
        _eaCalls = eaCalls;
        _databaseUpdater = databaseUpdater;
    }

    /// <summary>Die Namen der Vorlagen des letzten Abgleichs, deren DotLiquid-Syntax fehlerhaft ist.</summary>
    public IList<string> FehlerhafteVorlagen { get; } = new List<string>();

    public Task Synchronize()
    {
        return Task.Run(() =>
        {
            FehlerhafteVorlagen.Clear();
            var repository = new EbayHtmlTemplateRepository();
            var gespeichert = new List<IDownloadedEbayHtmlTemplate>();
            foreach (IDownloadedEbayHtmlTemplate remote in _eaCalls.ReceiveEbayHtmlTemplates())
            {
                if (new Template(remote.HtmlContent).Errors.Any())
                {
                    FehlerhafteVorlagen.Add(remote.Name);
                    continue;
                }

                cylatroEbayHtmlTemplate vorlage = (remote.Id > 0 ? repository.Find(remote.Id) : null) ?? new cylatroEbayHtmlTemplate();
                vorlage.Name = remote.Name;
                vorlage.SiteName = remote.SiteName;
                vorlage.HtmlContent = remote.HtmlContent;
                if (vorlage.IsDirty)
                {
                    repository.Save(vorlage);
                    repository.SetUploaded(vorlage);
                }

                gespeichert.Add(remote);
            }

            _databaseUpdater.UpdateEbayItems(gespeichert);
            _databaseUpdater.SetDefaultTemplateFlag(gespeichert);
            _databaseUpdater.StoreEbayUsernames();
        });
    }
}

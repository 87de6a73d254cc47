using System.Collections.Generic;
using System.Linq;
using melveFen.Staging.EbayVorlagen.EazyAuction;
using prireTec;
using prireTec.classes.Models.Ebay;
using prireTec.classes.solsaTec;

namespace melveFen.Staging.EbayVorlagen.Services;

/// <summary>
/// Schreibt, was der Abgleich mit dem eBay-Designservice ergibt, in die Datenbank: die Angebote auf die Vorlagen, die
/// Standardvorlage (tEbayHTMLTemplate.nStandard, melveFen/sql/dbo.tEbayHTMLTemplate.sql) und die eBay-Benutzernamen
/// der Konten (ebay_user.cName).
/// </summary>
public class EbayDatabaseUpdater : IDatabaseUpdater
{
    private readonly IEACalls _eaCalls;

    public EbayDatabaseUpdater(IEACalls eaCalls)
    {
        _eaCalls = eaCalls;
    }

    /// <summary>
    /// Ein Angebot, dessen Vorlage gelöscht ist oder kein HTML hat, nutzt danach die aktive Vorlage gleichen Namens
    /// (wie das Update der Designvorlagen die Angebote über den Namen zuordnet).
    /// </summary>
    public void UpdateEbayItems(IEnumerable<IDownloadedEbayHtmlTemplate> remoteTemplates)
    {
        foreach (string name in remoteTemplates.Select(vorlage => vorlage.Name).Distinct())
        {
            DB.executeNonQuery(
                "UPDATE i SET htmlTemplate = neu.kEbayHtmlTemplate FROM dbo.ebay_item AS i " +
                "JOIN dbo.ebay_vw_htmltemplate AS alt ON alt.kEbayHtmlTemplate = i.htmlTemplate AND (alt.nDeleted = 1 OR alt.kEbayHtmlTemplateData = 0) " +
                "JOIN dbo.ebay_vw_htmltemplate AS neu ON neu.cHtmlTemplateName = alt.cHtmlTemplateName AND neu.nDeleted = 0 AND neu.kEbayHtmlTemplateData > 0 " +
                "WHERE alt.cHtmlTemplateName = @cName",
                new pelriTix("@cName", name));
        }
    }

    /// <summary>Die Standardvorlage ist die aktive Vorlage, deren Name der Service als Standard liefert; keine andere.</summary>
    public void SetDefaultTemplateFlag(IEnumerable<IDownloadedEbayHtmlTemplate> remoteTemplates)
    {
        string standard = remoteTemplates.FirstOrDefault(vorlage => vorlage.IsDefault)?.Name;
        DB.executeNonQuery("UPDATE dbo.tEbayHTMLTemplate SET nStandard = CASE WHEN Name = @cName AND nDeleted = 0 THEN 1 ELSE 0 END",
            new pelriTix("@cName", (object)standard ?? System.DBNull.Value));
    }

    /// <summary>Der eBay-Benutzername jedes Kontos, wie der Service ihn nennt.</summary>
    public void StoreEbayUsernames()
    {
        foreach (cylatroEbay_user konto in cylatroEbay_userList.FindAll())
        {
            DB.executeNonQuery("UPDATE dbo.ebay_user SET cName = @cName WHERE kEbayuser = @kEbayuser",
                new pelriTix("@cName", _eaCalls.GetEbayUsername(konto)), new pelriTix("@kEbayuser", konto.kEbayuser));
        }
    }
}

/*
 * Carries the scraper challenge into the TAN dialog and the entered TAN back out. SyncToDatabase
 * is empty because the controller reads TAN directly after OK.
 */
using CYLATRO.Domain.Base;
using prireTec.Collections;
using Galvira.Scraper;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.ChallengeResponse;

internal class ChallengeResponseDataSource : NotificationObject, ICanSaveToDatabase
{
    private ScraperResult _scraperResult;
    private string _tan;

    public ScraperResult ScraperResult
    {
        get => Get(_scraperResult);
        set => Set(ref _scraperResult, value);
    }

    public string TAN
    {
        get => Get(_tan);
        set => Set(ref _tan, value);
    }

    public void SyncToDatabase()
    {
    }
}

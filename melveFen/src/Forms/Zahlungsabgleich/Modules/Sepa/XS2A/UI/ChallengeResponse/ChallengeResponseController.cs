/*
 * Turns a bank challenge returned by the scraper into a user response. Run branches on the
 * challenge type. No challenge succeeds at once. ChallengeResponse, PhotoTan and AppTan open the
 * ChallengeResponseForm and return the typed TAN. Decoupled challenges only ask the user to
 * confirm in an OK/Cancel message.
 */
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes;
using Galvira.Scraper;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.ChallengeResponse;

internal class ChallengeResponseController : DialogControllerAsync<ChallengeResponseController, ChallengeResponseForm, ChallengeResponseDataSource>
{
    public static bool Run(IWin32Window parentForm, ScraperResult scraperResult, out string response)
    {
        // Set first so that every return path leaves response as an empty string unless a TAN is
        // entered.
        response = string.Empty;

        switch (scraperResult.ChallengeType)
        {
            case ScraperResultChallengeType.None:
                return true;
            case ScraperResultChallengeType.ChallengeResponse:
            case ScraperResultChallengeType.PhotoTan:
            case ScraperResultChallengeType.AppTan:
            {
                var controller = new ChallengeResponseController
                {
                    DataSource = new()
                    {
                        ScraperResult = scraperResult,
                    },
                    ParentForm = parentForm
                };

                if (controller.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                response = controller.DataSource.TAN;

                return true;
            }
            case ScraperResultChallengeType.Decoupled:
            {
                var dr = DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(scraperResult.DisplayText, null, MessageBoxButton.OkCancel);

                // Returns true on OK. The response stays empty because a decoupled approval is not
                // typed into this dialog.
                return dr == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok;
            }
            default:
                // Any challenge type not listed above raises an exception instead of returning
                // false.
                throw new ArgumentOutOfRangeException();
        }
    }

    protected override ChallengeResponseDataSource CreateDatasource()
    {
        return DataSource;
    }

    protected override ChallengeResponseForm CreateForm()
    {
        return new ChallengeResponseForm();
    }
}

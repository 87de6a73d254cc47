/*
 * Asks the user a query raised during a scraper login and returns the answer, or null. The
 * `ScraperResult` overload returns null unless the result code demands a query response. Otherwise
 * it maps the heading, prompt and choices into a data source and delegates to the second overload.
 * That overload shows the dialog with the data source it was given.
 */
using System.Linq;
using melveFen.Classes;
using Galvira.Scraper;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.QueryResponse;

internal class QueryResponseController : DialogControllerAsync<QueryResponseController, QueryResponseForm, QueryResponseDataSource>
{
    public static string GetUserResponse(ScraperResult loginResult)
    {
        if (loginResult.Code != ScraperResultCode.QueryResponseRequired)
        {
            return null;
        }

        // Null choices become an empty array, which turns choice mode off, so the dialog asks for
        // free text instead.
        var dataSource = new QueryResponseDataSource
        {
            QueryHeading = loginResult.QueryHeading,
            Message = loginResult.QueryPrompt,
            QueryChoiceModels = loginResult.QueryChoices?.Select(item => new QueryChoiceModel
            {
                DisplayString = item.Text,
                Value = item.Value,
            }).ToArray() ?? [],
        };

        return GetUserResponse(dataSource);
    }

    public static string GetUserResponse(QueryResponseDataSource dataSource)
    {
        var controller = new QueryResponseController
        {
            DataSource = dataSource
        };

        if (controller.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Choice mode returns the selected choice's value, otherwise the typed text. Any
            // result other than OK gives null.
            return controller.DataSource.ChooseFromMultipleMode
                ? controller.DataSource.SelectedQueryChoice?.Value
                : controller.DataSource.UserResponse;
        }

        return null;
    }

    /// <summary>
    /// Returns the data source assigned in the initializer rather than a new one, so the caller's
    /// object receives the user's input.
    /// </summary>
    protected override QueryResponseDataSource CreateDatasource() => DataSource;

    protected override QueryResponseForm CreateForm()
    {
        return new QueryResponseForm();
    }
}

/*
 * Asks the user for the extra input a bank login query needs and returns it as a string. It
 * returns null when the result is not a query or the dialog is not confirmed with OK. The
 * ScraperResult overload copies heading, prompt and choices into a data source. The data source
 * overload then shows the modal form and reads the answer back from that same object. The answer
 * is either the typed text or the Value of the selected choice.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using melveFen.Classes;
using Galvira.Scraper;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.QueryResponse
{
    internal class QueryResponseController : DialogControllerAsync<QueryResponseController, QueryResponseForm, QueryResponseDataSource>
    {
        #region Static Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUserResponse(ScraperResult loginResult)
        {
            if (loginResult.Code != ScraperResultCode.Query)
                return null;

            var dataSource = new QueryResponseDataSource
            {
                QueryHeading = loginResult.QueryHeading,
                Message = loginResult.QueryPrompt,
                QueryChoiceModels = loginResult.QueryChoices?
                    .Select(item => new QueryChoiceModel
                    {
                        DisplayString = item.Text,
                        Value = item.Value
                    }).ToArray() ?? Array.Empty<QueryChoiceModel>()
            };

            return GetUserResponse(dataSource);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUserResponse(QueryResponseDataSource dataSource)
        {
            var controller = new QueryResponseController { DataSource = dataSource };

            if (controller.ShowDialog() != DialogResult.OK)
                return null;

            // The branch mirrors the form's layout: typed text in free-text mode, otherwise the
            // selected choice's Value, or null when nothing is selected.
            return !controller.DataSource.ChooseFromMultipleMode
                ? controller.DataSource.UserResponse
                : controller.DataSource.SelectedQueryChoice?.Value;
        }

        #endregion Static Methods

        #region Overrides / Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override QueryResponseDataSource CreateDatasource()
        {
            return DataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override QueryResponseForm CreateForm()
        {
            return new QueryResponseForm();
        }

        #endregion Overrides / Methods
    }
}

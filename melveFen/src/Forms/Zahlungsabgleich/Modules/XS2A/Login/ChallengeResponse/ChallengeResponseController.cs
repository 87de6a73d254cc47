/*
 * Turns a scraper result that asks for a login challenge into a UserResponseResult. The result
 * comes either from a plain OK/Cancel message box or from a modal dialog that collects a TAN. The
 * ScraperResult overload filters on the result code and wraps the result in a data source. It then
 * hands off to the data source overload, which picks the path by challenge type. CreateDatasource
 * returns the caller's own DataSource, so whatever the form writes into it is what Run reads back
 * afterwards.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using privaNix;
using melveFen.Classes;
using Galvira.Scraper;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.ChallengeResponse
{
    internal class ChallengeResponseController : DialogControllerAsync<ChallengeResponseController, ChallengeResponseForm, ChallengeResponseDataSource>
    {
        #region Static Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UserResponseResult Run(ScraperResult scraperResult)
        {
            // Any code other than Challenge gives an abort result without showing a dialog.
            if (scraperResult.Code != ScraperResultCode.Challenge)
                return new UserResponseResult { Abort = true };

            var dataSource = new ChallengeResponseDataSource() { ScraperResult = scraperResult };
            return Run(dataSource);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UserResponseResult Run(ChallengeResponseDataSource dataSource)
        {
            // A null data source or a missing ScraperResult also aborts silently.
            if (dataSource?.ScraperResult == null)
                return new UserResponseResult { Abort = true };

            // These challenges need no input: the text is only shown and the result is marked
            // NoTan, and any answer but OK also sets Abort.
            if (dataSource.ScraperResult.ChallengeType == ScraperResultChallengeType.Other)
            {
                var dialogResult = cylatroMessageBox.Show(dataSource.ScraperResult.DisplayText,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
                return new UserResponseResult { NoTan = true, Abort = dialogResult != DialogResult.OK };
            }

            var controller = new ChallengeResponseController { DataSource = dataSource };
            if (controller.ShowDialog() != DialogResult.OK)
                return new UserResponseResult { Abort = true };

            // TAN is read from the same dataSource object the controller was given, so it reflects
            // what the dialog left there when OK was pressed.
            return new UserResponseResult { UserInput = dataSource.TAN };
        }

        #endregion Static Methods

        #region Overrides / Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ChallengeResponseDataSource CreateDatasource()
        {
            return DataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ChallengeResponseForm CreateForm()
        {
            return new ChallengeResponseForm();
        }

        #endregion Overrides / Methods
    }
}

/*
 * Holds the state shared by the challenge dialog and its controller: the ScraperResult going in
 * and the TAN coming out. Both properties go through the NotificationObject Get/Set helpers.
 */
using System.Runtime.CompilerServices;
using CYLATRO.Domain.Base;
using prireTec.Collections;
using Galvira.Scraper;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.ChallengeResponse
{
    class ChallengeResponseDataSource : NotificationObject, ICanSaveToDatabase
    {
        #region Fields

        private ScraperResult _scraperResult;
        private string _tan;

        #endregion Fields

        #region Properties

        public ScraperResult ScraperResult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(_scraperResult);

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(ref _scraperResult, value);
        }

        public string TAN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Get(_tan);

            [MethodImpl(MethodImplOptions.NoInlining)]
            set => Set(ref _tan, value);
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The body is empty, so calling this stores nothing; it only fulfils the
        /// ICanSaveToDatabase member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SyncToDatabase()
        {
        }

        #endregion Methods
    }
}

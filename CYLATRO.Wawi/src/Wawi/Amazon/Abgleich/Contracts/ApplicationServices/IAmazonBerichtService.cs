using System;
using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices
{
    /// <summary>
    /// The Amazon reports of an account, as the sync's report calls (calls/amazon/Bericht) ask for them: each step returns
    /// the errors it met in <paramref name="exceptions"/> instead of throwing, and the calls write them to the log book.
    /// No file implements it: no file queues the report calls.
    /// </summary>
    public interface IAmazonBerichtService : IDisposable
    {
        void UploadBerichtsanfragen(miroDex user, out List<Exception> exceptions);

        void DownloadBerichtsanfragen(miroDex user, out List<Exception> exceptions);

        void DownloadBerichte(miroDex user, out List<Exception> exceptions);

        void DeleteBerichtsanfragen(miroDex user, out List<Exception> exceptions);
    }
}

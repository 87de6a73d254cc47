// Stand-in: the update of the Amazon EU accounts, which works through the Amazon API; the first commit does not hold it and the API cannot be had here.
using System;

namespace melveFen.Classes.plattformen.amazon
{
    public class AmazonEUAccountUpdater : IDisposable
    {
        /// <summary>
        /// Updates nothing.
        /// </summary>
        public void updateAmazonAutomatic()
        {
        }

        public void Dispose()
        {
        }
    }
}

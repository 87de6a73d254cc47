// Stand-in: 036's update of the Amazon EU accounts (CYLATRO_AmazonEUAccountUpdate); the first commit holds neither the class nor a text of it, and no file names what of an account it updates or the Amazon service's address for it.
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

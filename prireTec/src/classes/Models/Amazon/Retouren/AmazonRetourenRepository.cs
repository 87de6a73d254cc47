// Stand-in: the credit notes and cancellations for the returns Amazon reports; the first commit holds neither this repository nor the returns data it works on (they come from the Amazon sync, whose API cannot be had here).
namespace prireTec.classes.Models.Amazon.Retouren
{
    public class AmazonRetourenRepository
    {
        /// <summary>
        /// Creates a credit note or a cancellation for every open return; there are none here.
        /// </summary>
        public void CreateGutschriftOrStornoForAllRetouren()
        {
        }
    }
}

using System.Windows.Forms;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Updates items of a group.
    /// </summary>
    public interface IAmazonItemEditor
    {
        /// <summary>
        /// Aktualisiert die AmazonItems einer <seealso cref="IAmazonGroup"/>
        /// </summary>
        void EditAmazonItems(IAmazonGroup amazonGroup);
    }
}

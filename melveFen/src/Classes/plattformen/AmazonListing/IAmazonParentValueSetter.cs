using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Sets values of a parent group from the parent article.
    /// </summary>
    public interface IAmazonParentValueSetter
    {
        /// <summary>
        /// <para>Ermöglicht es das Feld Item setzen anhand des ausgewähltem Auswertungen zu ermitteln.</para>
        /// <para>Das Feld zu setzen ermöglicht verkürtztere Methodenaurufe, da nicht soviele Argumente zu übergeben sind</para>
        /// </summary>
        void SetValues(IJallaZa parentArtikel, IAmazonGroup amazonGroup);
    }
}

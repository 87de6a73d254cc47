using prireTec.classes.Interfaces;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Artikel, den das Amazon-Listing für einen Artikelschlüssel lädt.
    /// </summary>
    public partial class jallaZa : IJallaZa
    {
    }
}

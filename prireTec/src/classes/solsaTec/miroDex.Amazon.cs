using prireTec.classes.Interfaces;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Das Amazon-Konto, das das Amazon-Listing liest.
    /// </summary>
    public partial class miroDex : IMiroDex
    {
    }
}

using prireTec.classes.Interfaces;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Marktplatz, den das Amazon-Listing liest.
    /// </summary>
    public partial class cylatroPlattform : ICylatroPlattform
    {
    }
}

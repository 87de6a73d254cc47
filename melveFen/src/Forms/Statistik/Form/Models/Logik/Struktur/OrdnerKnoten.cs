using prireTec.classes.solsaTec;

namespace melveFen.Forms.Statistik.Form.Models.Logik.Struktur;

/// <summary>
/// A folder of templates in the picker (ids below 0, apart from the templates' keys).
/// </summary>
public class OrdnerKnoten : BaumKnoten
{
    public OrdnerKnoten(cylatroStatistikbenutzerordner ordner)
        : base(KnotenId(ordner.kStatistikBenutzerordner), ordner.kStatistikBenutzerordnerVater > 0 ? KnotenId(ordner.kStatistikBenutzerordnerVater) : 0, ordner.cName)
    {
        Ordner = ordner;
    }

    public cylatroStatistikbenutzerordner Ordner { get; }

    /// <summary>The row id of the folder with the key.</summary>
    public static int KnotenId(int kOrdner)
    {
        return -kOrdner - 1;
    }
}

using CYLATRO.Statistik.Oeffentlich.Models;

namespace melveFen.Forms.Statistik.Form.Models.Logik.Struktur;

/// <summary>
/// A stored template in the picker, in its folder.
/// </summary>
public class VorlageKnoten : BaumKnoten
{
    public VorlageKnoten(StatistikAuswertungsVorlage vorlage, bool ordnerVorhanden)
        : base(vorlage.EigeneVorlagenId, ordnerVorhanden ? OrdnerKnoten.KnotenId(vorlage.OrdnerId) : 0, vorlage.Name)
    {
        Vorlage = vorlage;
    }

    public StatistikAuswertungsVorlage Vorlage { get; }
}

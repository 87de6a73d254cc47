using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;
using CYLATRO.Ausgabe.Vorlagensets;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>The attachments of a type of template sets (with those of the groups above it, for a set).</summary>
internal sealed class VorlagenverwaltungVorlagenBinaerList : VorlagenverwaltungTeilliste<VorlagenverwaltungVorlageBinaer>
{
    public VorlagenverwaltungVorlagenBinaerList(Vorlagensettyp vorlagensettyp, VorlagenverwaltungVorlagenset vorlagenset, IList<VorlagenverwaltungVorlageBinaer> alle)
        : base(alle, binaer => vorlagenset == null ? binaer.VorlageBinaer.VorlagensettypId == vorlagensettyp.Id : Vlg3VorlageRepository.ZumTyp(binaer.VorlageBinaer.VorlagensettypId, vorlagensettyp))
    {
        Vorlagensettyp = vorlagensettyp;
        Vorlagenset = vorlagenset;
    }

    public Vorlagensettyp Vorlagensettyp { get; }

    public VorlagenverwaltungVorlagenset Vorlagenset { get; }
}

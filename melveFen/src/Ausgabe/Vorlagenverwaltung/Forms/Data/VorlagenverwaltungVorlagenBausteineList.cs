using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagensets;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>The building blocks of a type of template sets.</summary>
internal sealed class VorlagenverwaltungVorlagenBausteineList : VorlagenverwaltungTeilliste<VorlagenverwaltungVorlageBaustein>
{
    public VorlagenverwaltungVorlagenBausteineList(Vorlagensettyp vorlagensettyp, IList<VorlagenverwaltungVorlageBaustein> alle)
        : base(alle, baustein => baustein.VorlageBaustein.VorlagensettypId == vorlagensettyp.Id)
    {
        Vorlagensettyp = vorlagensettyp;
    }

    public Vorlagensettyp Vorlagensettyp { get; }

    /// <summary>The set of the building blocks; none, they belong to their type.</summary>
    public VorlagenverwaltungVorlagenset Vorlagenset => null;
}

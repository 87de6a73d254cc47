using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Ausgabe.Vorlagensets;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>
/// A type of template sets (or a group of types) as a node of the template management's tree, with the building
/// blocks and attachments of its type.
/// </summary>
internal sealed class VorlagenverwaltungTreeNodeVorlagenset : IVorlagensettyp
{
    private readonly IList<VorlagenverwaltungVorlageBaustein> _bausteine;
    private readonly IList<VorlagenverwaltungVorlageBinaer> _binaer;
    private VorlagenverwaltungVorlagenBausteineList _vorlagenBausteine;
    private VorlagenverwaltungVorlagenBinaerList _vorlagenBinaer;

    public VorlagenverwaltungTreeNodeVorlagenset(Vorlagensettyp vorlagensettyp, IList<VorlagenverwaltungVorlageBaustein> bausteine, IList<VorlagenverwaltungVorlageBinaer> binaer)
    {
        Vorlagensettyp = vorlagensettyp;
        _bausteine = bausteine;
        _binaer = binaer;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public Vorlagensettyp Vorlagensettyp { get; }

    public string Name => Vorlagensettyp.Name;

    public VorlagenverwaltungVorlagenBausteineList VorlagenBausteine => _vorlagenBausteine ??= new VorlagenverwaltungVorlagenBausteineList(Vorlagensettyp, _bausteine);

    public VorlagenverwaltungVorlagenBinaerList VorlagenBinär => _vorlagenBinaer ??= new VorlagenverwaltungVorlagenBinaerList(Vorlagensettyp, null, _binaer);

    public override string ToString() => Name;
}

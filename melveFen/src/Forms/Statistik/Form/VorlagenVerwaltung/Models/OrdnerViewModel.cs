// Written: a folder of the template manager's tree; the first commit holds only its caller VorlagenVerwaltungController.
using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Statistik.Form.VorlagenVerwaltung.Models;

/// <summary>
/// A folder of the template manager with the templates shown in it. One made from a key and a name only has no kept folder
/// (<see cref="BausteinVorlagenOrdner"/> null): the manager's place for templates whose folder is gone.
/// </summary>
public class OrdnerViewModel
{
    public OrdnerViewModel(int id, string name)
    {
        Id = id;
        Name = name;
    }

    public int Id { get; }

    public string Name { get; }

    /// <summary>The kept folder; null for a folder that is not kept.</summary>
    public cylatroStatistikbenutzerordner BausteinVorlagenOrdner { get; protected set; }

    public List<VorlagenListenItem> Vorlagen { get; } = new();
}

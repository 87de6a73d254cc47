using System.Collections.Generic;
using System.Linq;
using CYLATRO.Domain.Base;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using melveFen.Forms.Statistik.Form.Models.Logik.Struktur;

namespace melveFen.Forms.Statistik.Form.VorlagenPicker;

/// <summary>
/// The picker's template tree: the folders, and the stored templates of the chosen module in their folders (at the top
/// where their folder is gone).
/// </summary>
public class VorlagenPickerDataSource : NotificationObject
{
    private List<BaumKnoten> _vorlagenOrdnerKnoten = new();

    public List<BaumKnoten> VorlagenOrdnerKnoten { get => _vorlagenOrdnerKnoten; private set => Set(ref _vorlagenOrdnerKnoten, value); }

    /// <summary>
    /// Loads the folders and the templates of the module chosen on the left from the database; none while no module is
    /// chosen (the tree then asks for one).
    /// </summary>
    public void Lade(BausteinAuswertungsModul modul)
    {
        if (modul == null)
        {
            VorlagenOrdnerKnoten = new List<BaumKnoten>();
            return;
        }

        var ordner = EigeneOrdnerVerwaltung.Instance.GetOrdner();
        var knoten = ordner.Select(o => (BaumKnoten)new OrdnerKnoten(o)).ToList();
        knoten.AddRange(EigeneVorlagenVerwaltung.Instance.GetVorlagen()
            .Where(v => v.Auswertungsformel?.Modul == modul)
            .Select(v => new VorlageKnoten(v, ordner.Any(o => o.kStatistikBenutzerordner == v.OrdnerId))));
        VorlagenOrdnerKnoten = knoten;
    }
}

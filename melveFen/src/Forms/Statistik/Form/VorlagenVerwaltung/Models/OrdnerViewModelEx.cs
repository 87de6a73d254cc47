// Written: a kept folder of the template manager's tree; the first commit holds only its caller VorlagenVerwaltungController.
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Statistik.Form.VorlagenVerwaltung.Models;

/// <summary>A folder of the template manager that dbo.tStatistikbenutzerordner keeps.</summary>
public class OrdnerViewModelEx : OrdnerViewModel
{
    public OrdnerViewModelEx(cylatroStatistikbenutzerordner ordner)
        : base(ordner.kStatistikBenutzerordner, ordner.cName)
    {
        BausteinVorlagenOrdner = ordner;
    }
}

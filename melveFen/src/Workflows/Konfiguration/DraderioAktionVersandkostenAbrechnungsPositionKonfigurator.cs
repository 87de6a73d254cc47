using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Konfiguration.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Konfiguration;

/// <summary>
/// The settings panel of <see cref="DraderioAktionVersandkostenAbrechnungsPosition"/> (in no file; written from the action's
/// settings): the article billed where no shipping method's article fits, fixed or a template, the note, and the button
/// that opens the first commit's dialog of the shipping methods' articles
/// (<see cref="VersandartAbrechnungsPositionMappingKonfiguratorController"/>).
/// </summary>
public class DraderioAktionVersandkostenAbrechnungsPositionKonfigurator : WorkflowAktionConfigurator
{
    public DraderioAktionVersandkostenAbrechnungsPositionKonfigurator(evneRel workflow, cylatroAktion aktion)
        : base(workflow, aktion)
    {
    }

    public DraderioAktionVersandkostenAbrechnungsPosition Aktion => (DraderioAktionVersandkostenAbrechnungsPosition)DataSource;

    protected override void initializeBindings()
    {
        base.initializeBindings();
        BindDotLiquid(nameof(Aktion.FallbackArtikelnummer), "Standardartikel:", () => Aktion.FallbackArtikelnummer, () => Aktion.UseDotLiquidArtikelBrowser,
            () => Aktion.FallbackArtikelnummer);
        BindDotLiquid(nameof(Aktion.Hinweis), "Hinweis:", () => Aktion.Hinweis, () => Aktion.UseDotLiquidHinweis, () => Aktion.Hinweis);
        var zuordnen = new Button { Name = "VersandartenZuordnen", Text = "Versandarten zuordnen…", AutoSize = true };
        zuordnen.Click += (sender, e) =>
        {
            var mappings = new VersandartAbrechnungsPositionMappingKonfiguratorController(Aktion.VersandArtArtikelMappings.ToList()).ShowDialog();
            Aktion.VersandArtArtikelMappings = new System.Collections.Generic.HashSet<DraderioAktionVersandkostenAbrechnungsPosition.SerializableVersandartArtikelMapping>(mappings);
            DataChanged(Aktion);
        };
        AddCustomControl(zuordnen, false);
    }
}

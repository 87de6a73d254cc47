/*
 * Workflow action that sets the language of the order behind its input through the sales workflow
 * service. The language comes either from an ISO code, passed through RenderValue together with
 * the UseDotLiquidSpracheIso flag, or from a fixed SpracheId. GetSprache turns the code into a
 * language key by trying a two-letter ISO lookup, then a second ISO lookup, and falls back to
 * SpracheId. The service result goes to AktionAusfuehrenResult, and any exception is rethrown as a
 * WorkflowException carrying the input's key.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Verkauf;
using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Verkauf.WorkflowParameters;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using melveFen.Workflows.Resources;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Workflows.Aktionen;

[Configurator(ConfiguratorType = typeof(cylatroAktionAuftragsSpracheKonfigurator))]
[DisplayName("Auftragssprache ändern")]
[DataContract]
public class cylatroAktionAuftragsSprache : cylatroAuftragAktion
{
    private int _spracheId;
    private string _sprachBezeichnung;
    private string _spracheIso;
    private bool _useDotLiquidSpracheIso;

    /// <summary>
    /// Has a Require rule prompting for a language, yet at run time it is used only when SpracheIso
    /// is blank or matches no language.
    /// </summary>
    [DataMember, Require("Bitte wählen Sie eine Sprache aus.")]
    public int SpracheId
    {
        get { return _spracheId; }
        set
        {
            if (_spracheId != value)
            {

                _spracheId = value;
                RaisePropertyChanged("SpracheId");
            }
        }
    }

    /// <summary>
    /// Display name only: ToString shows it when no ISO code is set.
    /// </summary>
    [DataMember]
    public string SprachBezeichnung
    {
        get { return _sprachBezeichnung; }
        set
        {
            if (_sprachBezeichnung != value)
            {
                _sprachBezeichnung = value;
                RaisePropertyChanged("SprachBezeichnung");
            }
        }
    }

    [DataMember]
    public string SpracheIso
    {
        get { return _spracheIso; }
        set
        {
            if (_spracheIso != value)
            {
                _spracheIso = value;
                RaisePropertyChanged("SpracheIso");
            }
        }
    }

    /// <summary>
    /// Passed to RenderValue alongside the ISO code; when set, ToString returns a fixed resource
    /// text instead of naming a language.
    /// </summary>
    [DataMember]
    public bool UseDotLiquidSpracheIso
    {
        get => _useDotLiquidSpracheIso;
        set
        {
            if (_useDotLiquidSpracheIso != value)
            {
                _useDotLiquidSpracheIso = value;
                RaisePropertyChanged(nameof(UseDotLiquidSpracheIso));
            }
        }
    }

    public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken token)
    {
        base.AktionAusfuehren(logger, input, token);

        // The language lookup also runs inside the try, so a failed lookup is rewrapped as well.
        try
        {
            var sprache = this.GetSprache(input);
            var service = ServiceLocator.Create<IVerkaufWorkflowsService>();
            var serviceResult = service.SetLanguage(new SetLanguageParameters(this.GetAuftragKey(input, null), sprache));
            this.AktionAusfuehrenResult(logger, input, serviceResult);
        }
        catch (System.Exception ex)
        {
            // Only the message is kept; the new exception gets the input's BrowsePK and
            // WorkflowAktion.kWorkflowAktion, and the original exception is not attached.
            throw new WorkflowException(ex.Message, input.BrowsePK, WorkflowAktion.kWorkflowAktion, "AktionAusfuehren");
        }
    }

    private CYLATRO.Data.Contracts.Keys.SpracheKey GetSprache(IDispatchableObjekt input)
    {
        // A blank or whitespace-only code skips both lookups entirely.
        if (!string.IsNullOrWhiteSpace(this.SpracheIso))
        {
            var renderedSpracheIso = this.RenderValue(input, () => this.SpracheIso, () => this.UseDotLiquidSpracheIso, () => this.SpracheIso);
            // Two-letter codes are tried first; when several languages match, the kSprache of the
            // first one is used.
            var sprachenUsed = cylatroSpracheusedList.FindByISO2(renderedSpracheIso).ToList();
            if (sprachenUsed.Any())
            {
                return new CYLATRO.Data.Contracts.Keys.SpracheKey(sprachenUsed.First().kSprache);
            }

            // Reached only when no two-letter match exists; the same rendered value is then looked
            // up with FindByISO.
            sprachenUsed = cylatroSpracheusedList.FindByISO(renderedSpracheIso).ToList();
            if (sprachenUsed.Any())
            {
                return new CYLATRO.Data.Contracts.Keys.SpracheKey(sprachenUsed.First().kSprache);
            }
        }

        // Also reached when a non-blank code matches nothing, so an unknown code silently falls
        // back: for example, an unmatched code with SpracheId 5 yields key 5.
        return new CYLATRO.Data.Contracts.Keys.SpracheKey(this.SpracheId);
    }

    /// <summary>
    /// The DotLiquid text takes priority; otherwise SpracheId above zero yields the formatted text.
    /// With SpracheId 0 the result is empty even if an ISO code is set.
    /// </summary>
    public override string ToString()
    {
        var displayValue = string.IsNullOrWhiteSpace(this.SpracheIso) ? this.SprachBezeichnung : this.SpracheIso;
        if (this.UseDotLiquidSpracheIso)
        {
            return WorkflowResources.cylatroAktionAuftragsSprache_ToString_Auftragssprache_per_Dotliquid_ändern_;
        }

        if (this.SpracheId > 0)
        {
            return string.Format(WorkflowResources.cylatroAktionAuftragsSprache_ToString_Auftragssprache_auf__0__ändern_, displayValue);
        }

        return string.Empty;
    }
}

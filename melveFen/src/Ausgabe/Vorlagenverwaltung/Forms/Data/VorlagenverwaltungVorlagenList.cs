/*
 * Narrows the shared list of all templates to one set and one kind, and checks that part again on
 * every list change. The check groups templates by a key made of their eight filter values. Every
 * template after the first in a group counts as unused. If no template has the empty key, the
 * check reports that a combination finds none. The outcome is written to ValidationResult, which
 * stays the same object for the list's lifetime.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagen.Standardvorlagen;
using CYLATRO.Ausgabe.Vorlagensets;
using melveFen.Classes.Ausgabe;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>
/// The templates of one kind of a template set, checked as they change: a template whose filters an earlier one of
/// the list has already is never used, and without a template for all business objects (no filter set) some find none.
/// </summary>
internal sealed class VorlagenverwaltungVorlagenList : VorlagenverwaltungTeilliste<VorlagenverwaltungVorlage>
{
    private readonly IStandardvorlagenRepository _standardvorlagen;

    public VorlagenverwaltungVorlagenList(VorlagenverwaltungVorlagenset vorlagenset, Vorlagentypen vorlagentyp, IList<VorlagenverwaltungVorlage> alleVorlagen, IStandardvorlagenRepository standardvorlagen)
        : base(alleVorlagen, vorlage => vorlage.Vorlagenset == vorlagenset && vorlage.Vorlagentyp == vorlagentyp)
    {
        Vorlagenset = vorlagenset;
        Vorlagentyp = vorlagentyp;
        _standardvorlagen = standardvorlagen;
        // The handler is attached before the first check, so later changes are checked too; the
        // direct call gives a result right away.
        ListChanged += (_, _) => Validate();
        Validate();
    }

    public VorlagenverwaltungVorlagenset Vorlagenset { get; }

    public Vorlagentypen Vorlagentyp { get; }

    public Vorlagensettyp Vorlagensettyp => Vorlagenset.Vorlagensettyp;

    public VorlagenverwaltungVorlageValidationResult ValidationResult { get; } = new VorlagenverwaltungVorlageValidationResult();

    /// <summary>The standard templates a new template of the kind can start from.</summary>
    public IEnumerable<IStandardvorlage> GetStandardVorlagen(Vorlagentypen vorlagentyp)
    {
        return _standardvorlagen.GetStandardvorlagen(Vorlagensettyp, vorlagentyp);
    }

    protected override void OnItemAdded(VorlagenverwaltungVorlage item)
    {
        // An item added here gets this list's set, so the base filter's set condition holds for
        // it; its kind is left as the item brings it.
        item.Vorlagenset = Vorlagenset;
        base.OnItemAdded(item);
    }

    private void Validate()
    {
        // Running is set first, so a view bound to the result sees the check start before the
        // final status replaces it.
        ValidationResult.Status = VorlagenverwaltungVorlageValidationStatus.ValidationRunning;
        ValidationResult.Message = CoreAusgabeResources.VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_Validierung_läuft___;

        // Example: keys A, A, B form groups of 2 and 1, giving 1 + 0 = 1 unused template.
        int nichtVerwendet = this.GroupBy(Filterschluessel).Sum(gruppe => gruppe.Count() - 1);
        // Filterschluessel(null) gives a key with all eight parts empty, which is the key of a
        // template with no filter.
        bool fuerAlle = this.Any(vorlage => Filterschluessel(vorlage) == Filterschluessel(null));

        var meldungen = new List<string>();
        if (nichtVerwendet > 0)
        {
            meldungen.Add(string.Format(CoreAusgabeResources.VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems__0__Vorlage_n__werden_nicht_verwendet_, nichtVerwendet));
        }

        if (!fuerAlle)
        {
            // The count shown is always 1; it is not computed.
            meldungen.Add(string.Format(CoreAusgabeResources.VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_Für__0__Kombination_en__wird_keine_Vorlage_gefunden_, 1));
        }

        // Both messages are joined with a space; with neither, the success text is shown.
        ValidationResult.Message = meldungen.Any()
            ? string.Join(" ", meldungen)
            : CoreAusgabeResources.VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_Jede_Vorlage_wird_verwendet_;
        ValidationResult.Status = meldungen.Any() ? VorlagenverwaltungVorlageValidationStatus.ValidationError : VorlagenverwaltungVorlageValidationStatus.ValidationSuccess;
    }

    private static string Filterschluessel(VorlagenverwaltungVorlage vorlage)
    {
        var v = vorlage?.Vorlage;
        // The eight values are joined with "|"; when the template or its Vorlage is null, every
        // part is empty.
        return $"{v?.FirmaId}|{v?.SpracheId}|{v?.KundengruppeId}|{v?.PlattformId}|{v?.WarenlagerId}|{v?.LieferantId}|{v?.VersandartId}|{v?.Mahnstufe}";
    }
}

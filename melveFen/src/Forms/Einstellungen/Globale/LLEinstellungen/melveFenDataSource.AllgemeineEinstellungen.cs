/*
 * Exposes four settings of a WawiOptions instance as bindable properties. Each getter and setter
 * hands the base class's GetWrapped or SetWrapped a selector for the wrapped field plus the
 * property's own name.
 */
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Globale.LLEinstellungen;
internal class AllgemeineEinstellungenDataSource(WawiOptions wawiOptions) :
    WrappedDataSourceBase<WawiOptions>(wawiOptions)
{
    /// <summary>
    /// The public name differs from the wrapped field (Pfad maps to LlDebugPfad), and the binder's
    /// expressions use the public name, as nameof passes here.
    /// </summary>
    public string Pfad
    {
        get => GetWrapped(wo => wo.LlDebugPfad, nameof(Pfad));
        set => SetWrapped(wo => wo.LlDebugPfad, value, nameof(Pfad));
    }

    public bool KeineBilderLaden
    {
        get => GetWrapped(wo => wo.LlKeineBilderLaden, nameof(KeineBilderLaden));
        set => SetWrapped(wo => wo.LlKeineBilderLaden, value, nameof(KeineBilderLaden));
    }

    public bool UseEnglishVariable
    {
        // Maps to the AusgabeUseEnglishVariables field, not an Ll-prefixed one.
        get => GetWrapped(wo => wo.AusgabeUseEnglishVariables, nameof(UseEnglishVariable));
        set => SetWrapped(wo => wo.AusgabeUseEnglishVariables, value, nameof(UseEnglishVariable));
    }

    public bool DebugErzwingen
    {
        get => GetWrapped(wo => wo.LlDebugErzwingen, nameof(DebugErzwingen));
        set => SetWrapped(wo => wo.LlDebugErzwingen, value, nameof(DebugErzwingen));
    }
}

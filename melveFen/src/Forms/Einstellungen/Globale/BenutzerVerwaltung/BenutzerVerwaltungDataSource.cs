/*
 * Exposes the password policy fields of a WawiOptions instance, plus two cloud login flags, as
 * properties of one object. Each policy property reads through GetWrapped and writes through
 * SetWrapped from the base class, passing a lambda that selects the matching WawiOptions member.
 * The two cloud flags skip that path and use an optional CloudOptions object directly. Both fall
 * back to false when no CloudOptions was supplied.
 */
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Globale.BenutzerVerwaltung;

/// <summary>
/// Mapping layer over <see cref="WawiOptions"/> for global user admin settings (password policy).
/// </summary>
internal sealed class BenutzerVerwaltungDataSource : WrappedDataSourceBase<WawiOptions>
{
    /// <summary>
    /// Null when the constructor received no cloud options; both uses below guard against that with
    /// a null check.
    /// </summary>
    private readonly CloudOptions _cloudOptions;

    public BenutzerVerwaltungDataSource(WawiOptions wawiOptions, CloudOptions? cloudOptions = null)
        : base(wawiOptions)
    {
        _cloudOptions = cloudOptions;
    }

    /// <summary>
    /// The getter and setter each pass a lambda naming the same WawiOptions member, so reads and
    /// writes target one field.
    /// </summary>
    public bool PasswortComlexityNeedNumerics
    {
        get => GetWrapped(wo => wo.PasswortComlexityNeedNumerics);
        set => SetWrapped(wo => wo.PasswortComlexityNeedNumerics, value);
    }

    public bool PasswortComlexityNeedUpperCase
    {
        get => GetWrapped(wo => wo.PasswortComlexityNeedUpperCase);
        set => SetWrapped(wo => wo.PasswortComlexityNeedUpperCase, value);
    }

    public bool PasswortComlexityNeedLowerCase
    {
        get => GetWrapped(wo => wo.PasswortComlexityNeedLowerCase);
        set => SetWrapped(wo => wo.PasswortComlexityNeedLowerCase, value);
    }

    public bool PasswortComlexityNeedNonAlphaNumerics
    {
        get => GetWrapped(wo => wo.PasswortComlexityNeedNonAlphaNumerics);
        set => SetWrapped(wo => wo.PasswortComlexityNeedNonAlphaNumerics, value);
    }

    public int PasswordComlexityMinimumLength
    {
        get => GetWrapped(wo => wo.PasswordComlexityMinimumLength);
        set => SetWrapped(wo => wo.PasswordComlexityMinimumLength, value);
    }

    public int PasswordComlexityMaximumLength
    {
        get => GetWrapped(wo => wo.PasswordComlexityMaximumLength);
        set => SetWrapped(wo => wo.PasswordComlexityMaximumLength, value);
    }

    public bool PasswordMainDoExpire
    {
        get => GetWrapped(wo => wo.PasswordMainDoExpire);
        set => SetWrapped(wo => wo.PasswordMainDoExpire, value);
    }

    public int PasswordMainExpireDays
    {
        get => GetWrapped(wo => wo.PasswordMainExpireDays);
        set => SetWrapped(wo => wo.PasswordMainExpireDays, value);
    }

    /// <summary>
    /// Reports false when no cloud options were supplied.
    /// </summary>
    public bool HasCloudConnection => _cloudOptions?.HasCloudConnection ?? false;

    public bool CloudLoginErlauben
    {
        get => _cloudOptions?.CloudLoginAllowed ?? false;
        set
        {
            // Without cloud options the assignment is dropped, so a later read still returns
            // false.
            if (_cloudOptions != null)
                _cloudOptions.CloudLoginAllowed = value;
        }
    }
}

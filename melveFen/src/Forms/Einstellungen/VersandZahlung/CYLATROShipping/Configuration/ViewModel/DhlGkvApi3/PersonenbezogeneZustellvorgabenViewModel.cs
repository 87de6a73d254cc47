/*
 * Edits the person-related delivery requirements of a shipping configuration: whether they are on,
 * which kind of check is used, and the minimum age. The type and the minimum age are converted
 * between their stored form and enums by mappers, both on load and in WriteBackValues.
 * ValidateIdentCheck checks the one combination the settings must not have.
 */
using prireTec.classes.Models.Shipping.Configuration;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;

public class PersonenbezogeneZustellvorgabenViewModel : ValidatableViewModelBase
{
    public PersonenbezogeneZustellvorgabenViewModel(ICylatroShippingConfigurationModel model)
    {
        Enabled = model.PersonenbezogeneZustellvorgabenEnabled;
        Type = PersonenbezogeneZustellvorgabenTypeMapper.FromDb(model.PersonenbezogeneZustellvorgabenType);
        MinAge = MinAgeMapper.FromDb(model.MinAge);
    }

    private PersonenbezogeneZustellvorgabenType _type;
    /// <summary>
    /// Only Type raises a change notification, so a view can react when the kind of check changes.
    /// MinAge and Enabled raise none.
    /// </summary>
    public PersonenbezogeneZustellvorgabenType Type
    {
        get => _type;
        set
        {
            if (_type != value)
            {
                _type = value;
                RaisePropertyChanged(nameof(Type));
            }
        }
    }

    public IdentCheckMinAge MinAge { get; set; }
    public bool Enabled { get; set; }

    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        model.PersonenbezogeneZustellvorgabenEnabled = Enabled;
        model.PersonenbezogeneZustellvorgabenType = PersonenbezogeneZustellvorgabenTypeMapper.ToDb(Type);
        model.MinAge = MinAgeMapper.ToDb(MinAge);
    }

    /// <summary>
    /// Returns an error text, or an empty string when the settings are acceptable. If the
    /// requirements are switched off, nothing is checked. For example, Enabled true, Type
    /// Alterssichtpruefung and MinAge None give the error. Choosing any minimum age, or turning
    /// Enabled off, gives an empty string.
    /// </summary>
    public string ValidateIdentCheck()
    {
        if (Enabled)
        {
            if (Type == PersonenbezogeneZustellvorgabenType.Alterssichtpruefung && MinAge == IdentCheckMinAge.None)
            {
                return melveFen.Forms.Einstellungen.VersandZahlung.Resources.VersandklassenResources.PersonenbezogeneZustellvorgabenViewModel_ValidateIdentCheck_Für_den_Service__Alterssichtprüfung__muss_ein_Mindestalter_gewählt_werden_;
            }

        }


        return string.Empty;
    }
}

/*
 * Holds three settings of the configuration: the PersonenbezogeneZustellvorgaben enabled flag, its
 * type and a minimum age. The constructor reads them from the model and converts type and minimum
 * age through their mappers. WriteBackValues stores them back through the same mappers' ToDb
 * direction. Only Type raises PropertyChanged, and only when its value changes, while
 * ValidateIdentCheck combines all three values into one check.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4
{
    public class PersonenbezogeneZustellvorgabenViewModel : ValidatableViewModelBase
    {
        private PersonenbezogeneZustellvorgabenType _type;

        public PersonenbezogeneZustellvorgabenViewModel(ICylatroShippingConfigurationModel model)
        {
            Enabled = model.DhlGkvApi4PersonenbezogeneZustellvorgabenEnabled;
            Type = PersonenbezogeneZustellvorgabenTypeMapper.FromDb(model.DhlGkvApi4PersonenbezogeneZustellvorgabenType);
            MinAge = MinAgeMapper.FromDb(model.DhlGkvApi4MinAge);
        }

        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            model.DhlGkvApi4PersonenbezogeneZustellvorgabenEnabled = Enabled;
            model.DhlGkvApi4PersonenbezogeneZustellvorgabenType = PersonenbezogeneZustellvorgabenTypeMapper.ToDb(Type);
            model.DhlGkvApi4MinAge = MinAgeMapper.ToDb(MinAge);
        }

        public PersonenbezogeneZustellvorgabenType Type
        {
            get => _type;
            set
            {
                // Change guard: assigning the current type again raises no PropertyChanged.
                if (_type != value)
                {
                    _type = value;
                    RaisePropertyChanged(nameof(Type));
                }
            }
        }

        /// <summary>
        /// MinAge and Enabled are plain auto-properties, so editing them raises no change
        /// notification.
        /// </summary>
        public IdentCheckMinAge MinAge { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// For the visual age check service, a minimum age is required while the service is
        /// enabled. None counts as not chosen. An empty string means valid.
        /// </summary>
        public string ValidateIdentCheck()
        {
            // Example: Enabled with Alterssichtpruefung and MinAge None returns the error text.
            // The same values with Enabled false, or with any other type, return an empty string.
            if (Enabled
                && Type == PersonenbezogeneZustellvorgabenType.Alterssichtpruefung
                && MinAge == IdentCheckMinAge.None)
            {
                return VersandklassenResources
                    .PersonenbezogeneZustellvorgabenViewModel_ValidateIdentCheck_Für_den_Service__Alterssichtprüfung__muss_ein_Mindestalter_gewählt_werden_;
            }

            return string.Empty;
        }
    }
}

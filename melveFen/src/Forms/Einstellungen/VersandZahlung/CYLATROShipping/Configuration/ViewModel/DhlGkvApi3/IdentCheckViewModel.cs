/*
 * Holds the ident-check settings edited by the control. The constructor copies them from a
 * shipping configuration model, converting type and age through mappers, and WriteBackValues
 * stores them back the same way. Only Type raises a change notification, and only when its value
 * differs; MinAge and Enabled just store the value. ValidateIdentCheck returns an error text or an
 * empty string.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3
{
    public class IdentCheckViewModel : ValidatableViewModelBase
    {
        #region Fields

        #region PrivateFields

        /// <summary>
        /// The selected ident-check type
        /// </summary>
        private IdentCheckType identCheckType;

        /// <summary>
        /// The selected minimum age of the ident-check
        /// </summary>
        private IdentCheckMinAge minAge;

        /// <summary>
        /// The field of the property to indicate whether the ident-check is enabled or not
        /// </summary>
        private bool enabled;

        #endregion

        #endregion

        #region Constructor

        public IdentCheckViewModel(ICylatroShippingConfigurationModel model)
        {
            this.Enabled = model.IdentCheckEnabled;
            // FromDb throws ArgumentOutOfRangeException for a stored type it does not map, so
            // construction fails on such data.
            this.Type = IdentCheckTypeMapper.FromDb(model.IdentCheckType);
            this.MinAge = MinAgeMapper.FromDb(model.MinAge);
        }

        #endregion

        #region Methods

        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            model.IdentCheckEnabled = this.Enabled;
            // ToDb throws for any Type outside the two named members.
            model.IdentCheckType = IdentCheckTypeMapper.ToDb(this.Type);
            model.MinAge = MinAgeMapper.ToDb(this.MinAge);
        }

        #endregion

        #region Properties

        public IdentCheckType Type
        {
            get
            {
                return this.identCheckType;
            }
            set
            {
                if (this.identCheckType != value)
                {
                    this.identCheckType = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }

        public IdentCheckMinAge MinAge
        {
            get
            {
                return this.minAge;
            }
            set
            {
                this.minAge = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        #endregion

        #region Validation

        public string ValidateIdentCheck()
        {
            // This fails only when all three conditions hold. For example, Enabled true with Type
            // IdentCheck and MinAge None passes, because the age is checked only for
            // Alterssichtpruefung.
            if (this.Enabled && this.Type == IdentCheckType.Alterssichtpruefung && this.MinAge == IdentCheckMinAge.None)
            {
                return "Wenn die Identprüfung aktiv und die Identprüfung \"Altersprüfung\" ist, darf kein Mindestalter \"Ungültig\" sein!";
            }

            // An empty string means valid; the control passes this result to SetError.
            return string.Empty;
        }

        #endregion
    }
}

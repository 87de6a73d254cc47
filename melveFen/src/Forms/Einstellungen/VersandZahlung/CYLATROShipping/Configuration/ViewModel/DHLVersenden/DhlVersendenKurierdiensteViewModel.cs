/*
 * Holds the DHL courier options (shipment handling, delivery time frame, endorsement, days from
 * now) copied from a shipping configuration model when constructed. Edits stay in this view model
 * until WriteBackValues copies them back to the model. Each setter raises a property change only
 * when the value actually changes. The Validate methods return a German message or an empty
 * string, and complain only while the shared account selection holds a DHL courier-service
 * account. ResetKurierDiensteSettings puts every option back to exactly the value its validator
 * rejects.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using prireTec.classes.Models.Shipping.Enum.DHLVersenden;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden
{
    public class DhlVersendenKurierdiensteViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// The configuration model seen through its courier interface; it is read once in the
        /// constructor and written to only by WriteBackValues.
        /// </summary>
        private readonly ICourierProperties ICourierProperties;
        /// <summary>
        /// Shared account selection, read again on every validation, so messages follow whichever
        /// account is selected now rather than the one selected at construction.
        /// </summary>
        private readonly SelectShipperAccountViewModel _baseShippingAccount;

        /// <summary>
        /// Loads the model values through the property setters; the backing fields start at their
        /// defaults, so a model value equal to a default raises no notification.
        /// </summary>
        public DhlVersendenKurierdiensteViewModel(ICylatroShippingConfigurationModel model, SelectShipperAccountViewModel baseShippingAccount)
        {
            ICourierProperties = model;
            _baseShippingAccount = baseShippingAccount;
            DHLVersendenShipmentHandlingType = ICourierProperties.DHLVersendenShipmentHandlingType;
            DHLVersendenDeliveryTimeFrameType = ICourierProperties.DHLVersendenDeliveryTimeFrameType;
            DHLVersendenEndorsmentType = ICourierProperties.DHLVersendenEndorsmentType;
            DaysFromNow = ICourierProperties.DaysFromNow;
        }

        private DHLVersendenEndorsmentType _dhlVersendenEndorsmentType;
        private DHLVersendenShipmentHandlingType _dhlVersendenShipmentHandlingType;
        private DHLVersendenDeliveryTimeFrameType _dhlVersendenDeliveryTimeFrameType;
        private int _daysFromNow;

        public DHLVersendenEndorsmentType DHLVersendenEndorsmentType
        {
            get { return _dhlVersendenEndorsmentType; }
            set
            {
                // Returning early on an equal value keeps bound views from getting notifications
                // when nothing changed.
                if (value == _dhlVersendenEndorsmentType) return;

                _dhlVersendenEndorsmentType = value;
                RaisePropertyChanged(() => DHLVersendenEndorsmentType);
            }
        }

        public DHLVersendenShipmentHandlingType DHLVersendenShipmentHandlingType
        {
            get { return _dhlVersendenShipmentHandlingType; }
            set
            {
                if (value == _dhlVersendenShipmentHandlingType) return;

                _dhlVersendenShipmentHandlingType = value;
                RaisePropertyChanged(() => DHLVersendenShipmentHandlingType);
            }
        }

        public DHLVersendenDeliveryTimeFrameType DHLVersendenDeliveryTimeFrameType
        {
            get { return _dhlVersendenDeliveryTimeFrameType; }
            set
            {
                if (value == _dhlVersendenDeliveryTimeFrameType) return;

                _dhlVersendenDeliveryTimeFrameType = value;
                RaisePropertyChanged(() => DHLVersendenDeliveryTimeFrameType);
            }
        }

        public int DaysFromNow
        {
            get { return _daysFromNow; }
            set
            {
                if (value == _daysFromNow) return;

                _daysFromNow = value;
                RaisePropertyChanged(() => DaysFromNow);
            }
        }

        /// <summary>
        /// Changes only these properties, not the model; the reset reaches the model only after
        /// WriteBackValues is called.
        /// </summary>
        public void ResetKurierDiensteSettings()
        {
            DHLVersendenShipmentHandlingType = default(DHLVersendenShipmentHandlingType);
            DHLVersendenDeliveryTimeFrameType = DHLVersendenDeliveryTimeFrameType.JustBeforeDeliveryDepot;
            DHLVersendenEndorsmentType = DHLVersendenEndorsmentType.Incomplete;
            DaysFromNow = 0;
        }

        /// <summary>
        /// The only place the model is updated, so without this call any edits or resets are lost.
        /// </summary>
        public void WriteBackValues()
        {
            ICourierProperties.DHLVersendenShipmentHandlingType = DHLVersendenShipmentHandlingType;
            ICourierProperties.DHLVersendenDeliveryTimeFrameType = DHLVersendenDeliveryTimeFrameType;
            ICourierProperties.DHLVersendenEndorsmentType = DHLVersendenEndorsmentType;
            ICourierProperties.DaysFromNow = DaysFromNow;
        }

        public string ValidateDeliveryTimeFrame()
        {
            // JustBeforeDeliveryDepot is treated here as no selection, and it is also the value
            // the reset sets.
            if (ValidateCourierProperties && DHLVersendenDeliveryTimeFrameType == DHLVersendenDeliveryTimeFrameType.JustBeforeDeliveryDepot) 
                return "Bitte wählen Sie ein Zeitfenster aus in dem die Zustellung erfolgen soll.";

            return String.Empty;
        }

        private bool ValidateCourierProperties
        {
            // A missing account counts as not a courier account, so every validator then returns
            // an empty string.
            get { return _baseShippingAccount.ShipperAccount != null && _baseShippingAccount.ShipperAccount.IsDhlKurierDienstAccount; }
        }

        public string ValidateEndorsement()
        {
            if (ValidateCourierProperties && DHLVersendenEndorsmentType == DHLVersendenEndorsmentType.Incomplete)
                return "Bitte wählen Sie eine Art der Vorausverfügung aus.";

            return String.Empty;
        }

        public string ValidateShipmentHandling()
        {
            // The enum's default value counts as unset, which is the value the reset sets.
            if (ValidateCourierProperties && DHLVersendenShipmentHandlingType == default(DHLVersendenShipmentHandlingType)) 
                return "Bitte wählen sie aus wie die Lieferung gehandhabt werden soll."; ;

            return String.Empty;
        }

        public string ValidateDaysFromNow()
        {
            // Only 0 is rejected; any other value, including a negative one, returns an empty
            // string.
            if (ValidateCourierProperties && DaysFromNow == 0) 
                return "Bitte geben Sie an in wie vielen Tagen die Lieferung erfolgen soll!"; ;

            return String.Empty;
        }
    }
}

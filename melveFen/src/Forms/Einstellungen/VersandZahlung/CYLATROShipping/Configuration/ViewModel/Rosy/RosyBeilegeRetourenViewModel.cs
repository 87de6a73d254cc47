/*
 * Edits the enclosed-return service settings of a shipping configuration model. The constructor
 * copies the enable flag, reference and document type from the model into properties whose setters
 * each raise a change notification for binding. WriteBackValues copies them back to the same
 * model. The reference and document type are written only while the service is enabled.
 * CleanUpValues switches the service off, and that takes effect on the model at the next
 * WriteBackValues call.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Enum.Rosy;
using System.Collections.Generic;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Rosy
{
    public class RosyBeilegeRetourenViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// The model that is read once in the constructor and written in WriteBackValues; the
        /// properties in between hold the edited values.
        /// </summary>
        private readonly ICylatroShippingConfigurationModel _model;

        private bool _isEnabledForBeilegeReturnService;
        private string _beilegeReturnReferenze;
        private IEnumerable<DocumentTypeViewModel> _documentTypes;
        private DocumentTypeViewModel _beilegeReturnDocumentType;

        public RosyBeilegeRetourenViewModel(ICylatroShippingConfigurationModel model)
        {
            _model = model;

            // The three options offered for selection, one per document type this class handles.
            DocumentTypes = new[]
            {
                new DocumentTypeViewModel(DhlRosyReturnDocumentType.ReturnLabel),
                new DocumentTypeViewModel(DhlRosyReturnDocumentType.QR),
                new DocumentTypeViewModel(DhlRosyReturnDocumentType.Both),
            };

            // The selection is a separate instance built from the model's stored value, and
            // WriteBackValues reads only its Id.
            BeilegeReturnDocumentType = new DocumentTypeViewModel(model.RosyBeilegeReturnDocumentType);
            IsEnabledForBeilegeReturnService = model.IsEnabledForRosyBeilegeReturnService;
            BeilegeReturnReferenze = model.RosyBeilegeReturnReference;
        }

        public void WriteBackValues()
        {
            _model.IsEnabledForRosyBeilegeReturnService = IsEnabledForBeilegeReturnService;

            // When the service is disabled, the model keeps whatever reference and document type
            // it already had, so re-enabling later brings those values back.
            if (IsEnabledForBeilegeReturnService)
            {
                _model.RosyBeilegeReturnReference = BeilegeReturnReferenze;
                // Casting the Id back restores the enum value, for example Both round-trips
                // through its integer unchanged.
                _model.RosyBeilegeReturnDocumentType = (DhlRosyReturnDocumentType)BeilegeReturnDocumentType.Id;
            }
        }

        public DocumentTypeViewModel BeilegeReturnDocumentType
        {
            get { return _beilegeReturnDocumentType; }
            set
            {
                _beilegeReturnDocumentType = value;
                RaisePropertyChanged(nameof(BeilegeReturnDocumentType));
            }
        }

        public IEnumerable<DocumentTypeViewModel> DocumentTypes
        {
            get { return _documentTypes; }
            set
            {
                _documentTypes = value;
                RaisePropertyChanged(nameof(DocumentTypes));
            }
        }

        public string BeilegeReturnReferenze
        {
            get { return _beilegeReturnReferenze; }
            set
            {
                _beilegeReturnReferenze = value;
                RaisePropertyChanged(nameof(BeilegeReturnReferenze));
            }
        }

        public bool IsEnabledForBeilegeReturnService
        {
            get { return _isEnabledForBeilegeReturnService; }
            set
            {
                _isEnabledForBeilegeReturnService = value;
                RaisePropertyChanged(nameof(IsEnabledForBeilegeReturnService));
            }
        }

        public void CleanUpValues()
        {
            // Only the flag is cleared; the reference and document type stay as edited, but the
            // next WriteBackValues skips them because the flag is false.
            IsEnabledForBeilegeReturnService = false;
        }
    }
}

/*
 * Edits the return service settings of a shipping configuration model: document type, receiver id,
 * reference and the shipper account used for returns. The constructor copies these from the model,
 * and account selection is delegated to a SelectShipperAccountViewModel given the possible
 * accounts and Return as the account type. WriteBackValues writes all four values back
 * unconditionally. The properties are plain auto-properties and raise no change notifications of
 * their own, unlike the enclosed-return view model.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using prireTec.classes.Models.Shipping.Enum.Rosy;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Rosy
{
    public class RosyReturnViewModel : ValidatableViewModelBase
    {
        private readonly ICylatroShippingConfigurationModel _model;

        public RosyReturnViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts)
        {
            _model = model;

            DocumentTypes = new[]
            {
                new DocumentTypeViewModel(DhlRosyReturnDocumentType.ReturnLabel),
                new DocumentTypeViewModel(DhlRosyReturnDocumentType.QR),
                new DocumentTypeViewModel(DhlRosyReturnDocumentType.Both),
            };

            ReturnDocumentType = new DocumentTypeViewModel(model.ReturnDocumentType);
            ReturnReceiverId = model.ReturnReceiverId;
            ReturnReferenze = model.ReturnReference;

            // The selector receives the model's current return account as its initial choice and
            // AccountTypes.Return as the only account type.
            ReturnServiceShipperAccount = new SelectShipperAccountViewModel(possibleShipperAccounts, model.ReturnServiceShipperAccount, new[] { AccountTypes.Return });
        }

        public void WriteBackValues()
        {
            _model.ReturnReference = ReturnReferenze;
            // The model receives the Model of whatever account the selector currently holds.
            _model.ReturnServiceShipperAccount = ReturnServiceShipperAccount.ShipperAccount.Model;
            _model.ReturnDocumentType = (DhlRosyReturnDocumentType)ReturnDocumentType.Id;
            _model.ReturnReceiverId = ReturnReceiverId;
        }

        /// <summary>
        /// Returns an empty string when the receiver id is set and the localized error text
        /// otherwise, so callers treat an empty result as valid.
        /// </summary>
        public string ValidateReturnReceiverId()
        {
            // Both null and an empty string count as missing; a string of spaces passes.
            if (!string.IsNullOrEmpty(ReturnReceiverId))
            {
                return string.Empty;
            }

            // The resource key mentions a receiver name, but the check applies to
            // ReturnReceiverId.
            return Resources.CYLATROShippingResources.ShippingConfiguration_DhlVersendenReturnViewModel_ValidateReturnReceiverName_Empty_Error_Text;
        }

        public SelectShipperAccountViewModel ReturnServiceShipperAccount { get; }

        public DocumentTypeViewModel ReturnDocumentType { get; set; }
        public IEnumerable<DocumentTypeViewModel> DocumentTypes { get; set; }

        [Display(ResourceType = typeof(Resources.CYLATROShippingResources), Name = "ShippingConfiguration_DhlVersendenReturnViewModel_ReturnReceiverName_Text")]
        [NotNullOrEmptyValidation]
        public string ReturnReceiverId { get; set; }

        public string ReturnReferenze { get; set; }
    }
}

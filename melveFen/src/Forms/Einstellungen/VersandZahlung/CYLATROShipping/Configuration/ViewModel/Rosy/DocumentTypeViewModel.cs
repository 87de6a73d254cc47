/*
 * Wraps one return document type value as an integer Id paired with a localized display name, so
 * the return-settings view models can offer it as a selectable option and cast the Id back to the
 * enum when saving.
 */
using prireTec.classes.Models.Shipping.Enum.Rosy;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Rosy
{
    public class DocumentTypeViewModel
    {
        public DocumentTypeViewModel(DhlRosyReturnDocumentType dhlRosyReturnDocumentType)
        {
            // Id is the enum's underlying integer, and the return view models turn it back into
            // the enum with a plain cast in their WriteBackValues.
            Id = (int)dhlRosyReturnDocumentType;
            DisplayName = GetDisplayName(dhlRosyReturnDocumentType);
        }

        private string GetDisplayName(DhlRosyReturnDocumentType dhlRosyReturnDocumentType)
        {
            switch (dhlRosyReturnDocumentType)
            {
                case DhlRosyReturnDocumentType.ReturnLabel:
                    return Resources.CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_Etikettentyp_Retourenetikett_Text;
                case DhlRosyReturnDocumentType.QR:
                    return Resources.CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_Etikettentyp_QR_Text;
                case DhlRosyReturnDocumentType.Both:
                    return Resources.CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_Etikettentyp_Both_Text;
                default:
                    // A value outside the three known types throws, so building this from a model
                    // holding any other value fails in the constructor.
                    throw new ArgumentOutOfRangeException(nameof(dhlRosyReturnDocumentType), dhlRosyReturnDocumentType, null);
            }
        }

        public int Id { get; private set; }
        public string DisplayName { get; private set; }
    }
}

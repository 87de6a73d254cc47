/*
 * View model for the EFiliale shipping method's settings. The constructor reads the label type,
 * additive type and drop shipping flag from the configuration model into editable properties.
 * WriteBackValues writes them back after the base class's values. The model has to implement both
 * IEFilialeProperties and IDropShippingProperties for the casts to succeed.
 */
using System.ComponentModel;
using JetBrains.Annotations;
using CYLATRO.Shipping.CylatroShippingWebApi.Enums;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using Newtonsoft.Json;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel
{
    public class EFilialeShippingConfigurationViewModel : ShippingConfigurationViewModelBase
    {
        [JsonConstructor]
        public EFilialeShippingConfigurationViewModel([NotNull] ICylatroShippingConfigurationModel model
            , BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName) :
                base(model, possibleShipperAccounts, versandartName)
        {
            // Label and additive types are stored as ints in the model; they are converted to
            // enums here and back to int on write.
            EFilialeLabelType = (EFilialeLabelType) ((IEFilialeProperties)model).EFilialeLabelType;
            EFilialeAdditiveType = (EFilialeAdditiveType) ((IEFilialeProperties)model).EFilialeAdditiveType;
            DropShipping = ((IDropShippingProperties) model).DropShipping;
            // This is set in the body after the base constructor, so it replaces anything the base
            // may have assigned. WriteBackValues in this class does not write Testsystem itself.
            Testsystem = false; //disable internal testsystem
        }

        /// <summary>
        /// Convenience overload that passes an empty method name to the main constructor.
        /// </summary>
        public EFilialeShippingConfigurationViewModel([NotNull] ICylatroShippingConfigurationModel model
            , BindingList<SlimShipperAccountViewModel> possibleShipperAccounts) : 
                this(model, possibleShipperAccounts,"")
        {
            
        }

        public EFilialeLabelType EFilialeLabelType { get; set; }
        public EFilialeAdditiveType EFilialeAdditiveType { get; set; }
        public bool DropShipping { get; set; }
        public override string Title => Resources.Gtng4kKMEx65i9OL_e("1vTIJ3EPUQjyocqYxFfmIFEfCJ7r8cqr2YH8bIct4xkreaNrjLRe8+J6nYZMWLLAEja1VxIUPqpcpvyFwjuMMQ==");
        public override string HotLinkUrl => Resources.Gtng4kKMEx65i9OL_e("Gx9Oi8jlxgUasc9lkTIFaxcVghr6ALMLkyi+Rco4/3HLIyTYkv93DOsNBZIGUBTY:62UxpQw9NilHxwUG+6uT1w==");

        public override void WriteBackValues()
        {
            base.WriteBackValues();
            ((IEFilialeProperties)_model).EFilialeLabelType = (int)EFilialeLabelType;
            ((IEFilialeProperties)_model).EFilialeAdditiveType = (int)EFilialeAdditiveType;
            ((IDropShippingProperties)_model).DropShipping = DropShipping;
        }

    }
}

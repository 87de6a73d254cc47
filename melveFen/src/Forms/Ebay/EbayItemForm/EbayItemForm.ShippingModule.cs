using System.Collections.Generic;
using System.Linq;
using melveFen.Classes;
using melveFen.Forms.Ebay.EbayItemForm.Resources;
using prireTec;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using solsaTec = prireTec.classes.solsaTec;

#nullable disable
namespace melveFen.Forms.Ebay.EbayItemForm;

public partial class EbayItemForm
{
    /// <summary>
    /// One shipping service of the listing: its row of boxes (service, cost, additional cost and, abroad, the ship-to
    /// locations) bound to its option row (xEbay_ShippingServiceOptions or xEbay_InternationalShippingServiceOption).
    /// </summary>
    public class ShippingModule
    {
        public readonly cylatroDataBinding oDataBinding = new cylatroDataBinding();
        public readonly cylatroListViewExFilterComboBox cmbShippingService;
        public readonly cylatroListViewEx lvShipToLocation;

        public ShippingModule(cylatroObject oOption, cylatroObjectList<solsaTec.cylatroEbay_xx_versandarten> lVersandarten,
            cylatroListViewExFilterComboBox cmbShippingService, cylatroTextBox tbCost, cylatroTextBox tbAdditionalCost, cylatroListViewEx lvShipToLocation)
        {
            this.cmbShippingService = cmbShippingService;
            this.lvShipToLocation = lvShipToLocation;
            // The first entry is "no service".
            var lAuswahl = new cylatroObjectList<solsaTec.cylatroEbay_xx_versandarten> { new solsaTec.cylatroEbay_xx_versandarten { ShippingService = string.Empty, cDescription = string.Empty } };
            foreach (solsaTec.cylatroEbay_xx_versandarten oVersandart in lVersandarten)
                lAuswahl.Add(oVersandart);
            cmbShippingService.PushObjectList(lAuswahl, "cDescription", "ShippingService");
            cmbShippingService.SelectByValue(oOption.getSafe("ShippingService"));
            oDataBinding.addBoundObject(oOption);
            oDataBinding.bindControl(tbCost, "ShippingServiceCost");
            oDataBinding.bindControl(tbAdditionalCost, "ShippingServiceAdditionalCost");
        }

        /// <summary>Whether a service is chosen.</summary>
        public bool shippingSelected() => !string.IsNullOrEmpty((cmbShippingService.SelectedValueObject as solsaTec.cylatroEbay_xx_versandarten)?.ShippingService);

        /// <summary>A module is saved when its service is chosen; otherwise its row goes.</summary>
        public bool saveInDb(EbayItemForm oForm) => shippingSelected();

        /// <summary>The ticked ship-to locations (the rows' codes); none for a home service.</summary>
        public IEnumerable<string> ShipToLocations()
        {
            if (lvShipToLocation == null)
                return Enumerable.Empty<string>();
            return lvShipToLocation.CheckedCYLATROObjects.Select(o => o.getSafe("ShipToLocation")).Where(c => !string.IsNullOrEmpty(c));
        }

        /// <summary>An international service needs a ship-to location (the home ones are checked with no validation).</summary>
        public void validate(EbayItemForm oForm, EbayHelper.Validation validation)
        {
            if (validation != null && lvShipToLocation != null && shippingSelected() && !ShipToLocations().Any())
                validation.appendErrorMessage(EbayItemFormResources.EbayItemForm_ErrorMessage_Internationale_Versandart_Ohne_Versandland);
        }
    }
}

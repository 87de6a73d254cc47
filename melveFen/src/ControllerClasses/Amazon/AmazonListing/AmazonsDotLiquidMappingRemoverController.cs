/*
 * Wires the form's remove button in the constructor, then ShowDialog fills the form with the
 * Amazon groups that still have DotLiquid mappings and shows it modally. The mapping gateway gives
 * the group keys and the group gateway turns each key into a group. Each removal deletes the
 * selected group's mappings, clears the form's data source and reloads the list. A group whose
 * mappings were just deleted therefore drops out of the list shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Lists the Amazon groups that have DotLiquid mappings and removes the mappings of the group the user picks.
    /// </summary>
    public class AmazonsDotLiquidMappingRemoverController
    {
        private readonly IAmazonDotLiquidMappingRemoverForm _form;
        private readonly AmazonItemMappingGateway _amazonItemMappingGateway;
        private readonly IAmazonGroupGateway _amazonGroupGateway;

        public AmazonsDotLiquidMappingRemoverController(IAmazonDotLiquidMappingRemoverForm form,
                                                        AmazonItemMappingGateway amazonItemMappingGateway,
                                                        IAmazonGroupGateway amazonGroupGateway)
        {
            _form = form;
            _amazonItemMappingGateway = amazonItemMappingGateway;
            _amazonGroupGateway = amazonGroupGateway;
            // Subscribed once here, so each click of the button while the dialog is open runs
            // VerknuepfungenEntfernen.
            _form.VerknuepfungenEntfernenButtonClick += VerknuepfungenEntfernen;
        }

        public DialogResult ShowDialog()
        {
            // Loading right before ShowDialog makes the list match the database each time the
            // dialog opens.
            LoadAmazonGroups();
            return _form.ShowDialog();
        }

        private void LoadAmazonGroups()
        {
            // A key whose group no longer exists has nothing to show.
            _form.SetAmazonGroups(_amazonItemMappingGateway.GetGroupKeysWihtDotLiquidMappings()
                                                           .Select(_amazonGroupGateway.GetGroupByKey)
                                                           .Where(group => group != null)
                                                           .ToList());
        }

        private void VerknuepfungenEntfernen(object sender, EventArgs e)
        {
            var amazonGroup = _form.GetSelectedAmazonGroup();
            // With no group selected, nothing is deleted and the list stays as it is.
            if (amazonGroup == null)
                return;
            _amazonItemMappingGateway.DeleteDotliquidOfGroup(amazonGroup.kGroup);
            _form.SetDataSourceToNull();
            LoadAmazonGroups();
        }
    }
}

/*
 * Shows a dialog listing Amazon groups to migrate and then moves each group's items, dotliquid
 * mappings and variation-value mappings to the newly chosen group key. The controller wraps every
 * group in a column-definition row, hands the rows to the view and subscribes to its
 * ExecuteMigration event, which the view raises while closing. AmazonProduktseitenMigrationService
 * exposes the same entry point through the service interface.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;
using melveFen.ControllerClasses.MVCController;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using CYLATRO.Wawi.CoreConnector.Contracts.Amazon;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.AmazonProduktseitenMigration;

internal class AmazonProduktseitenMigrationController : DialogViewControllerBase
{
    private SimpleDeltaBindingList<AmazonProduktseitenMigrationColumnDefinitions> _migrationGroups;

    [TesterVisible]
    public static void Run(cylatroPf_amazon_groupList groupsToMigrate)
    {
        new AmazonProduktseitenMigrationController().ShowDialog(groupsToMigrate);
    }

    private DialogResult ShowDialog(cylatroPf_amazon_groupList groupsToMigrate)
    {
        // These are the active groups, passed to every row together with the group it wraps.
        var groups = cylatroPf_amazon_groupList.FindByAktiv(1);
        var migrationGroups = new SimpleDeltaBindingList<AmazonProduktseitenMigrationColumnDefinitions>();
        foreach (var group in groupsToMigrate)
        {
            var column = new AmazonProduktseitenMigrationColumnDefinitions(group, groups);
            migrationGroups.Add(column);
        }

        _migrationGroups = migrationGroups;

        using var frm = new AmazonProduktseitenMigrationView();
        frm.SetGroupsToMigrate(_migrationGroups);
        // This must be attached before the dialog is shown, because the view raises the event from
        // its closing handler.
        frm.ExecuteMigration += FormOnExecuteMigration;
        return ShowDialog(frm, false);
    }

    private void FormOnExecuteMigration(IEnumerable<AmazonProduktseitenMigrationColumnDefinitions> obj)
    {
        foreach (var group in obj)
        {
            var audiencesId = group.OldGroupKey;
            var newGroupKey = group.NewGroupKey;
            var foundItems = cylatroPf_amazon_itemList.FindByGroup(audiencesId);
            var foundDotliquidMappings = cylatroPf_amazon_dotliquidmappingList.FindByGroup(audiencesId);
            var foundMappings = cylatroPf_amazon_mapping_variationswerteList.FindByGroup(audiencesId);

            // Rows with no new key (zero or negative) are skipped, leaving their records on the
            // old group.
            if (newGroupKey <= 0)
            {
                continue;
            }

            // All three record lists are repointed first, and then each list is saved on its own.
            foundItems.ForEach(x => x.kGroup = newGroupKey);
            foundDotliquidMappings.ForEach(x => x.kGroup = newGroupKey);
            foundMappings.ForEach(x => x.kGroup = newGroupKey);

            foundItems.Save();
            foundDotliquidMappings.Save();
            foundMappings.Save();
        }
    }
}

public class AmazonProduktseitenMigrationService : IAmazonProduktseitenMigrationService
{
    public void Run(cylatroPf_amazon_groupList pfAmazonGroupList)
    {
        AmazonProduktseitenMigrationController.Run(pfAmazonGroupList);
    }
}

/*
 * Moves every Amazon item sharing a group with the item _itemId, together with that group's
 * template and variation-value mappings, into a group the user picks. Migrate first looks up the
 * current group name, then shows the selection dialog, and loads data only after the user
 * confirms. It reassigns kGroup on all loaded rows, overwrites each item's feed_product_type
 * mapping with the new group's product type, and saves the four lists.
 */
using melveFen.ControllerClasses.MVCController;
using melveFen.Forms.Amazon.AmazonListing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Amazon.AmazonListing;

public class AmazonListingMigrationController : DialogViewControllerBase
{
    /// <summary>
    /// Filled in Migrate before the dialog is built, because the form receives it.
    /// </summary>
    private string _groupName;
    private readonly int _plattformKey;
    private readonly int _groupKey;
    private readonly int _itemId;
    private string itemMappingListSql = "SELECT mappings.*\r\nFROM dbo.pf_amazon_Item AS currentItem\r\nJOIN dbo.pf_amazon_Item AS otherItems ON otherItems.kGroup = currentItem.kGroup\r\nJOIN dbo.pf_amazon_ItemMapping AS mappings ON otherItems.kItem = mappings.kItem\r\nJOIN dbo.pf_user ON dbo.pf_user.kUser = currentItem.kUser\r\nJOIN dbo.pf_amazon_group ON currentItem.kGroup = dbo.pf_amazon_group.kGroup\r\nWHERE currentItem.kItem = @kItem\r\nAND dbo.pf_user.nAktiv = 1\r\nand mappings.cKey = 'feed_product_type'";
    private string itemListSql = "SELECT otherItems.*\r\nFROM dbo.pf_amazon_Item AS currentItem\r\nJOIN dbo.pf_amazon_Item AS otherItems ON otherItems.kGroup = currentItem.kGroup\r\nJOIN dbo.pf_user ON dbo.pf_user.kUser = currentItem.kUser\r\nJOIN dbo.pf_amazon_group ON currentItem.kGroup = dbo.pf_amazon_group.kGroup\r\nWHERE currentItem.kItem = @kItem\r\nAND dbo.pf_user.nAktiv = 1";

    public AmazonListingMigrationController(int groupKey, int plattformKey, int itemId)
    {
        _groupKey = groupKey;
        _plattformKey = plattformKey;
        _itemId = itemId;
    }

    public void Migrate()
    {
        // _groupKey serves only to find this display name for the dialog; the rows that are moved
        // come from the item queries.
        _groupName = cylatroPf_amazon_groupList.FindByGroup(_groupKey).FirstOrDefault()?.cName ?? "Gruppe nicht gefunden";
        ICylatroPfAmazonGroup newGroup = ShowDialog();
        // A cancelled dialog returns before any database read or write.
        if (newGroup is null) return;

        cylatroPf_amazon_itemList items = GetItems();
        cylatroPf_amazon_itemmappingList itemMappings = GetItemMappings();

        // The source group is read from the loaded items; with no items it is 0.
        int groupId = items.FirstOrDefault()?.kGroup ?? 0;
        cylatroPf_amazon_dotliquidmappingList mappings = cylatroPf_amazon_dotliquidmappingList.FindByGroup(groupId);
        cylatroPf_amazon_mapping_variationswerteList mappingVariationswerte = cylatroPf_amazon_mapping_variationswerteList.FindByGroup(groupId);

        items.ForEach(x => x.kGroup = newGroup.kGroup);
        itemMappings.ForEach(x =>
        {
            // The product type mapping must follow the new group's product type.
            x.cValue = newGroup.ProductTypeName;
        });
        mappings.ForEach(x =>
        {
            x.kGroup = newGroup.kGroup;
        });
        mappingVariationswerte.ForEach(x =>
        {
            x.kGroup = newGroup.kGroup;
        });
                
        // The four lists are saved one after another.
        items.Save();
        itemMappings.Save();
        mappings.Save();
        mappingVariationswerte.Save();
    }

    private ICylatroPfAmazonGroup ShowDialog()
    {
        using AmazonListingMigrationForm selectGroup = new(new AmazonGroupGateway(), new AmazonDatabaseGateway(), _groupName, _plattformKey);

        // Any result other than OK yields null, which Migrate treats as cancel.
        if (ShowDialog(selectGroup, false) == DialogResult.OK) return selectGroup.SelectedAmazonGroup;

        return null;
    }

    private cylatroPf_amazon_itemmappingList GetItemMappings()
    {
        cylatroPf_amazon_itemmappingList itemMappings = [];
        itemMappings.fillListFromDB(itemMappingListSql, MissingPropertiesMode.Exception, new pelriTix("@kItem", _itemId));
        return itemMappings;
    }

    private cylatroPf_amazon_itemList GetItems()
    {
        cylatroPf_amazon_itemList items = [];
        items.fillListFromDB(itemListSql, MissingPropertiesMode.Exception, new pelriTix("@kItem", _itemId));

        return items;
    }
}

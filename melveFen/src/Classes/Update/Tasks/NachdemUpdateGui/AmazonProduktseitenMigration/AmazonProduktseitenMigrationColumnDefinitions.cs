/*
 * Holds one grid row that maps an old marketplace group to a new group on the same platform. The
 * user first picks a flat file, then a product type within it. The constructor keeps only groups
 * of the old group's platform, puts an empty group first, and builds one flat-file entry per
 * distinct name. Setting a flat file rebuilds the product-type choices and clears the chosen type.
 * Setting a product type stores its key as NewGroupKey.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.AmazonProduktseitenMigration;

public class AmazonProduktseitenMigrationColumnDefinitions : ObservableObject, IListViewCustomEditing, IListViewCustomRendering
{
    public AmazonProduktseitenMigrationColumnDefinitions(
        cylatroPf_amazon_group oldGroup,
        cylatroPf_amazon_groupList availableGroups)
    {
        Plattform = oldGroup.Plattform.cName;
        OldGroupname = oldGroup.cName; 
        OldGroupKey = oldGroup.kGroup;
            
        var groups = availableGroups
            .Where(x => x.kPlattform == oldGroup.kPlattform).ToList();
        // The empty group becomes the first entry, which the FlatFile getter falls back to before
        // any selection.
        groups.Insert(0, new cylatroPf_amazon_group());
        AvailableGroups = groups;

        var flatFiles = AvailableGroups.GroupBy(x => x.FlatFileName)
            .Select(x => x.Key);

        // Flat-file entries carry key 0 because only the product type decides NewGroupKey.
        FlatFiles = flatFiles.Select(x => new GroupDropdownValue(0, x));
    }

    public IEnumerable<cylatroPf_amazon_group> AvailableGroups;
    public IEnumerable<GroupDropdownValue> FlatFiles;
    public IEnumerable<GroupDropdownValue> Producttypes;
        
    [ListViewColumn("Plattform", FillsFreeSpace = true, IsEditable = false)]
    public string Plattform { get; set; }

    [ListViewColumn("Aktuelle Kategorie", FillsFreeSpace = true, IsEditable = false)]
    public string OldGroupname { get; set; }

    private GroupDropdownValue _flatFile;

    [ListViewColumn("Flat File", FillsFreeSpace = true, IsEditable = true)]
    public GroupDropdownValue FlatFile
    {
        get
        {
            if (_flatFile == null)
            {
                var firstFF = AvailableGroups.FirstOrDefault();
                // Built fresh on each read while nothing is chosen, so repeated reads return
                // different instances.
                return new GroupDropdownValue(firstFF?.kGroup ?? 0, firstFF?.FlatFileName ?? string.Empty);
            }
            return _flatFile;
        }
        set
        {
            // Compares references, so assigning an equal but different instance still rebuilds the
            // product types.
            if (!ReferenceEquals(_flatFile, value))
            {
                _flatFile = value;
                SetProductTypes();
            }
        }
    }

    private GroupDropdownValue _producttype;

    [ListViewColumn("Produkttyp", FillsFreeSpace = true, IsEditable = true)]
    public GroupDropdownValue Producttype
    {
        get
        {
            if (_producttype == null)
            {
                return new GroupDropdownValue(0, string.Empty);
            }
            return _producttype;
        }
        set
        {
            if (!ReferenceEquals(_producttype, value))
            {
                _producttype = value;
                // Clearing the selection with null resets NewGroupKey to 0.
                NewGroupKey = value?.kGroup ?? 0;
            }
        }
    }
        
    public int OldGroupKey { get; set; }

    public int NewGroupKey { get; set; }

    public void BeforeEdit(ListViewBeforeEditArgs args)
    {
        if (args.ColumnName == "Flat File")
        {
            args.EditMode = new RestrictedValuesEditMode(FlatFiles);
        }

        if (args.ColumnName == "Produkttyp")
        {
            if (Producttypes == null)
            {
                // Producttypes stays null until a flat file is set, so the edit mode is left
                // unchanged.
                return;
            }
            args.EditMode = new RestrictedValuesEditMode(Producttypes);
        }
    }

    public void BeforeRender(ListViewRenderArgs args)
    {
        //Disable Editmode for ProductTypes
        if (args.ColumnName == "Produkttyp")
        {
            args.IsEditable = FlatFile?.Displayname != string.Empty;
        }
    }

    private void SetProductTypes()
    {
        // Clears the old type so a type from the previous flat file is not kept.
        Producttype = null;

        // The query is lazy and reads FlatFile each time it is enumerated, not once here.
        Producttypes = AvailableGroups.Where(x => x.FlatFileName == FlatFile.Displayname)
            .Select(x => new GroupDropdownValue(x.kGroup, x.ProductTypeName));
    }
}

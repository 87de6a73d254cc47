/*
 * Pairs a group key with a display name. ToString returns the name, so controls that list these
 * objects show it.
 */
namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.AmazonProduktseitenMigration;

public class GroupDropdownValue
{
    public GroupDropdownValue(int kGroup, string displayname)
    {
        this.kGroup = kGroup;
        Displayname = displayname;
    }

    public string Displayname { get; }
    public int kGroup { get; }

    public override string ToString()
    {
        return Displayname;
    }
}

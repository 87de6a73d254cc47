/*
 * An account choice for filter lists that pairs a display name with an id. ToString returns the
 * name.
 */
namespace melveFen.Forms.Zahlungsabgleich.Models;

public class FilterKonto
{
	public FilterKonto(int instanceId, string name)
	{
		InstanceId = instanceId;
		Name = name;
	}

	public string Name { get; set; }
	public int InstanceId { get; set; }

	public override string ToString() => Name;
}

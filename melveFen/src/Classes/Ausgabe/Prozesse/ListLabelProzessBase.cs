/*
 * Abstract base that adds nothing to ProzessBase; its protected constructor lets only subclasses
 * create instances.
 */
namespace melveFen.Classes.Ausgabe.Prozesse
{
	public abstract class ListLabelProzessBase : ProzessBase
	{
		protected ListLabelProzessBase()
		{
		}
	}
}

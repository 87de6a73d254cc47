/*
 * Numbered output modes; the explicit values keep each member's number fixed even if members are
 * reordered.
 */
namespace melveFen.ControllerClasses
{
	public enum DruckVorgang
	{
		Druck = 0,
		Vorschau = 1,
		DruckPL = 2,
		DruckMIN = 3,
		PDF = 4,
		Fax = 5,
		MHTML = 6,
		TEXT = 7
	}
}

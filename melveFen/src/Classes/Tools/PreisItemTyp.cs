/*
 * Enum of two price item kinds: Betrag (0) and Prozent (1).
 */
namespace melveFen.Classes.Tools
{
	public enum PreisItemTyp
	{
		Betrag = 0,
		Prozent = 1
	}
}

/*
 * Holds the program's version as a parsed System.Version constant.
 */
namespace melveFen
{
	public class WawiVersion
	{
		public static readonly System.Version Version =
			new System.Version("1.5.4.6045");
	}
}

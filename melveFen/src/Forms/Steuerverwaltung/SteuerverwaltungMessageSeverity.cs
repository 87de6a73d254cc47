/*
 * Declares three severity values, implicitly numbered 0 to 2 from Error to Warning.
 */
using melveFen.Forms.Versand.Auslieferung.Controls;

namespace melveFen.Forms.Steuerverwaltung
{
	public enum SteuerverwaltungMessageSeverity
    {
        Error,
        Success,
		Warning
    }
}

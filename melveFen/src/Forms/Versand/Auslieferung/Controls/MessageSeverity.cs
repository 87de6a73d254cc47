/*
 * Declares four severity levels, implicitly numbered 0 to 3 from Informational to Error.
 */
using System.Windows.Forms;

namespace melveFen.Forms.Versand.Auslieferung.Controls
{
	public enum MessageSeverity
    {
		Informational,
		Success,
		Warning,
		Error
    }
}

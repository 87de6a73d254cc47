// Stand-in: the selector of a manual workflow event; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Workflows.Services;

public class CustomWorkflowEventSelector : Form
{
    public CustomWorkflowEventSelector(int objektId)
    {
        Text = nameof(CustomWorkflowEventSelector);
    }

    /// <summary>The event chosen; 0: none (cancelled).</summary>
    public int EventId { get; private set; }
}

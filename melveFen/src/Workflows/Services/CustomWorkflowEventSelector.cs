using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Domain.Contracts.Services.Workflow;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Workflows.Services;

/// <summary>
/// Lets the user pick one of the events that start workflows by hand (manual workflows) at a kind of workflow object.
/// </summary>
public class CustomWorkflowEventSelector : Form
{
    private readonly ListBox _lbEvents = new ListBox { Dock = DockStyle.Fill, DisplayMember = nameof(WorkflowEventDto.Name) };
    private readonly Button _btnOk = new Button { Text = "Ausführen", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
    private readonly Button _btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

    /// <summary>
    /// objektId is the kind of workflow object, whose manual events are offered.
    /// </summary>
    public CustomWorkflowEventSelector(int objektId)
    {
        Text = "Workflow ausführen";
        StartPosition = FormStartPosition.CenterParent;
        var pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
        pnlButtons.Controls.Add(_btnOk);
        pnlButtons.Controls.Add(_btnAbbrechen);
        Controls.Add(_lbEvents);
        Controls.Add(pnlButtons);
        AcceptButton = _btnOk;
        CancelButton = _btnAbbrechen;

        _lbEvents.DataSource = this.GetDependencyResolver().GetInstance<IWorkflowService>()
            .GetManuelleEvents((WorkflowTrigger)objektId).ToList();
        _lbEvents.DoubleClick += (sender, args) => _btnOk.PerformClick();
        _btnOk.Click += (sender, args) => EventId = (_lbEvents.SelectedItem as WorkflowEventDto)?.Id ?? 0;
    }

    /// <summary>The event chosen; 0: none (cancelled).</summary>
    public int EventId { get; private set; }
}

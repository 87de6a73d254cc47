/*
 * Builds in code a dialog with the mail queue's background processes above the workflow log, a
 * description on top and an OK button below. The form only passes the mail queue's process list
 * and a log repository to the child controls.
 */
using System.Drawing;
using System.Windows.Forms;
using melveFen.Classes.Ausgabe.Queues;
using melveFen.Forms.Background.Resources;
using melveFen.Workflows.Proxy.Log;
using melveFen.Forms.Einstellungen.GlobaleTexte.Resources;

namespace melveFen.Forms.Background
{
    /// <summary>
    /// The background process management: the processes of the background queues (the mails of the mail queue) with
    /// their state and errors, and below them the workflows' log.
    /// </summary>
    public class BackgroundQueueForm : Form
    {
        public BackgroundQueueForm()
        {
            Name = nameof(BackgroundQueueForm);
            Text = GlobaleTextBausteineResources.BackgroundQueueForm_InitializeLocalizations_Hintergrundprozesse_prüfen;
            ClientSize = new Size(800, 650);
            StartPosition = FormStartPosition.CenterParent;
            var lblBeschreibung = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(6), Text = GlobaleTextBausteineResources.BackgroundQueueForm_InitializeLocalizations_Hier_können_Sie_die_Hintergrundprozesse_für_Ausgabe__E_Mails_und_Workflows_prüfen_und_sich_Fehler_anzeigen_lassen_ };
            // The delegate reads MailQueue.Instance.Prozesse anew on each call, so the list
            // follows the queue's current processes.
            var ctrlMails = new BackgroundProcessQueueControl(() => MailQueue.Instance.Prozesse) { Name = "ctrlMails", Dock = DockStyle.Fill };
            var ctrlWorkflowLog = new WorkflowLogControl(new WorkflowLogProxyRepository()) { Name = "ctrlWorkflowLog", Dock = DockStyle.Fill };
            var grpWorkflows = new GroupBox { Name = "grpWorkflows", Dock = DockStyle.Fill, Text = HintergrundProzesseResources.WorkflowLogControl_InitializeLocalizations_Workflows, Controls = { ctrlWorkflowLog } };
            // Horizontal orientation stacks the panels, with the mails above and the workflow log
            // below.
            var teiler = new SplitContainer { Name = "teiler", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            teiler.Panel1.Controls.Add(ctrlMails);
            teiler.Panel2.Controls.Add(grpWorkflows);
            // DialogResult OK closes the form when it is shown as a dialog, and AcceptButton lets
            // Enter press it.
            var btnOk = new Button { Name = "btnOk", Text = GlobaleTextBausteineResources.BackgroundQueueForm_InitializeLocalizations_OK, DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            // Right-to-left flow puts the button at the right edge.
            var footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            footer.Controls.Add(btnOk);
            AcceptButton = btnOk;
            // The fill control is added first and the edge controls after it, so the footer and
            // the label are docked first and the split container takes the rest.
            Controls.Add(teiler);
            Controls.Add(footer);
            Controls.Add(lblBeschreibung);
        }
    }
}

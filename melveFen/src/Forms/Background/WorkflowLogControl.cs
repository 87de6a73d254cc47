/*
 * Shows logged workflow runs that match a date range, a workflow and an object id, with the
 * entries of the selected run below them. The filter view model is created only in Load, so
 * everything that reads _filter runs after Load. From then on, each filter control writes its
 * value into the matching filter property. Each PropertyChanged from the filter calls Laden, which
 * fetches the runs through the repository and rebuilds the upper list. DetailsAnzeigen then fills
 * the lower list from the Details of the selected run.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Background.Resources;
using melveFen.Workflows.Proxy;
using melveFen.Workflows.Proxy.Log;

namespace melveFen.Forms.Background
{
    /// <summary>
    /// The workflow log (tWorkflowLog): the runs of the workflows that the filter names, newest first, and the entries of
    /// the chosen run; the list is read again whenever the filter changes.
    /// </summary>
    public class WorkflowLogControl : UserControl
    {
        private readonly IWorkflowLogProxyRepository _repository;
        private readonly ListView listWorkflows;
        private readonly ListView listDetails;
        private readonly Label lblKeineEintraege;
        /// <summary>
        /// Null until Load runs. Laden and the filter-control handlers read it, so neither can run
        /// before Load.
        /// </summary>
        private IWorkflowLogFilterViewModel _filter;

        public WorkflowLogControl(IWorkflowLogProxyRepository repository)
        {
            _repository = repository;
            var dtpVon = new DateTimePicker { Name = "dtpVon", Format = DateTimePickerFormat.Short, Width = 110 };
            var dtpBis = new DateTimePicker { Name = "dtpBis", Format = DateTimePickerFormat.Short, Width = 110 };
            var cmbWorkflow = new ComboBox { Name = "cmbWorkflow", DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            var txtObjekt = new TextBox { Name = "txtObjekt", Width = 150 };
            var filter = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            filter.Controls.AddRange(new Control[] { dtpVon, dtpBis, cmbWorkflow, txtObjekt });
            listWorkflows = new ListView { Name = "listWorkflows", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            listWorkflows.Columns.Add(HintergrundProzesseResources.IWorkflowLogParentViewModel_Datum_Datum, 130);
            listWorkflows.Columns.Add(HintergrundProzesseResources.IWorkflowLogParentViewModel_Workflow_Workflow, 220);
            listWorkflows.Columns.Add(HintergrundProzesseResources.IWorkflowLogParentViewModel_ObjectId_Objekt, 200);
            // Each selection change rebuilds the entry list from the selected item's Tag.
            listWorkflows.SelectedIndexChanged += (sender, e) => DetailsAnzeigen();
            listDetails = new ListView { Name = "listDetails", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            listDetails.Columns.Add(HintergrundProzesseResources.IWorkflowLogDetailViewModel_Sort_Pos, 50);
            listDetails.Columns.Add(HintergrundProzesseResources.IWorkflowLogDetailViewModel_Datum_Datum, 130);
            listDetails.Columns.Add(HintergrundProzesseResources.IWorkflowLogDetailViewModel_Aktion_Aktion, 180);
            listDetails.Columns.Add(HintergrundProzesseResources.IWorkflowLogDetailViewModel_Level_Log_Level, 80);
            listDetails.Columns.Add(HintergrundProzesseResources.IWorkflowLogDetailViewModel_Message_Ausgabe, 300);
            lblKeineEintraege = new Label { Name = "lblKeineEintraege", Dock = DockStyle.Top, AutoSize = true, Visible = false, Text = HintergrundProzesseResources.WorkflowLogControl_InitializeLocalizations_Keine_Einträge_vorhanden_ };
            var teiler = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            teiler.Panel1.Controls.Add(listWorkflows);
            teiler.Panel1.Controls.Add(lblKeineEintraege);
            teiler.Panel2.Controls.Add(listDetails);
            teiler.Panel2.Controls.Add(new Label { Dock = DockStyle.Top, AutoSize = true, Text = HintergrundProzesseResources.WorkflowLogControl_InitializeLocalizations_Details });
            Controls.Add(teiler);
            Controls.Add(filter);
            Load += (sender, e) =>
            {
                _filter = new WorkflowLogFilterViewModel(_repository);
                // The starting values are copied into the controls before any handler is attached.
                // Setting them here, and setting the combo DataSource, therefore neither writes
                // back to the filter nor triggers a reload.
                dtpVon.Value = _filter.From;
                dtpBis.Value = _filter.To;
                cmbWorkflow.DataSource = _filter.PossibleWorkflows;
                dtpVon.ValueChanged += (s, a) => _filter.From = dtpVon.Value;
                dtpBis.ValueChanged += (s, a) => _filter.To = dtpBis.Value;
                // The cast assumes the combo items are WorkflowProxy objects. An empty selection
                // passes null.
                cmbWorkflow.SelectedIndexChanged += (s, a) => _filter.Workflow = (WorkflowProxy)cmbWorkflow.SelectedItem;
                txtObjekt.TextChanged += (s, a) => _filter.ObjectId = txtObjekt.Text;
                _filter.PropertyChanged += (s, a) => Laden();
                // This loads the runs once for the starting filter, because no property has
                // changed yet.
                Laden();
            };
        }

        /// <summary>Reads the runs that the filter names and shows them; the entries of none is chosen.</summary>
        private async void Laden()
        {
            BindingList<IWorkflowLogParentViewModel> laeufe = await _repository.FindAll(_filter);
            // The control may be disposed while the query is awaited. In that case the result is
            // dropped rather than written to disposed controls.
            if (IsDisposed)
            {
                return;
            }

            listWorkflows.BeginUpdate();
            listWorkflows.Items.Clear();
            foreach (IWorkflowLogParentViewModel lauf in laeufe)
            {
                // The run object is kept in Tag so DetailsAnzeigen can read its Details later. "g"
                // gives the culture's short date and short time.
                listWorkflows.Items.Add(new ListViewItem(new[] { lauf.Datum.ToString("g"), lauf.Workflow, lauf.ObjectId }) { Tag = lauf });
            }
            listWorkflows.EndUpdate();
            lblKeineEintraege.Visible = laeufe.Count == 0;
            // The rebuilt list has no selected item, so this empties the entry list.
            DetailsAnzeigen();
        }

        private void DetailsAnzeigen()
        {
            // With no selected item, or a run whose Details is null, the loop below runs over an
            // empty sequence and the entry list stays empty.
            var lauf = (IWorkflowLogParentViewModel)listWorkflows.SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.Tag;
            listDetails.BeginUpdate();
            listDetails.Items.Clear();
            foreach (IWorkflowLogDetailViewModel eintrag in lauf?.Details ?? Enumerable.Empty<IWorkflowLogDetailViewModel>())
            {
                listDetails.Items.Add(new ListViewItem(new[] { eintrag.Sort.ToString(), eintrag.Datum.ToString("G"), eintrag.Aktion, eintrag.Level.ToString(), eintrag.Message }));
            }
            listDetails.EndUpdate();
        }
    }
}

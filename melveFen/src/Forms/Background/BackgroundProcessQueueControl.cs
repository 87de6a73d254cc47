/*
 * Shows a live list of the background processes a delegate supplies, refreshed once a second by a
 * WinForms timer. Aktualisieren rebuilds the rows from the delegate's current result and keeps the
 * selection. Gewaehlt reads the selected process back from its row's Tag; the two buttons use it
 * to show the task's error or to cancel its token source. The timer starts in OnLoad after a first
 * refresh and is disposed with the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using lormeDor;
using melveFen.Classes.Background;
using melveFen.Forms.Einstellungen.GlobaleTexte.Resources;

namespace melveFen.Forms.Background
{
    /// <summary>
    /// The processes of one background queue: what each is, when it was made, what it does now or why it failed, and
    /// the state of its task; the chosen one's error is shown, a chosen one that has not started is cancelled. The list
    /// follows the processes every second.
    /// </summary>
    public class BackgroundProcessQueueControl : UserControl
    {
        /// <summary>
        /// Called on every refresh, so processes added to or removed from the source show up on the
        /// next tick.
        /// </summary>
        private readonly Func<IList<IBackgroundProcess>> _prozesse;
        private readonly ListView listProzesse;
        private readonly System.Windows.Forms.Timer timer;

        public BackgroundProcessQueueControl(Func<IList<IBackgroundProcess>> prozesse)
        {
            _prozesse = prozesse;
            // Single selection keeps Gewaehlt to at most one process, and HideSelection false
            // keeps the selection visible while a button has focus.
            listProzesse = new ListView { Name = "listProzesse", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            listProzesse.Columns.Add(GlobaleTextBausteineResources.BackgroundProcessQueueControl_InitializeLocalizations_Bezeichnung, 300);
            listProzesse.Columns.Add(GlobaleTextBausteineResources.BackgroundProcessQueueControl_InitializeLocalizations_Erzeugt, 130);
            listProzesse.Columns.Add(GlobaleTextBausteineResources.BackgroundProcessQueueControl_InitializeLocalizations_Status, 220);
            listProzesse.Columns.Add(GlobaleTextBausteineResources.BackgroundProcessQueueControl_InitializeLocalizations_StatusCode, 100);
            var btnFehlerAnzeigen = new Button { Name = "btnFehlerAnzeigen", Text = GlobaleTextBausteineResources.BackgroundProcessQueueControl_InitializeLocalizations_Fehler_anzeigen, AutoSize = true };
            btnFehlerAnzeigen.Click += (sender, e) => FehlerAnzeigen();
            var btnAbbrechen = new Button { Name = "btnAbbrechen", Text = GlobaleTextBausteineResources.BackgroundProcessQueueControl_InitializeLocalizations_Abbrechen, AutoSize = true };
            // Does nothing when no row is selected.
            btnAbbrechen.Click += (sender, e) => Gewaehlt?.CancellationTokenSource.Cancel();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { btnFehlerAnzeigen, btnAbbrechen });
            // The filling list is added before the bottom panel, so the panel is docked first and
            // the list takes the space that is left.
            Controls.Add(listProzesse);
            Controls.Add(buttons);
            // A WinForms timer ticks on the UI thread, so the handler can rebuild the list
            // directly.
            timer = new System.Windows.Forms.Timer { Interval = 1000 };
            timer.Tick += (sender, e) => Aktualisieren();
        }

        /// <summary>
        /// Reads the process back from the Tag set in Aktualisieren; null when no row is selected.
        /// </summary>
        private IBackgroundProcess Gewaehlt => listProzesse.SelectedItems.Cast<ListViewItem>().Select(item => (IBackgroundProcess)item.Tag).FirstOrDefault();

        /// <summary>Shows the processes as they are now; the chosen one stays chosen.</summary>
        public void Aktualisieren()
        {
            // Read before clearing, because Clear drops the selection.
            IBackgroundProcess gewaehlt = Gewaehlt;
            listProzesse.BeginUpdate();
            listProzesse.Items.Clear();
            foreach (IBackgroundProcess prozess in _prozesse())
            {
                // GetBaseException unwraps the task's aggregate exception to the innermost one.
                // For a faulted task, the status column shows that message instead of the progress
                // message.
                Exception fehler = prozess.Task?.Exception?.GetBaseException();
                var item = new ListViewItem(new[] { prozess.Description, prozess.Created.ToString("g"), fehler?.Message ?? prozess.ProgressMessage, prozess.Task?.Status.ToString() ?? string.Empty }) { Tag = prozess };
                listProzesse.Items.Add(item);
                // The selection is restored by reference, so it survives only if the delegate
                // returns the same process object again.
                item.Selected = prozess == gewaehlt;
            }
            listProzesse.EndUpdate();
        }

        private void FehlerAnzeigen()
        {
            // Nothing happens when no row is selected or its task has no exception.
            Exception fehler = Gewaehlt?.Task?.Exception?.GetBaseException();
            if (fehler != null)
            {
                cylatroErrorHandler.Show(fehler);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Aktualisieren();
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Lists the saved modifier sets of one calculation mode so the user can pick one or delete it, in
 * a fixed-size dialog built entirely in code. The list is filled from the database on
 * construction, again on each change of the search text, and after each delete. Picking works by
 * the load button or a double-click; both store the chosen name in ReturnDatensatzName and end
 * with OK. Cancel or Escape leaves the name null. Deleting removes every row of that name and
 * mode, since a set is stored as one row per modifier.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using prireTec;

namespace melveFen.Forms.Preiskalkulation
{
    /// <summary>
    /// <para>Beschreibung:</para>
    ///
    /// Zeigt die gespeicherten Sätze von Preismodifikatoren des Modus (tPreiskalkulation) mit ihrer letzten Änderung, zum
    /// Laden (<see cref="ReturnDatensatzName"/>) oder Löschen.
    /// </summary>
    public class PreiskalkulationLaden : Form
    {
        /// <summary>
        /// Its ToString() is the value matched against cPlattform, so only sets saved under the
        /// same mode appear and can be deleted.
        /// </summary>
        private readonly PreiskalkulationModus _modus;
        private readonly TextBox _tbSuche = new TextBox { Left = 12, Top = 12, Width = 456 };
        private readonly ListView _lvDatensaetze = new ListView { Left = 12, Top = 40, Width = 456, Height = 240, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };

        public PreiskalkulationLaden(PreiskalkulationModus preiskalkulationModus)
        {
            _modus = preiskalkulationModus;
            Text = PreiskalkulationResources.PreismodifikatorenLaden_Title;
            ClientSize = new System.Drawing.Size(480, 324);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            _lvDatensaetze.Columns.Add(PreiskalkulationResources.ModifikatorenLaden_ListViewHeader_Name, 300);
            _lvDatensaetze.Columns.Add(PreiskalkulationResources.ModifikatorenLaden_ListViewHeader_LetzteAenderung, 140);
            var btnLaden = new Button { Left = 212, Top = 290, Width = 80, Text = PreiskalkulationResources.PreismodifikatorenLaden_LadenButtonText };
            var btnLoeschen = new Button { Left = 300, Top = 290, Width = 80, Text = PreiskalkulationResources.PreismodifikatorenLaden_LoeschenButtonText };
            var btnAbbrechen = new Button { Left = 388, Top = 290, Width = 80, Text = PreiskalkulationResources.PreismodifikatorenLaden_AbbrechenButton, DialogResult = DialogResult.Cancel };
            btnLaden.Click += btnLaden_Click;
            btnLoeschen.Click += btnLoeschen_Click;
            // A double-click loads the same way as the load button, including the message when
            // nothing is selected.
            _lvDatensaetze.DoubleClick += btnLaden_Click;
            // Every keystroke reruns the query, so the list always matches the current search
            // text.
            _tbSuche.TextChanged += (sender, e) => FuelleListe();
            Controls.Add(_tbSuche);
            Controls.Add(_lvDatensaetze);
            Controls.Add(btnLaden);
            Controls.Add(btnLoeschen);
            Controls.Add(btnAbbrechen);
            CancelButton = btnAbbrechen;
            FuelleListe();
        }

        /// <summary>Der Name des gewählten Satzes, wenn der Dialog mit OK endet.</summary>
        public string ReturnDatensatzName { get; private set; }

        /// <summary>Die Sätze des Modus, deren Name den Suchtext enthält.</summary>
        private void FuelleListe()
        {
            // Grouping by cName folds the rows of one set into a single line, and MAX(dGeaendert)
            // shows its newest save time. An empty search yields the pattern "%%", which lists
            // every set of the mode.
            DataTable dtDatensaetze = DB.getDataRows("SELECT cName, MAX(dGeaendert) AS dGeaendert FROM tPreiskalkulation WHERE cPlattform = @cPlattform AND cName LIKE @cSuche GROUP BY cName ORDER BY cName",
                new pelriTix("@cPlattform", _modus.ToString()),
                new pelriTix("@cSuche", "%" + _tbSuche.Text.Trim() + "%"));
            // BeginUpdate and EndUpdate keep the list from redrawing once for each added row.
            _lvDatensaetze.BeginUpdate();
            _lvDatensaetze.Items.Clear();
            foreach (DataRow row in dtDatensaetze.Rows)
            {
                _lvDatensaetze.Items.Add(new ListViewItem(new[] { row["cName"].ToString(), row["dGeaendert"].ToString() }));
            }

            _lvDatensaetze.EndUpdate();
        }

        private void btnLaden_Click(object sender, EventArgs e)
        {
            if (_lvDatensaetze.SelectedItems.Count == 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(PreiskalkulationResources.PreismodifikatorenLaden_LadenObwohlKeinEintragAusgewaehltFehler, false);
                return;
            }

            // The first column holds the name; MultiSelect is off, so index 0 is the only
            // selection.
            ReturnDatensatzName = _lvDatensaetze.SelectedItems[0].Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            // Without a selection the handler returns silently, before the question is asked; only
            // an explicit Yes goes on to delete.
            if (_lvDatensaetze.SelectedItems.Count == 0
                || this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(PreiskalkulationResources.PreismodifikatorenLaden_EintragLoeschenHinweis, null, MessageBoxButton.YesNo, MessageBoxIcon.Question, false)
                    != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                return;
            }

            DB.executeCommandSQL("DELETE FROM tPreiskalkulation WHERE cName = @cName AND cPlattform = @cPlattform",
                new pelriTix("@cName", _lvDatensaetze.SelectedItems[0].Text),
                new pelriTix("@cPlattform", _modus.ToString()));
            // Refilling drops the deleted name from the list while keeping the current search text
            // applied.
            FuelleListe();
        }
    }
}

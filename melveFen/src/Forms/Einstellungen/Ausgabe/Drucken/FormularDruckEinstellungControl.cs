/*
 * Shows one form print setting as two printer rows, each a drop-down with a copy counter, and
 * writes each user change into the bound setting object. Display needs both the printer list and
 * the setting, and whichever is set second fills the controls through Anzeigen. Anzeigen selects
 * printers by matching the stored names against each printer's cValue. The _bLaden flag is raised
 * while the code fills or selects on its own, so only changes made while it is false reach the
 * setting through Uebernehmen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec.classes.Models.Ausgabe.Drucken;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Ausgabe.Drucken
{
    /// <summary>
    /// Edits one form print setting: the first and second printer, each with its number of copies. Each change goes
    /// straight into <see cref="DataSource" />.
    /// </summary>
    public class FormularDruckEinstellungControl : cylatroUserControl, IFormularDruckEinstellungControl
    {
        private readonly ComboBox cmbDrucker1 = new ComboBox { Name = "cmbDrucker1", DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly ComboBox cmbDrucker2 = new ComboBox { Name = "cmbDrucker2", DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        /// <summary>
        /// Copy counts range from 0, NumericUpDown's default minimum, to 99.
        /// </summary>
        private readonly NumericUpDown numKopien1 = new NumericUpDown { Name = "numKopien1", Maximum = 99, Width = 60 };
        private readonly NumericUpDown numKopien2 = new NumericUpDown { Name = "numKopien2", Maximum = 99, Width = 60 };
        private cylatroFormulardruckeinstellung _dataSource;
        private List<Drucker> _verfuegbareDrucker;
        /// <summary>
        /// True while the control changes its own items or selection; Uebernehmen checks it before
        /// writing.
        /// </summary>
        private bool _bLaden;

        public FormularDruckEinstellungControl()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, AutoSize = true };
            layout.Controls.Add(new Label { Text = "Drucker 1", AutoSize = true }, 0, 0);
            layout.Controls.Add(cmbDrucker1, 1, 0);
            layout.Controls.Add(new Label { Text = "Kopien", AutoSize = true }, 2, 0);
            layout.Controls.Add(numKopien1, 3, 0);
            layout.Controls.Add(new Label { Text = "Drucker 2", AutoSize = true }, 0, 1);
            layout.Controls.Add(cmbDrucker2, 1, 1);
            layout.Controls.Add(new Label { Text = "Kopien", AutoSize = true }, 2, 1);
            layout.Controls.Add(numKopien2, 3, 1);
            Controls.Add(layout);

            // Each handler routes its write through Uebernehmen, so nothing is written while
            // loading or while no setting is bound.
            cmbDrucker1.SelectedIndexChanged += (sender, e) => Uebernehmen(oEinstellung => oEinstellung.cDruckername1 = GewaehlterDrucker(cmbDrucker1));
            cmbDrucker2.SelectedIndexChanged += (sender, e) => Uebernehmen(oEinstellung => oEinstellung.cDruckername2 = GewaehlterDrucker(cmbDrucker2));
            numKopien1.ValueChanged += (sender, e) => Uebernehmen(oEinstellung => oEinstellung.nKopien1 = (int)numKopien1.Value);
            numKopien2.ValueChanged += (sender, e) => Uebernehmen(oEinstellung => oEinstellung.nKopien2 = (int)numKopien2.Value);
        }

        /// <summary>The printers the setting can name.</summary>
        public List<Drucker> VerfuegbareDrucker
        {
            get { return _verfuegbareDrucker; }
            set
            {
                _verfuegbareDrucker = value;
                _bLaden = true;
                foreach (ComboBox cmbDrucker in new[] { cmbDrucker1, cmbDrucker2 })
                {
                    cmbDrucker.Items.Clear();
                    // A null list leaves both drop-downs empty. Items hold display names (cName)
                    // in list order, so a drop-down index also indexes _verfuegbareDrucker.
                    cmbDrucker.Items.AddRange((value ?? new List<Drucker>()).Select(oDrucker => oDrucker.cName).Cast<object>().ToArray());
                }
                _bLaden = false;
                Anzeigen();
            }
        }

        public cylatroFormulardruckeinstellung DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Anzeigen();
            }
        }

        private void Anzeigen()
        {
            if (_dataSource == null || _verfuegbareDrucker == null)
            {
                return;
            }

            _bLaden = true;
            // FindIndex returns -1 when no printer's cValue matches the stored name, which clears
            // the selection instead of picking a printer.
            cmbDrucker1.SelectedIndex = _verfuegbareDrucker.FindIndex(oDrucker => oDrucker.cValue == _dataSource.cDruckername1);
            cmbDrucker2.SelectedIndex = _verfuegbareDrucker.FindIndex(oDrucker => oDrucker.cValue == _dataSource.cDruckername2);
            // Clamps the stored count into 0..Maximum before showing it, since NumericUpDown
            // throws outside its range; for example 150 shows 99 and -2 shows 0. The clamped value
            // is not written back because _bLaden is set.
            numKopien1.Value = System.Math.Min(numKopien1.Maximum, System.Math.Max(0, _dataSource.nKopien1));
            numKopien2.Value = System.Math.Min(numKopien2.Maximum, System.Math.Max(0, _dataSource.nKopien2));
            _bLaden = false;
        }

        private string GewaehlterDrucker(ComboBox cmbDrucker)
        {
            // An index of -1 yields Drucker.None's value. Any other index is looked up in the
            // printer list, whose order matches the items.
            return cmbDrucker.SelectedIndex < 0 ? Drucker.None.cValue : _verfuegbareDrucker[cmbDrucker.SelectedIndex].cValue;
        }

        private void Uebernehmen(System.Action<cylatroFormulardruckeinstellung> aendern)
        {
            if (!_bLaden && _dataSource != null)
            {
                aendern(_dataSource);
            }
        }
    }
}

/*
 * Loads storage places from the database into the form, lets the user edit one and writes it back
 * with a single UPDATE. Either constructor builds the shared layout through the private one and
 * then calls Laden, directly or through the list's selection event. Laden stores the chosen place
 * in oPlatz, which is the only state the form shares between its methods. Speichern reads oPlatz,
 * so it works only after a place has been loaded. It checks the name first, then updates the row
 * and copies name, comment and lock into the object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.WMS
{
    /// <summary>
    /// Bearbeitet Lagerplätze (tWarenLagerPlatz) der WMS: mit einem Lager (die Platzkonfiguration der WMS) seine Plätze zur
    /// Wahl, mit einem Platz (die Stellplatzübersicht) nur diesen. Geändert werden Name, Kommentar, Maße, Höchstgewicht,
    /// Reihenfolge beim Picken, Vorrang beim Einlagern und Sperre; Art und Stand des Platzes bleiben, wie sie sind.
    /// </summary>
    public class WarenLagerPlatzEdit : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The list shows each place by its cName. It is only filled and visible when the form is
        /// opened for a whole storage.
        /// </summary>
        private readonly ListBox lbPlaetze = new ListBox { Dock = DockStyle.Left, Width = 180, DisplayMember = "cName" };
        internal readonly TextBox tbName = new TextBox { Width = 220 };
        internal readonly TextBox tbKommentar = new TextBox { Width = 220 };
        /// <summary>
        /// These use two decimal places and accept values from -1,000,000 to 1,000,000.
        /// </summary>
        internal readonly NumericUpDown nudLaenge = Zahl(), nudBreite = Zahl(), nudHoehe = Zahl(), nudGewichtMax = Zahl();
        /// <summary>
        /// Sort order and priority are whole numbers, so these use zero decimal places, within the
        /// same range.
        /// </summary>
        internal readonly NumericUpDown nudSort = Zahl(0), nudPrio = Zahl(0);
        internal readonly CheckBox cbGesperrt = new CheckBox { Text = "Gesperrt", AutoSize = true };
        private readonly Button btnSpeichern = new Button { Text = "Speichern", AutoSize = true };
        private readonly Button btnSchliessen = new Button { Text = "Schließen", AutoSize = true, DialogResult = DialogResult.Cancel };
        /// <summary>
        /// The place that Speichern writes to. It is null while nothing is loaded, and the Save
        /// button is disabled in that case.
        /// </summary>
        private cylatroWarenlagerplatz oPlatz;

        private WarenLagerPlatzEdit()
        {
            Text = "Lagerplatz bearbeiten";
            ClientSize = new Size(560, 330);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnSchliessen;

            var pnlFelder = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(6), AutoScroll = true };
            Zeile(pnlFelder, "Name", tbName);
            Zeile(pnlFelder, "Kommentar", tbKommentar);
            Zeile(pnlFelder, "Länge", nudLaenge);
            Zeile(pnlFelder, "Breite", nudBreite);
            Zeile(pnlFelder, "Höhe", nudHoehe);
            Zeile(pnlFelder, "Höchstgewicht", nudGewichtMax);
            Zeile(pnlFelder, "Reihenfolge", nudSort);
            Zeile(pnlFelder, "Priorität", nudPrio);
            Zeile(pnlFelder, "", cbGesperrt);
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            pnlButtons.Controls.AddRange(new Control[] { btnSchliessen, btnSpeichern });
            // The fill panel is added first, so docking places the bottom buttons and the left
            // list before the fields take the space that remains.
            Controls.Add(pnlFelder);
            Controls.Add(lbPlaetze);
            Controls.Add(pnlButtons);

            btnSpeichern.Click += (sender, e) => Speichern();
            // Selecting an entry reloads every field from that place and replaces oPlatz. Any
            // unsaved edits to the previous place are dropped.
            lbPlaetze.SelectedIndexChanged += (sender, e) => Laden(lbPlaetze.SelectedItem as cylatroWarenlagerplatz);
        }

        /// <summary>Die Plätze des Lagers, der erste gewählt.</summary>
        public WarenLagerPlatzEdit(cylatroWarenlager oWarenlager)
            : this()
        {
            Text += " - " + oWarenlager.cName;
            foreach (cylatroWarenlagerplatz oWarenlagerplatz in cylatroWarenlagerplatzList.FindByWarenLager(oWarenlager.kWarenLager))
            {
                lbPlaetze.Items.Add(oWarenlagerplatz);
            }
            if (lbPlaetze.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which loads the first place
                // through Laden.
                lbPlaetze.SelectedIndex = 0;
            }
            else
            {
                // A storage without places leaves nothing loaded, and Save stays disabled.
                Laden(null);
            }
        }

        /// <summary>Nur der Platz mit dem Schlüssel.</summary>
        public WarenLagerPlatzEdit(int kWarenLagerPlatz)
            : this()
        {
            // Only one place can be edited here, so the list is hidden.
            lbPlaetze.Visible = false;
            var oWarenlagerplatz = new cylatroWarenlagerplatz(kWarenLagerPlatz);
            // A place whose key is not positive after loading counts as none, so the form opens
            // with Save disabled.
            Laden(oWarenlagerplatz.kWarenLagerPlatz > 0 ? oWarenlagerplatz : null);
        }

        /// <summary>Der Platz, der bearbeitet wird (null: keiner).</summary>
        internal cylatroWarenlagerplatz Platz => oPlatz;

        private void Laden(cylatroWarenlagerplatz oWarenlagerplatz)
        {
            oPlatz = oWarenlagerplatz;
            // Save is enabled only while a place is loaded. Speichern reads oPlatz without
            // checking it.
            btnSpeichern.Enabled = oPlatz != null;
            if (oPlatz == null)
            {
                return;
            }
            tbName.Text = oPlatz.cName;
            tbKommentar.Text = oPlatz.cKommentar;
            // Assigning to NumericUpDown.Value throws if the stored size lies outside ±1,000,000.
            nudLaenge.Value = (decimal)oPlatz.fLaenge;
            nudBreite.Value = (decimal)oPlatz.fBreite;
            nudHoehe.Value = (decimal)oPlatz.fHoehe;
            nudGewichtMax.Value = (decimal)oPlatz.fGewichtMax;
            nudSort.Value = oPlatz.nSort;
            nudPrio.Value = oPlatz.nPrio;
            cbGesperrt.Checked = oPlatz.Gesperrt;
        }

        /// <summary>
        /// Schreibt die Felder in den Platz; ein leerer Name und einer, den ein anderer Platz des Lagers schon trägt, werden
        /// nicht gespeichert (falsch, mit einem Hinweis).
        /// </summary>
        internal bool Speichern()
        {
            string cName = tbName.Text.Trim();
            // The name is trimmed first, so "  A1 " is checked and saved as "A1". The COUNT
            // excludes the place's own key, so keeping the current name passes. If another place
            // in the same storage is already called "A1", the scalar is "1" rather than "0" and
            // saving is refused.
            string cFehler = cName.Length == 0 ? "Der Lagerplatz braucht einen Namen."
                : DB.getScalar("SELECT COUNT(*) FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager AND cName = @cName AND kWarenLagerPlatz <> @kWarenLagerPlatz",
                    new pelriTix("@kWarenLager", oPlatz.kWarenLager), new pelriTix("@cName", cName), new pelriTix("@kWarenLagerPlatz", oPlatz.kWarenLagerPlatz)) != "0"
                    ? "Im Lager gibt es schon einen Lagerplatz " + cName + "."
                    : null;
            if (cFehler != null)
            {
                MessageBox.Show(this, cFehler, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Every editable column is written in one statement, and nGesperrt stores the checkbox
            // as 1 or 0.
            DB.executeCommandSQL("UPDATE tWarenLagerPlatz SET cName = @cName, cKommentar = @cKommentar, fLaenge = @fLaenge, fBreite = @fBreite, fHoehe = @fHoehe, " +
                "fGewichtMax = @fGewichtMax, nSort = @nSort, nPrio = @nPrio, nGesperrt = @nGesperrt WHERE kWarenLagerPlatz = @kWarenLagerPlatz",
                new pelriTix("@cName", cName), new pelriTix("@cKommentar", tbKommentar.Text), new pelriTix("@fLaenge", (double)nudLaenge.Value),
                new pelriTix("@fBreite", (double)nudBreite.Value), new pelriTix("@fHoehe", (double)nudHoehe.Value),
                new pelriTix("@fGewichtMax", (double)nudGewichtMax.Value), new pelriTix("@nSort", (int)nudSort.Value), new pelriTix("@nPrio", (int)nudPrio.Value),
                new pelriTix("@nGesperrt", cbGesperrt.Checked ? 1 : 0), new pelriTix("@kWarenLagerPlatz", oPlatz.kWarenLagerPlatz));
            // Only name, comment and lock are copied back to the object. Its sizes, weight, sort
            // order and priority keep the values they had when loaded.
            oPlatz.cName = cName;
            oPlatz.cKommentar = tbKommentar.Text;
            oPlatz.Gesperrt = cbGesperrt.Checked;
            return true;
        }

        /// <summary>
        /// The default of two decimals suits sizes and weights. Passing 0 gives the integer fields.
        /// </summary>
        private static NumericUpDown Zahl(int nNachkommastellen = 2)
        {
            return new NumericUpDown { Minimum = -1000000, Maximum = 1000000, DecimalPlaces = nNachkommastellen, Width = 120 };
        }

        private static void Zeile(TableLayoutPanel pnlFelder, string cText, Control oControl)
        {
            // RowCount serves as the index of the next free row, so each call places its label in
            // column 0 and its control in column 1 of a new row.
            pnlFelder.Controls.Add(new Label { Text = cText, AutoSize = true, Anchor = AnchorStyles.Left }, 0, pnlFelder.RowCount);
            pnlFelder.Controls.Add(oControl, 1, pnlFelder.RowCount);
            pnlFelder.RowCount++;
        }
    }
}

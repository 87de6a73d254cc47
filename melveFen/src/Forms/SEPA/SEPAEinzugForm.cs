/*
 * Lets the user confirm the settings of a SEPA direct debit export and pick the target file. The
 * constructor copies the collection date, the batch booking flag and the first-or-recurring flag
 * from the passed parameter object into the controls. Only a click on the export button that
 * passes the folder check writes the edited values back into that same object. The caller reads
 * the chosen path through Datei after the dialog returned OK, while a cancel leaves the parameter
 * object as it was.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using melveFen.Classes.SEPA;

namespace melveFen.Forms.SEPA;

#nullable enable

/// <summary>
/// Der Dialog des SEPA-Lastschrifteinzugs: Einzugsdatum, Sammelbuchung und Erst- oder Folgelastschrift
/// (<see cref="SEPAWorkerParameter" />) und die Datei, in die die Lastschriften (pain.008) geschrieben werden.
/// </summary>
internal class SEPAEinzugForm : Form
{
    /// <summary>
    /// Shared with the caller: the dialog edits this instance in place instead of returning new
    /// values.
    /// </summary>
    private readonly SEPAWorkerParameter _parameter;
    private readonly DateTimePicker dtpEinzugsdatum = new() { Format = DateTimePickerFormat.Short };
    private readonly CheckBox chkBatchbooking = new() { Text = "Sammelbuchung", AutoSize = true };
    private readonly CheckBox chkFolgelastschrift = new() { Text = "Folgelastschrift (sonst Erstlastschrift)", AutoSize = true };
    private readonly TextBox tbDatei = new() { Width = 300 };
    private readonly Button btnDatei = new() { Text = "...", Width = 30 };
    private readonly Button btnOk = new() { Text = "Exportieren", DialogResult = DialogResult.OK };
    private readonly Button btnAbbrechen = new() { Text = "Abbrechen", DialogResult = DialogResult.Cancel };

    public SEPAEinzugForm(SEPAWorkerParameter parameter, int anzahlGewaehlt)
    {
        _parameter = parameter;
        Text = "SEPA-Lastschrift";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = MaximizeBox = false;
        ClientSize = new Size(440, 210);
        AcceptButton = btnOk;
        CancelButton = btnAbbrechen;

        // Shows how many of the selected invoices are exportable, e.g. 3 von 5 when two of five
        // selected invoices are not in ExportierbareRechnungen.
        var lblAnzahl = new Label { AutoSize = true, Location = new Point(12, 12), Text = $"{parameter.ExportierbareRechnungen.Count} von {anzahlGewaehlt} Rechnungen können eingezogen werden." };
        var lblDatum = new Label { AutoSize = true, Location = new Point(12, 44), Text = "Einzugsdatum:" };
        dtpEinzugsdatum.Location = new Point(120, 40);
        dtpEinzugsdatum.Value = parameter.Einzugsdatum;
        chkBatchbooking.Location = new Point(120, 72);
        chkBatchbooking.Checked = parameter.IstBatchbooking;
        chkFolgelastschrift.Location = new Point(120, 98);
        chkFolgelastschrift.Checked = parameter.IstFolgelastschrift;
        var lblDatei = new Label { AutoSize = true, Location = new Point(12, 132), Text = "Datei:" };
        tbDatei.Location = new Point(70, 128);
        btnDatei.Location = new Point(376, 127);
        btnOk.Location = new Point(236, 170);
        btnAbbrechen.Location = new Point(336, 170);
        btnDatei.Click += (_, _) => DateiWaehlen();
        btnOk.Click += (_, _) => Uebernehmen();
        Controls.AddRange(new Control[] { lblAnzahl, lblDatum, dtpEinzugsdatum, chkBatchbooking, chkFolgelastschrift, lblDatei, tbDatei, btnDatei, btnOk, btnAbbrechen });
    }

    /// <summary>Die gewählte Datei.</summary>
    public string Datei => tbDatei.Text.Trim();

    private void DateiWaehlen()
    {
        // The suggested file name carries the date currently in the picker as eight digits, year,
        // month and day, so changing the date before opening the picker changes the proposal.
        using var dialog = new SaveFileDialog { Filter = "SEPA-XML (*.xml)|*.xml", FileName = $"Lastschrift_{dtpEinzugsdatum.Value:yyyyMMdd}.xml" };
        if (dialog.ShowDialog(this) == DialogResult.OK)
            tbDatei.Text = dialog.FileName;
    }

    /// <summary>Ohne Datei, oder in einem Ordner, den es nicht gibt, bleibt der Dialog offen.</summary>
    private void Uebernehmen()
    {
        // A relative entry is first resolved against the current directory, so a bare name like
        // export.xml is checked in that folder; a root path yields no directory name and counts as
        // missing.
        string? ordner = Datei.Length == 0 ? null : Path.GetDirectoryName(Path.GetFullPath(Datei));
        if (ordner == null || !Directory.Exists(ordner))
        {
            // The OK button's DialogResult has already been applied when Click runs, and resetting
            // it to None keeps the form open so the user can correct the path.
            DialogResult = DialogResult.None;
            tbDatei.Focus();
            return;
        }

        // Only the date part is kept, so any time of day the picker holds is dropped.
        _parameter.Einzugsdatum = dtpEinzugsdatum.Value.Date;
        _parameter.IstBatchbooking = chkBatchbooking.Checked;
        _parameter.IstFolgelastschrift = chkFolgelastschrift.Checked;
    }
}

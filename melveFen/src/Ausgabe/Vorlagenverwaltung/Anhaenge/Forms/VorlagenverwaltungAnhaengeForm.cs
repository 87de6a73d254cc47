/*
 * Builds a two-row dialog with a name text box and a file picker. Setting DataSource copies its
 * Name and Path into the fields, and a null source shows both fields empty. The edited values go
 * back into that same object only when the form closes with OK. Cancel or any other result leaves
 * the data source untouched, so the caller can read DataSource after the dialog whatever button
 * was pressed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Anhaenge.Forms
{
    /// <summary>
    /// Name und Datei einer gespeicherten Datei der Vorlagen. Die Eingaben gehen mit OK in die Datenquelle.
    /// </summary>
    internal sealed class VorlagenverwaltungAnhaengeForm : BaseForm, IViewFor<VorlagenverwaltungAnhaengeDataSource>
    {
        private readonly TextBox _tbName = new TextBox { Dock = DockStyle.Fill, Name = "tbName" };
        private readonly SelectFileControl _ctrlDatei = new SelectFileControl { Dock = DockStyle.Fill, Name = "ctrlDatei", CheckFileExists = true };
        private VorlagenverwaltungAnhaengeDataSource _dataSource;

        public VorlagenverwaltungAnhaengeForm()
        {
            Name = "VorlagenverwaltungAnhaengeForm";
            Text = "Datei";
            Width = 500;
            Height = 200;

            TableLayoutPanel tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            // The label column keeps the default ColumnStyle, while this column takes 100 percent
            // of the remaining width, so the text box and file picker stretch with the form.
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(new Label { Text = "Name", AutoSize = true }, 0, 0);
            tlpMain.Controls.Add(_tbName, 1, 0);
            tlpMain.Controls.Add(new Label { Text = "Datei", AutoSize = true }, 0, 1);
            tlpMain.Controls.Add(_ctrlDatei, 1, 1);

            cylatroDialogFooter ctrlFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
            ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
            // The panel is added before the footer, so the footer is docked first and takes the
            // bottom strip, and the filled panel gets only the space that is left.
            Controls.Add(tlpMain);
            Controls.Add(ctrlFooter);
            ctrlFooter.AssignToForm(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public VorlagenverwaltungAnhaengeDataSource DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // A null data source or a null Name both give an empty text box, so the field
                // never keeps text from an earlier source.
                _tbName.Text = value?.Name ?? string.Empty;
                _ctrlDatei.FileName = value?.Path ?? string.Empty;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Runs after the base handler and only for OK with a source set, so a cancelled dialog
            // never writes half-edited values.
            if (DialogResult == DialogResult.OK && _dataSource != null)
            {
                // Writes into the caller's own object rather than a copy, so the caller sees the
                // new name and file without taking a separate result.
                _dataSource.Name = _tbName.Text;
                _dataSource.Path = _ctrlDatei.FileName;
            }
        }
    }
}

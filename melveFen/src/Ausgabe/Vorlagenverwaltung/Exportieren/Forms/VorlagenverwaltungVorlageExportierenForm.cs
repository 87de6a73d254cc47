/*
 * Shows one drop-down of the template's projects, labelled by their output-way key, and preselects
 * the one whose value equals the data source's ListLabel. Closing with OK puts the chosen
 * project's ListLabel back into the data source. The form only changes that property. Writing it
 * into the template is left to the data source's SyncToDatabase, which this form does not call.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Vorlagen;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Exportieren.Forms
{
    /// <summary>
    /// Wählt das Projekt, mit dem eine Vorlage exportiert. Die Wahl geht mit OK in die Datenquelle.
    /// </summary>
    internal sealed class VorlagenverwaltungVorlageExportierenForm : BaseForm
    {
        /// <summary>
        /// DropDownList lets the user pick only one of the listed projects and type no free text.
        /// </summary>
        private readonly ComboBox _cmbProjekt = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cmbProjekt" };
        private VorlagenverwaltungVorlageExportieren _dataSource;

        public VorlagenverwaltungVorlageExportierenForm()
        {
            Name = "VorlagenverwaltungVorlageExportierenForm";
            Text = "Exportieren";
            Width = 400;
            Height = 150;

            TableLayoutPanel tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(new Label { Text = "Projekt", AutoSize = true }, 0, 0);
            tlpMain.Controls.Add(_cmbProjekt, 1, 0);
            // Shows the pair's Key, such as "Drucken" or "Mailen", instead of the KeyValuePair's
            // default text.
            _cmbProjekt.DisplayMember = "Key";

            cylatroDialogFooter ctrlFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
            ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
            Controls.Add(tlpMain);
            Controls.Add(ctrlFooter);
            ctrlFooter.AssignToForm(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public VorlagenverwaltungVorlageExportieren DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // A null value clears the list, while a non-null value binds a separate list copy
                // of the projects.
                _cmbProjekt.DataSource = value?.Projekte.ToList();
                if (value != null)
                {
                    // Matches with ==. If ListLabel equals none of the projects, FindIndex returns
                    // -1 and nothing is selected. Example: Exportieren and Drucken both null give
                    // ListLabel null, and null projects are filtered out, so the index is -1.
                    _cmbProjekt.SelectedIndex = value.Projekte.ToList().FindIndex(projekt => projekt.Value == value.ListLabel);
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // With no selection, SelectedItem is null and fails the pattern, so ListLabel keeps
            // its earlier value.
            if (DialogResult == DialogResult.OK && _dataSource != null && _cmbProjekt.SelectedItem is KeyValuePair<string, VorlageListLabel> projekt)
            {
                _dataSource.ListLabel = projekt.Value;
            }
        }
    }
}

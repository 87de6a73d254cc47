/*
 * Dialog that converts old List & Label templates. The user picks one CSV variable file and one or
 * more .lst templates. For each template, a process type is read from the file and added to a
 * second list at the same index, so the two lists form pairs by position. OK calls
 * cylatroListAndLabelMapper.startMapping once per pair. checkButton re-evaluates whether OK is
 * enabled after each file choice.
 */
using System;
using System.Linq;
using talteNor.cylatroForm;
using privaNix;
using System.IO;
using talteNor;

namespace melveFen.Forms.Einstellungen.ListAndLabelMapper
{
    /// <summary>
    /// Hauptfenster für den FileMapper
    /// </summary>
    public partial class ListAndLabelMapper : cylatroForm
    {
        public ListAndLabelMapper()
        {
            InitializeComponent();
            // Stays disabled until checkButton finds a variable file and at least one template.
            dfFooter.getButton(cylatroFooterType.Ok).Enabled = false;
        }

        /// <summary>
        /// Aktiviert den OK-Button, wenn alle nötigen Eingaben gemacht worden sind
        /// </summary>
        private void checkButton()
        {
            // Each path must also exist on disk at the moment of the check, so a file deleted
            // after being picked keeps OK disabled.
            dfFooter.getButton(cylatroFooterType.Ok).Enabled = lbVorlagen.Items.Count > 0 && tbVarFile.Text.Length > 0
                && lbVorlagen.Items.Cast<string>().All(File.Exists) && File.Exists(tbVarFile.Text);
        }

        private void btnOpenVarDatei_Click(object sender, EventArgs e)
        {
            ofdOpenFile.Filter = "CSV-Dateien (*.csv)|*.csv";
            ofdOpenFile.Multiselect = false;
            if (ofdOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbVarFile.Text = ofdOpenFile.FileName;
            }
            // Runs even when the dialog is cancelled, so the button state follows the current
            // files on disk.
            checkButton();
        }

        private void btnOpenLLDatei_Click(object sender, EventArgs e)
        {
            ofdOpenFile.Filter = "LST-Dateien (*.lst)|*.lst";
            ofdOpenFile.Multiselect = true;
            if (ofdOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var aFiles = ofdOpenFile.FileNames;
                // A path already in the list is skipped, so each template appears once and its
                // process type is added in the matching position.
                foreach (var cFileName in aFiles.Where(cFileName => !lbVorlagen.Items.Contains(cFileName)))
                {
                    lbVorlagen.Items.Add(cFileName);
                    lbVorgangsart.Items.Add(getVorgangsart(cFileName));
                }
            }
            checkButton();
        }

        private void dfFooter_ClickedOK(object sender, EventArgs e)
        {
            dfFooter.getButton(cylatroFooterType.Ok).Enabled = false;
            // Pairs the lists by index, so the mapping relies on both lists having the same order.
            for (var i = 0; i < lbVorgangsart.Items.Count; i++)
            {
                cylatroListAndLabelMapper.startMapping(tbVarFile.Text, lbVorlagen.Items[i].ToString(), lbVorgangsart.Items[i].ToString());
            }
            dfFooter.getButton(cylatroFooterType.Ok).Enabled = true;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Reads lines until the first one containing the marker text, then takes the characters
        /// from the line's fixed offset 23 up to, not including, its last hyphen.
        /// </summary>
        private static string getVorgangsart(string cDateiPfad)
        {
            var cOut = "";
            using (var reader = new StreamReader(cDateiPfad))
            {
                while (cOut.Length == 0 && !reader.EndOfStream)
                {
                    var cLine = reader.ReadLine();
                    if (cLine != null && cLine.Contains("Text=CYLATRO WaWi - Basis-"))
                    {
                        cOut = cLine.Substring(23, cLine.LastIndexOf("-", StringComparison.Ordinal) - 23);
                    }
                }
            }
            // Without a marker line, a placeholder asks the user to fill in the value by
            // double-clicking it; like a found value, it is upper-cased.
            if (cOut.Length == 0)
            {
                cOut = "Bitte manuell angeben";
            }
            return cOut.ToUpper();
        }

        private void lbVorgangsart_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Renaming only works with exactly one entry selected.
            if (lbVorgangsart.SelectedItems.Count != 1) return;
            var ibox = new cylatroInputbox("Vorlage-Name eingeben", "Vorlagen-Name ändern", lbVorgangsart.SelectedItems[0].ToString());
            if (ibox.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            // The template path is read at the same index before anything is removed, so it keeps
            // its partner.
            var s1 = lbVorlagen.Items[lbVorgangsart.SelectedIndex].ToString();
            var s2 = ibox.Input;
            // Both entries are removed and added again at the end, so a renamed pair moves to the
            // bottom of both lists and stays aligned.
            lbVorlagen.Items.RemoveAt(lbVorgangsart.SelectedIndex);
            lbVorgangsart.Items.RemoveAt(lbVorgangsart.SelectedIndex);
            lbVorlagen.Items.Add(s1);
            lbVorgangsart.Items.Add(s2);

        }

        private void dfFooter_ClickedCancel(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
    }
}

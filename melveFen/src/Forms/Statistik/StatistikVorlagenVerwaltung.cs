using prireTec;
using prireTec.classes.solsaTec;
using privaNix;
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Statistik
{
    /// <summary>
    /// Names, files and saves a statistics template that the statistics management built (with its filter values and
    /// chart settings): the template goes into the chosen folder of the own templates, or into a new folder under it.
    /// A template of the user with the same name in that folder is overwritten, so saving a loaded template again
    /// updates it.
    /// </summary>
    public class StatistikVorlagenVerwaltung : System.Windows.Forms.Form
    {
        private readonly cylatroStatistikvorlage oVorlage;
        private readonly TextBox tbName = new TextBox { Dock = DockStyle.Top };
        private readonly TreeView tvOrdner = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly TextBox tbNeuerOrdner = new TextBox { Dock = DockStyle.Bottom };
        private readonly cylatroDialogFooter cylatroDialogFooter1 = new cylatroDialogFooter { Dock = DockStyle.Bottom };

        public StatistikVorlagenVerwaltung(cylatroStatistikvorlage oVorlage)
        {
            this.oVorlage = oVorlage;
            this.Text = "Statistikvorlage speichern";
            this.ClientSize = new System.Drawing.Size(400, 420);
            this.tbName.Name = nameof(tbName);
            this.tvOrdner.Name = nameof(tvOrdner);
            this.tbNeuerOrdner.Name = nameof(tbNeuerOrdner);
            this.Controls.Add(this.tvOrdner);
            this.Controls.Add(new Label { Text = "Ordner", Dock = DockStyle.Top });
            this.Controls.Add(this.tbName);
            this.Controls.Add(new Label { Text = "Name", Dock = DockStyle.Top });
            this.Controls.Add(new Label { Text = "Neuer Ordner darunter (leer: keiner)", Dock = DockStyle.Bottom });
            this.Controls.Add(this.tbNeuerOrdner);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Abbrechen, "Abbrechen"));
            this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Speichern, "Speichern"));
            this.cylatroDialogFooter1.AssignToForm(this);
            this.cylatroDialogFooter1.getButton(cylatroFooterType.Speichern).Click += new EventHandler(this.btnSpeichern_Click);

            this.tbName.Text = oVorlage.cName;
            // The folders as the statistics management shows them: the standard folder (0) with the own folders below.
            var oOrdnerRoot = new cylatroStatistikvorlageordner { kStatistikVorlageOrdner = 0, cName = cylatroStatistikvorlageordnerList.VorlageOrdnerNamen[cylatroStatistikvorlageordnerList.VorlageOrdner.Standard] };
            TreeNode oNodeRoot = this.tvOrdner.Nodes.Add(oOrdnerRoot.cName);
            oNodeRoot.Tag = oOrdnerRoot;
            this.ladeOrdner(oNodeRoot);
            this.tvOrdner.ExpandAll();
        }

        private void ladeOrdner(TreeNode oNode)
        {
            foreach (cylatroStatistikvorlageordner oOrdner in cylatroStatistikvorlageordner.getChildren(((cylatroStatistikvorlageordner)oNode.Tag).kStatistikVorlageOrdner))
            {
                TreeNode oNodeChild = oNode.Nodes.Add(oOrdner.cName);
                oNodeChild.Tag = oOrdner;
                if (oOrdner.kStatistikVorlageOrdner == this.oVorlage.kStatistikVorlageOrdner)
                    this.tvOrdner.SelectedNode = oNodeChild;
                this.ladeOrdner(oNodeChild);
            }
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            string cName = this.tbName.Text.Trim();
            var oOrdner = this.tvOrdner.SelectedNode?.Tag as cylatroStatistikvorlageordner;
            string cNeuerOrdner = this.tbNeuerOrdner.Text.Trim();
            // Own templates lie in an own folder: without a name or with only the standard folder chosen nothing is saved.
            if (cName.Length == 0 || oOrdner == null || (oOrdner.kStatistikVorlageOrdner == 0 && cNeuerOrdner.Length == 0))
            {
                this.DialogResult = DialogResult.None;
                MessageBox.Show(this, "Bitte geben Sie einen Namen ein und wählen Sie einen eigenen Ordner.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (cNeuerOrdner.Length > 0)
            {
                oOrdner = new cylatroStatistikvorlageordner { kOberordner = oOrdner.kStatistikVorlageOrdner, cName = cNeuerOrdner };
                oOrdner.kStatistikVorlageOrdner = oOrdner.insertInDB();
            }
            this.oVorlage.cName = cName;
            this.oVorlage.kStatistikVorlageOrdner = oOrdner.kStatistikVorlageOrdner;
            if (this.oVorlage.kBenutzer == 0)
                this.oVorlage.kBenutzer = DB.kAngemeldeterBenutzer;
            Speichern(this.oVorlage);
        }

        /// <summary>
        /// Writes the template (over the user's template of the same name in the same folder, whose filter values and
        /// chart settings are replaced), then its filter values and chart settings under its key.
        /// </summary>
        internal static void Speichern(cylatroStatistikvorlage oVorlage)
        {
            string cVorhanden = DB.getScalar("SELECT kStatistikVorlage FROM tStatistikvorlage WHERE cName = @cName AND kStatistikVorlageOrdner = @kStatistikVorlageOrdner AND kBenutzer = @kBenutzer",
                new pelriTix("@cName", oVorlage.cName), new pelriTix("@kStatistikVorlageOrdner", oVorlage.kStatistikVorlageOrdner), new pelriTix("@kBenutzer", oVorlage.kBenutzer));
            if (!string.IsNullOrEmpty(cVorhanden))
            {
                oVorlage.kStatistikVorlage = Convert.ToInt32(cVorhanden);
                DB.executeCommandSQL("DELETE FROM tStatistikSteuerelement WHERE kStatistikVorlage = @kStatistikVorlage; DELETE FROM tStatistikvorlageCharteinstellung WHERE kStatistikVorlage = @kStatistikVorlage",
                    new pelriTix("@kStatistikVorlage", oVorlage.kStatistikVorlage));
                oVorlage.updateInDB();
            }
            else
            {
                oVorlage.kStatistikVorlage = oVorlage.insertInDB();
            }
            foreach (cylatroStatistiksteuerelement oSteuerelement in oVorlage.Steuerelemente)
            {
                oSteuerelement.kStatistikVorlage = oVorlage.kStatistikVorlage;
                oSteuerelement.insertInDB();
            }
            foreach (cylatroStatistikvorlagecharteinstellung oEinstellung in oVorlage.ChartEinstellungen)
            {
                oEinstellung.kStatistikVorlage = oVorlage.kStatistikVorlage;
                oEinstellung.insertInDB();
            }
        }
    }
}

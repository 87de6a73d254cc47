using System;
using System.Linq;
using System.Windows.Forms;
using prireTec.classes.solsaTec.Verkauf;
using talteNor.Actions;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonForms
{
    /// <summary>
    /// The choice of one of the Wawi orders an Amazon order was taken over into (a split order has several; the Amazon orders
    /// list opens the chosen one). In no file of the first commit; written from its caller: the orders with their number
    /// and date, OK hands the chosen one to <see cref="BestellungGewaehltAction" />.
    /// </summary>
    public class AmazonBestellungAuswaehlen : Form
    {
        private readonly ListBox _listBoxAuftraege = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly Button _buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        private readonly Button _buttonAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        public AmazonBestellungAuswaehlen()
        {
            Text = "Auftrag auswählen";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(360, 280);
            var panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            panelButtons.Controls.Add(_buttonOk);
            panelButtons.Controls.Add(_buttonAbbrechen);
            Controls.Add(_listBoxAuftraege);
            Controls.Add(panelButtons);
            AcceptButton = _buttonOk;
            CancelButton = _buttonAbbrechen;
            _listBoxAuftraege.Format += (sender, args) =>
            {
                if (args.ListItem is cylatroAuftrag auftrag)
                    args.Value = auftrag.cAuftragsNr + " (" + auftrag.dErstellt.ToShortDateString() + ")";
            };
            _listBoxAuftraege.SelectedIndexChanged += (sender, args) => _buttonOk.Enabled = _listBoxAuftraege.SelectedItem != null;
            _listBoxAuftraege.DoubleClick += (sender, args) =>
            {
                if (_listBoxAuftraege.SelectedItem != null)
                    Waehlen(DialogResult.OK);
            };
            FormClosing += (sender, args) =>
            {
                if (DialogResult == DialogResult.OK && _listBoxAuftraege.SelectedItem is cylatroAuftrag auftrag)
                    BestellungGewaehltAction.Fire(auftrag);
            };
        }

        /// <summary>Runs with the chosen order when the choice is confirmed.</summary>
        public ElementAction<cylatroAuftrag> BestellungGewaehltAction { get; } = new ElementAction<cylatroAuftrag>();

        /// <summary>The orders to choose from; the first is chosen.</summary>
        public void SetSourceList(cylatroAuftrag[] auftraege)
        {
            _listBoxAuftraege.DataSource = auftraege ?? Array.Empty<cylatroAuftrag>();
            _buttonOk.Enabled = auftraege?.Any() == true;
        }

        private void Waehlen(DialogResult ergebnis)
        {
            DialogResult = ergebnis;
            Close();
        }
    }
}

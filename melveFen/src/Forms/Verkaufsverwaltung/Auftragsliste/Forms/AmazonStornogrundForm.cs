/*
 * Shows a dialog that asks for the reason an order is being cancelled. The constructor builds the
 * controls, binds the combo box to the cancel-reason enum and hooks the footer's OK and Cancel
 * events. After the dialog closes, the caller reads CancelReason and FürAlleÜbernehmen.
 */
using System;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms
{
    public partial class AmazonStornogrundForm : talteNor.cylatroForm.cylatroForm
    {
        public AmazonStornogrundForm(bool mehrereAufträge)
        {
            InitializeComponent();
            // Binder creation and event wiring run only outside design mode.
            if (!this.DesignMode)
            {
                this.initComponents();
                // The apply-to-all checkbox appears only when several orders are selected.
                this.cbFuerAlle.Visible = mehrereAufträge;
                this.jDFmain.ClickedOK += this.cmdOK_Click;
                this.jDFmain.ClickedCancel += this.cmdAbort_Click;
            }
        }

        public cylatroPf_amazon_bestellung_stornoBase.CancelReason CancelReason => this.cbStornogrund.Value;
        public bool FürAlleÜbernehmen => this.cbFuerAlle.Checked;

        private void cmdAbort_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void cmdOK_Click(object sender, EventArgs e)
        {
            // OK closes the dialog only when the bound value, cast to int, is zero or more;
            // otherwise a message box appears and the dialog stays open.
            if ((int)cbStornogrund.Value >= 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            cylatroMessageBox.Show("Bitte wählen Sie einen passenden Stornogrund aus.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        void initComponents()
        {
            cbStornogrund = new ComboBoxEnumBinder<cylatroPf_amazon_bestellung_stornoBase.CancelReason>(this.cbStornogrundWerte);
            // A reason is preselected, so OK works without any choice by the user.
            cbStornogrund.Value = cylatroPf_amazon_bestellung_stornoBase.CancelReason.GriffenVorratsbeschraenkungAuf;
        }
    }
}

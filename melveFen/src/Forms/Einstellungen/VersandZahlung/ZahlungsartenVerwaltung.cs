/*
 * Lists payment methods by name, narrowed by the status filter chosen in the combo box, and lets
 * the user open one in an editor, create one or deactivate the selected ones. LadeZahlungsarten
 * rereads the table on each call and applies the selected filter in memory. Opening the form,
 * changing the filter, a saved edit and a deactivation each trigger that reload. OnFormClosing
 * vetoes closing until an active payment method is marked as standard.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Forms.Einstellungen.VersandZahlung.Filter;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Einstellungen.VersandZahlung
{
    /// <summary>
    /// The payment methods (tZahlungsart), filtered by their status: a new one or the chosen one opens in
    /// <see cref="ZahlungsartBearbeiten"/>, the chosen ones are deactivated. It closes only while an active payment method
    /// is marked as standard.
    /// </summary>
    public class ZahlungsartenVerwaltung : talteNor.cylatroForm.cylatroForm
    {
        private readonly IMessageWindowService _messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();
        private readonly privaNix.cylatroDialogHeader pnlHeader = new privaNix.cylatroDialogHeader { Dock = DockStyle.Top, Height = 60 };
        private readonly FlowLayoutPanel pnlOptionen = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
        private readonly ComboBox cbStatus = new ComboBox { Name = "cbStatus", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ListView lvZahlungsarten = new ListView { Name = "lvZahlungsarten", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        /// <summary>
        /// It has no DialogResult; its click calls Close, which still passes through the standard
        /// check in OnFormClosing.
        /// </summary>
        private readonly Button btnSchliessen = new Button { Name = "btnSchliessen", Text = "OK" };
        private readonly Button btnDeaktivieren = new Button { Name = "btnDeaktivieren", Text = ZahlungsartenResources.ZahlungsartenVerwaltung_Button_Deaktivieren };
        private readonly Button btnAnlegen = new Button { Name = "btnAnlegen", Text = ZahlungsartenResources.ZahlungsartenVerwaltung_Button_Anlegen };

        public ZahlungsartenVerwaltung()
        {
            Text = ZahlungsartenResources.ZahlungsartenVerwaltung_FormTitle;
            Width = 640;
            Height = 480;
            pnlHeader.Text = ZahlungsartenResources.ZahlungsartenVerwaltung_HeaderTitle;
            pnlHeader.Description = ZahlungsartenResources.ZahlungsartenVerwaltung_HeaderDescription;
            pnlHeader.HelpText = ZahlungsartenResources.ZahlungsartenVerwaltung_Header_Hotlink_Title;
            pnlHeader.HelpUrl = ZahlungsartenResources.ZahlungsartenVerwaltung_Header_Hotlink_URL;
            // Each entry pairs a label with a predicate on the payment method's nAktiv;
            // LadeZahlungsarten applies whichever is selected.
            cbStatus.Items.AddRange(new object[]
            {
                new ZahlungsartenFilter(ZahlungsartenResources.ZahlungsartenVerwaltung_Status_Filter_Alle, oZahlungsart => true),
                new ZahlungsartenFilter(ZahlungsartenResources.ZahlungsartenVerwaltung_Status_Filter_Aktiv, oZahlungsart => oZahlungsart.nAktiv),
                new ZahlungsartenFilter(ZahlungsartenResources.ZahlungsartenVerwaltung_Status_Filter_Inaktiv, oZahlungsart => !oZahlungsart.nAktiv),
            });
            // The active filter is selected before the handler is attached, so this line does not
            // trigger a load. The single first load runs at the end of the constructor.
            cbStatus.SelectedIndex = 1;
            cbStatus.SelectedIndexChanged += (sender, e) => LadeZahlungsarten();
            pnlOptionen.Controls.Add(new Label { Text = ZahlungsartenResources.ZahlungsartenVerwaltung_Filter_Status, AutoSize = true });
            pnlOptionen.Controls.Add(cbStatus);
            lvZahlungsarten.Columns.Add(ZahlungsartenResources.ZahlungsartDetailsPanel_label_Name, 400);
            lvZahlungsarten.DoubleClick += (sender, e) => Bearbeiten();
            // Anlegen passes null, which opens the editor for a new payment method.
            btnAnlegen.Click += (sender, e) => Bearbeiten(null);
            btnDeaktivieren.Click += (sender, e) => Deaktivieren();
            btnSchliessen.Click += (sender, e) => Close();
            pnlButtons.Controls.AddRange(new Control[] { btnSchliessen, btnDeaktivieren, btnAnlegen });
            Controls.Add(lvZahlungsarten);
            Controls.Add(pnlOptionen);
            Controls.Add(pnlButtons);
            // The header is added last, so it docks first and sits above the options strip. The
            // list was added first and fills what remains.
            Controls.Add(pnlHeader);
            LadeZahlungsarten();
        }

        private void LadeZahlungsarten()
        {
            var lZahlungsarten = new ixdaZaList();
            // All rows are read sorted by name and filtered afterwards in memory, so switching the
            // filter always rereads the table.
            lZahlungsarten.fillListFromDB("SELECT * FROM tZahlungsart ORDER BY cName", true);
            // The constructor sets an index, so SelectedItem is a filter here.
            Func<ixdaZa, bool> fFilter = ((ZahlungsartenFilter)cbStatus.SelectedItem).Filter;
            lvZahlungsarten.Items.Clear();
            foreach (ixdaZa oZahlungsart in lZahlungsarten.Where(fFilter))
            {
                lvZahlungsarten.Items.Add(new ListViewItem(oZahlungsart.cName) { Tag = oZahlungsart });
            }
        }

        private void Bearbeiten()
        {
            // With nothing selected a double-click does nothing; with several selected only the
            // first one opens.
            if (lvZahlungsarten.SelectedItems.Count > 0)
            {
                Bearbeiten((ixdaZa)lvZahlungsarten.SelectedItems[0].Tag);
            }
        }

        /// <summary>Opens the payment method, or a new one for none.</summary>
        private void Bearbeiten(ixdaZa oZahlungsart)
        {
            using (var oForm = new ZahlungsartBearbeiten(oZahlungsart))
            {
                if (oForm.ShowDialog(this) == DialogResult.OK)
                {
                    // Only a saved edit reloads the list.
                    LadeZahlungsarten();
                }
            }
        }

        private void Deaktivieren()
        {
            // Each selected method is updated on its own, without a confirmation. With none
            // selected the loop is empty and only the reload runs.
            foreach (ixdaZa oZahlungsart in lvZahlungsarten.SelectedItems.Cast<ListViewItem>().Select(oItem => (ixdaZa)oItem.Tag))
            {
                DB.executeCommandSQL("UPDATE tZahlungsart SET nActive = 0 WHERE kZahlungsart = @kZahlungsart", new pelriTix("@kZahlungsart", oZahlungsart.kZahlungsart));
            }
            // Under the active filter, deactivated methods drop out of the list on this reload.
            LadeZahlungsarten();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Every way of closing, the button or the window's close box, is refused while no
            // method marked as standard is active. Deactivating the standard method therefore
            // blocks closing until another active one is made standard.
            if (!ixdaZaList.FindByIstStandard(true).Any(oZahlungsart => oZahlungsart.nAktiv))
            {
                _messageWindowService.ShowMessage(ZahlungsartenResources.ZahlungsartenVerwaltung_OnFormClosing_Error_KeineAktiveStandardzahlungsart_Messagebox_Text,
                    ZahlungsartenResources.ZahlungsartenVerwaltung_OnFormClosing_Error_KeineAktiveStandardzahlungsart_Messagebox_Caption);
                // Cancel is set before base.OnFormClosing raises FormClosing, so handlers of that
                // event see the veto.
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}

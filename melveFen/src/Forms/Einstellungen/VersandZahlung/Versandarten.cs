/*
 * Lists the active shipping methods by name, each list item carrying its cylatroVersandart record
 * in Tag, and lets the user open a new or a chosen one in VersandartenEdit, copy the chosen ones
 * with their per-language names, or set them inactive after a confirmation. Every action that can
 * change the data reloads the list through LadeVersandarten, which rereads tVersandArt and
 * replaces all items. Neu and Bearbeiten reload only when the editor closes with OK. Run shows the
 * form modally and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Einstellungen.VersandZahlung
{
    /// <summary>
    /// The shipping methods (the active rows of tVersandArt): a new one or the chosen one opens in
    /// <see cref="VersandartenEdit"/>; the chosen ones are copied or removed (set inactive).
    /// </summary>
    public class Versandarten : talteNor.cylatroForm.cylatroForm
    {
        private readonly IMessageWindowService _messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();
        private readonly privaNix.cylatroDialogHeader pnlHeader = new privaNix.cylatroDialogHeader { Dock = DockStyle.Top, Height = 60 };
        private readonly ListView lvVersandarten = new ListView { Name = "lvVersandarten", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        /// <summary>
        /// DialogResult OK makes this button close the modal form by itself, with no click handler.
        /// </summary>
        private readonly Button btnSchliessen = new Button { Name = "btnSchliessen", Text = "Schließen", DialogResult = DialogResult.OK };
        private readonly Button btnLoeschen = new Button { Name = "btnLoeschen", Text = "Löschen" };
        private readonly Button btnDuplizieren = new Button { Name = "btnDuplizieren", Text = "Duplizieren" };
        private readonly Button btnBearbeiten = new Button { Name = "btnBearbeiten", Text = "Bearbeiten" };
        private readonly Button btnNeu = new Button { Name = "btnNeu", Text = "Anlegen" };

        public Versandarten()
        {
            Text = Resourcen.VersandArten.Versandarten_VersandartenEdit_NameError_Title;
            Width = 640;
            Height = 480;
            pnlHeader.Text = Resourcen.VersandArten.Versandarten_VersandartenEdit_NameError_Title;
            pnlHeader.Description = Resourcen.VersandArten.Versandarten_InitializeLocalizations_Hier_können_Sie_Ihre_eigenen_Versandarten_bearbeiten_und_automatisch_erstellte_Versandarten_aus_Ihrem_Onlineshop_oder_Ihrem_Marktplatz_mit_Ihren_eigenen_Versandarten_verknüpfen_;
            pnlHeader.HelpText = Resourcen.VersandArten.Versandarten_InitializeLocalizations_Dokumentation;
            pnlHeader.HelpUrl = Resourcen.VersandArten.Versandarten_InitializeLocalizations_http___cylatro_url_de_zpjou;
            lvVersandarten.Columns.Add(VersandklassenResources.VersandartenEdit_ShowHideControls_Name, 400);
            lvVersandarten.DoubleClick += (sender, e) => Bearbeiten();
            btnNeu.Click += (sender, e) => Neu();
            btnBearbeiten.Click += (sender, e) => Bearbeiten();
            btnDuplizieren.Click += (sender, e) => Duplizieren();
            btnLoeschen.Click += (sender, e) => Loeschen();
            // With right-to-left flow the first control added sits at the right edge, so Schließen
            // is rightmost and Anlegen leftmost.
            pnlButtons.Controls.AddRange(new Control[] { btnSchliessen, btnLoeschen, btnDuplizieren, btnBearbeiten, btnNeu });
            // WinForms docks the last added control first, so the Fill list, added before the
            // bottom buttons and the top header, gets only the space those two leave.
            Controls.Add(lvVersandarten);
            Controls.Add(pnlButtons);
            Controls.Add(pnlHeader);
            // Enter presses Schließen, which closes the form.
            AcceptButton = btnSchliessen;
            LadeVersandarten();
        }

        public static void Run()
        {
            using (var oForm = new Versandarten())
            {
                oForm.ShowDialog();
            }
        }

        /// <summary>
        /// Each read builds a new list from the Tag of every selected item, in selection order; an
        /// empty selection gives an empty list.
        /// </summary>
        private IList<cylatroVersandart> Markierte => lvVersandarten.SelectedItems.Cast<ListViewItem>().Select(oItem => (cylatroVersandart)oItem.Tag).ToList();

        private void LadeVersandarten()
        {
            var lVersandarten = new cylatroVersandartList();
            // Only rows with cAktiv 'Y' are read, so methods set inactive by Loeschen drop out of
            // the list.
            lVersandarten.fillListFromDB("SELECT * FROM tVersandArt WHERE cAktiv = 'Y' ORDER BY cName", true);
            // Clearing first makes a reload replace the items instead of appending them.
            lvVersandarten.Items.Clear();
            foreach (cylatroVersandart oVersandart in lVersandarten)
            {
                lvVersandarten.Items.Add(new ListViewItem(oVersandart.cName) { Tag = oVersandart });
            }
        }

        private void Neu()
        {
            using (var oEdit = new VersandartenEdit())
            {
                // Cancel leaves the list as it was; only OK reloads it.
                if (oEdit.ShowDialog(this) == DialogResult.OK)
                {
                    LadeVersandarten();
                }
            }
        }

        /// <summary>Opens the first chosen method; with none chosen nothing opens.</summary>
        private void Bearbeiten()
        {
            cylatroVersandart oVersandart = Markierte.FirstOrDefault();
            if (oVersandart == null)
            {
                return;
            }
            // Only the key is passed, so the editor reads the stored row itself instead of using
            // the listed record.
            using (var oEdit = new VersandartenEdit(oVersandart.kVersandArt))
            {
                if (oEdit.ShowDialog(this) == DialogResult.OK)
                {
                    LadeVersandarten();
                }
            }
        }

        /// <summary>
        /// Writes a copy of each chosen method under its name with the copy's suffix, with its names per language.
        /// </summary>
        private void Duplizieren()
        {
            // With nothing chosen a message is shown and nothing is written or reloaded.
            if (Markierte.Count == 0)
            {
                _messageWindowService.ShowMessage(VersandklassenResources.Versandarten_btnDuplizieren_Click_1_Sie_haben_keine_Versandart_markiert_);
                return;
            }
            // Each copy is written at once; the list reloads once, after all copies.
            foreach (cylatroVersandart oQuelle in Markierte)
            {
                VersandArtDuplizieren(oQuelle);
            }
            LadeVersandarten();
        }

        private static void VersandArtDuplizieren(cylatroVersandart oQuelle)
        {
            var oKopie = new cylatroVersandart();
            oKopie.fillFromCylatroObject(oQuelle);
            // The source's key is unset before insertInDB so the copy is written as a row of its
            // own; the language rows below read the copy's key after this insert.
            oKopie.unset("kVersandArt");
            // For example, a method named Paket is copied as Paket followed by the copy suffix
            // text.
            oKopie.cName = oQuelle.cName + VersandklassenResources.Versandarten_VersandArtDuplizieren___Kopie_;
            oKopie.insertInDB();

            var lSprachen = new cylatroVersandartspracheList();
            // The language rows are read by the source's key; each is then pointed at the copy,
            // given the same suffix and inserted as a new row, so the copy gets one name per
            // language of the source.
            lSprachen.fillListFromDBForVersandart(oQuelle.kVersandArt);
            foreach (cylatroVersandartsprache oSprache in lSprachen)
            {
                oSprache.kVersandart = oKopie.kVersandArt;
                oSprache.cName = oSprache.cName + VersandklassenResources.Versandarten_VersandArtDuplizieren___Kopie_;
                oSprache.insertInDB();
            }
        }

        /// <summary>
        /// After the user confirms, sets each chosen method inactive (cAktiv 'N'), as orders and deliveries keep its key;
        /// a method that could not be set inactive is named.
        /// </summary>
        private void Loeschen()
        {
            if (Markierte.Count == 0)
            {
                _messageWindowService.ShowMessage(VersandklassenResources.Versandarten_deleteVersandartenFromListView_Sie_haben_keine_Versandart_markiert_);
                return;
            }
            // Any answer but Yes cancels, and nothing is changed.
            if (_messageWindowService.ShowMessage(VersandklassenResources.Versandarten_deleteVersandartenFromListView_Möchten_Sie_die_markierten_Versandarten_wirklich_löschen_,
                    Text, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question)
                != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                return;
            }
            foreach (cylatroVersandart oVersandart in Markierte)
            {
                // The row is only marked inactive, not deleted. A result of 0 means no row was
                // changed; the method is named in a message and the loop goes on with the next
                // one.
                if (DB.executeCommandSQL("UPDATE tVersandArt SET cAktiv = 'N' WHERE kVersandArt = @kVersandArt", new pelriTix("@kVersandArt", oVersandart.kVersandArt)) == 0)
                {
                    _messageWindowService.ShowMessage(VersandklassenResources.Versandarten_deleteVersandarten_Versandart_konnte_nicht_gelöscht_werden_ + ": " + oVersandart.cName);
                }
            }
            // The reload hides the methods just set to 'N'.
            LadeVersandarten();
        }
    }
}

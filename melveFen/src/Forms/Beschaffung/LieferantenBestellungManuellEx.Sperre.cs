/*
 * Edits a manual supplier order on a form: it locks controls when the order may not be changed,
 * keeps the move and delete commands in step with the position list's selection, and filters that
 * list by a search text. Searching works on the order's PositionenAlt collection, and the move
 * buttons stay off while a filter is shown. Changing the supplier reloads its address into the
 * text boxes and then recalculates totals and extra positions. Cancelling selected positions cuts
 * their quantity to the delivered amount, saves each position together with its stored
 * confirmation data, and can mark the articles as not orderable. Closing the form releases the
 * edit lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Beschaffungsverwaltung.Entity;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using talteNor.cylatroForm;

namespace melveFen.Forms.Beschaffung
{
    public partial class LieferantenBestellungManuellEx : cylatroForm, ILocalizable
    {
        /// <summary>
        /// Stay enabled when the order is locked: the text boxes, and the containers (the form itself, panels and group boxes; as
        /// the repeat in .SperreAusnahmen.cs lists them), since a disabled container disables the controls left editable in it, and a disabled
        /// form cannot be shown as a dialog.
        /// </summary>
        private static readonly Type[] _excludedLockTypes = [typeof(cylatroTextBox), typeof(Panel), typeof(GroupBox), typeof(Form)];

        /// <summary>
        /// Recurses into the children before checking the control itself, so an excluded container
        /// such as a Panel stays enabled while its non-excluded children are still locked.
        /// </summary>
        private void LockControls(Control control)
        {
            foreach (Control c in control.Controls)
            {
                LockControls(c);
            }

            // A control is left editable if its name is listed or its type is one of the excluded
            // types or derives from one.
            if (_excludedLockControls.Contains(control.Name) || _excludedLockTypes.Any(a => a.IsAssignableFrom(control.GetType())))
            {
                return;
            }

            // Text boxes of a type that is not excluded are made read-only instead of disabled,
            // and every other control is disabled.
            switch (control)
            {
                case TextBox:
                    ((TextBox)control).ReadOnly = true;
                    break;

                default:
                    control.Enabled = false;
                    break;
            }
        }

        private void lvBestellPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With 5 items and only index 4 selected, Up is enabled (4 > 0) and Down is disabled
            // (4 is not less than 4).
            switch (lvBestellPos.SelectedIndices.Count)
            {
                // Returns early, so the shared enabling of Delete below is skipped when nothing is
                // selected.
                case 0:
                    tsiDelete.Enabled = tsiDown.Enabled = tsiUp.Enabled = btnUp.Enabled = btnDown.Enabled = btnDelete.Enabled = false;
                    return;
                case 1:
                    tsiUp.Enabled = btnUp.Enabled = lvBestellPos.SelectedIndices[0] > 0;
                    tsiDown.Enabled = btnDown.Enabled = lvBestellPos.SelectedIndices[0] < (lvBestellPos.Items.Count - 1);
                    tsiDelete.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolStripMenuItem_Eintrag_Loeschen;
                    break;
                // Moving is offered for a single row only, and with two or more rows selected the
                // delete entry switches to its plural text.
                default:
                    tsiUp.Enabled = tsiDown.Enabled = btnUp.Enabled = btnDown.Enabled = false;
                    tsiDelete.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolStripMenuItem_Eintraege_Loeschen;
                    break;
            }

            // Reached for one or more selected rows.
            tsiDelete.Enabled = btnDelete.Enabled = true;
        }

        /// <summary>
        /// Sets the tax rate only for positions that have no supplier article (kLiefArtikel &lt;=
        /// 0); other positions keep their fUST.
        /// </summary>
        private void ProcessMehrwertSteuerSpecialCases(cylatroLieferantenbestellungpos oLieferantenbestellungpos)
        {
            if (oLieferantenbestellungpos.Lieferantenartikel.kLiefArtikel <= 0)
            {
                // If the supplier's nVSTFrei is 0, the rate comes from the article's tax class. If
                // it is not 0, the rate becomes 0. With nVSTFrei 0 and no article key (kArtikel <=
                // 0), fUST stays unchanged.
                if (oSelectedLieferant.nVSTFrei == 0)
                {
                    if (oLieferantenbestellungpos.Artikel.kArtikel > 0)
                    {
                        var key = new SteuerklasseKey(oLieferantenbestellungpos.Artikel.kSteuerklasse);
                        // A rate lookup that returns null gives 0, and the decimal is stored as a
                        // double.
                        decimal steuersatz = _steuerermittlung.Value.GetSteuersatzOnly(key) ?? 0;
                        oLieferantenbestellungpos.fUST = Convert.ToDouble(steuersatz);
                    }
                }
                else
                {
                    oLieferantenbestellungpos.fUST = 0;
                }
            }
        }

        private void tsmiOpenArtikel_Click(object sender, EventArgs e)
        {
            Beschaffungsverwaltung.Beschaffungsverwaltung.OpenArtikelAusPositionen(lvBestellPos);
        }

        /// <summary>
        /// A supplier without a default warehouse (nStandardLager &lt;= 0) leaves the current
        /// warehouse selection as it is.
        /// </summary>
        private void CbWarenlagerVorbelegen(cylatroLieferant oLieferant)
        {
            if (oLieferant.nStandardLager <= 0)
            {
                return;
            }

            foreach (cylatroComboBoxFilterItem oItem in cbWarenLager.Items)
            {
                // A value that cannot be parsed yields 0, which never matches here because
                // nStandardLager is positive at this point.
                int.TryParse(oItem.Value, out int nStandardLagerNeu);
                if (nStandardLagerNeu != oLieferant.nStandardLager)
                {
                    continue;
                }

                cbWarenLager.SelectedItem = oItem;
                oWarenLagerSelected = (cylatroWarenlager)oItem.ValueObject;
                // The first matching item wins, and the selected warehouse field is kept in step
                // with the combo box.
                break;
            }
        }

        private void tsmiCancel_Click(object sender, EventArgs e)
        {
            // The answer is read once, before the loop, and is applied to every selected position.
            bool ausloggen = this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Markierte_Artikel_Fuer_Bestellvorschlaege_Deaktivieren,
                null,
                MessageBoxButton.YesNo,
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question,
                false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes;

            // Loads the order's stored positions keyed by kBestellungPos, so each list row can
            // pick up its confirmation data; duplicate keys would make ToDictionary throw.
            Dictionary<int, BestellPositionenEntity> delPos = new BestellPositionRepository()
                .FindAllByBestellung(oLieferantenBestellung.kLieferantenBestellung)
                .ToDictionary(position => position.kBestellungPos, position => position);

            foreach (var oLieferantenbestellungpos in lvBestellPos.SelectedCYLATROObjects.Cast<cylatroLieferantenbestellungpos>())
            {
                // Setting the quantity to the delivered amount leaves no open remainder on the
                // position.
                oLieferantenbestellungpos.fMenge = oLieferantenbestellungpos.Geliefert;

                // A position with no stored row leaves delProtokoll null, so null confirmation
                // values are passed.
                delPos.TryGetValue(oLieferantenbestellungpos.kLieferantenBestellungPos, out var delProtokoll);
                StoredProceduresWrapper.SpLieferantenBestellungPosBearbeitenMitBestaetigung(
                    oLieferantenbestellungpos,
                    delProtokoll?.fBestaetigteMenge,
                    delProtokoll?.dBestaetigtesLieferdatum,
                    delProtokoll?.fBestaetigterPreis,
                    delProtokoll?.nPositionBestaetigt);

                // The article is updated only if the user answered Yes and the position refers to
                // an article.
                if (!ausloggen || oLieferantenbestellungpos.kArtikel <= 0)
                {
                    continue;
                }

                jallaZa oArtikelAktiv = new(oLieferantenbestellungpos.kArtikel)
                {
                    IstBestellbar = false
                };
                oArtikelAktiv.Save();
            }

            // The list, the totals and the display are refreshed once, after all selected
            // positions have been saved.
            lvBestellPos.refreshData(true);
            refreshTotal();
            lvBestellPos.Refresh();
        }

        /// <summary>
        /// Acts only on Enter. An empty or whitespace-only search restores the full list and
        /// re-enables the move buttons.
        /// </summary>
        private void tbArtNrSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            var searchText = tbArtNrSearch.Text.Trim();
            if (string.IsNullOrWhiteSpace(searchText))
            {
                lvBestellPos.setDataObjectList(oLieferantenBestellung.PositionenAlt, false);
                btnUp.Enabled = true;
                btnDown.Enabled = true;
                return;
            }

            // Case-insensitive substring match on article number, article name or supplier article
            // number; for example, "ab" matches "XAB-1".
            var filteredPositions = oLieferantenBestellung.PositionenAlt.Where(p =>
                (p.Artikel.cArtNr.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0) ||
                (p.Artikel.cName.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0) ||
                (p.cLieferantenArtNr.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0));

            lvBestellPos.setDataObjectList(filteredPositions, false);
            // While a filter is shown, the visible rows are only a subset of the positions, so
            // moving is switched off.
            btnUp.Enabled = false;
            btnDown.Enabled = false;
        }

        /// <summary>
        /// Returns every descendant, with the nested controls listed before the direct children of
        /// each level.
        /// </summary>
        private List<Control> GetAllControls(Control control)
        {
            // All controls from the current scope
            var directControls = control.Controls.Cast<Control>();

            // Recursively collect all nested controls
            return directControls
                .SelectMany(ctrl => GetAllControls(ctrl))
                .Concat(directControls)
                .ToList();
        }

        private void ResetArtNrSearch()
        {
            btnUp.Enabled = true;
            btnDown.Enabled = true;
            // Restores the box's initial value instead of an empty string.
            tbArtNrSearch.Text = tbArtNrSearch.initialValue;
        }

        /// <summary>
        /// Shows the full position list again and then resets the search box and the move buttons.
        /// </summary>
        private void tbArtNrSearch_ClearClicked(object sender, EventArgs e)
        {
            lvBestellPos.setDataObjectList(oLieferantenBestellung.PositionenAlt, false);
            ResetArtNrSearch();
        }

        private void cbLieferant_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a positive key loads a supplier; a selection of 0 or less leaves the order and
            // the fields untouched.
            if (cbLieferant.SelectedPKInteger > 0)
            {
                // The supplier is loaded afresh from its key, and its address fields are copied
                // into the form.
                oLieferantenBestellung.Lieferant = new cylatroLieferant(cbLieferant.SelectedPKInteger);
                tbFirma.Text = oLieferantenBestellung.Lieferant.cFirma;
                tbAZusatz.Text = oLieferantenBestellung.Lieferant.cAdresszusatz;
                tbStrasse.Text = oLieferantenBestellung.Lieferant.cStrasse;
                tbPLZ.Text = oLieferantenBestellung.Lieferant.cPLZ;
                tbOrt.Text = oLieferantenBestellung.Lieferant.cOrt;
                cmbLand.SelectedValue = oLieferantenBestellung.Lieferant.cLandISO;
                // The direct-dial number is used when it is set, and the central number otherwise.
                tbTel.Text = string.IsNullOrEmpty(oLieferantenBestellung.Lieferant.cTelDurchwahl) ? oLieferantenBestellung.Lieferant.cTelZentralle : oLieferantenBestellung.Lieferant.cTelDurchwahl;
                tbFax.Text = oLieferantenBestellung.Lieferant.cFax;
                tbBundesland.Text = oLieferantenBestellung.Lieferant.cBundesland;
                tbEmail.Text = oLieferantenBestellung.Lieferant.cEMail;
                tbLiefKdNr.Text = oLieferantenBestellung.Lieferant.cLiefNr;

                // Totals are recalculated first, then the extra positions, then the mail recipient
                // list is refilled for the new supplier.
                oLieferantenBestellung.calculateTotals();
                CalculateExtraPositions();
                InitializeMailAnComboBox();
            }
        }

        private void LieferantenBestellungManuellEx_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The edit lock that opening set is released for the logged-in user on every close.
            cylatroLieferantenbestellunglock.DeleteLieferantenBestellungsLock(oLieferantenBestellung.kLieferantenBestellung, BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer,
                cylatroLieferantenbestellunglockBase.SperreDruch.LieferantenBestellung);
        }
    }
}

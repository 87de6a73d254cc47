/*
 * Builds the price-base and modifier part of the price calculation dialog, with behaviour that
 * depends on whether PreiskalkSettings.PreiskalkMode is Normal or Amazon. InitPreis fills the
 * price-base combo boxes, the operator choices in cbEdit and the modifier settings. The
 * SelectedIndexChanged handlers then keep the customer-group, account and marketplace fields of
 * PreiskalkSettings in step with what the user picks. Cells of the ten-row modifier list are
 * edited in place through tbEdit and cbEdit, with the cursor held in nListViewItem and nSubItem,
 * and the rows are re-sorted by their first column after each edit. Every change clears the
 * lvVorschau preview and disables footer Button_2, and the save button copies the current
 * selections into a PreiskalkulationSpeichern dialog.
 */
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform;
using privaNix;
using prireTec;
using talteNor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Preiskalkulation;

/// <summary>
/// <para>Beschreibung:</para>
/// 
/// Diese Klasse stellt die grafische Oberfläche für eine Preiskalkulation zur Verfügung.
/// </summary>
public partial class PreiskalkulationGUI : privaNix.cylatroDialog, ILocalizable
{
    #region Preiskalkulation

    /// <summary>
    /// Initialisiert die Amazon-Preisgrundlage-Dropdownbox
    /// </summary>
    /// <param name="berechnungsGrundlageCombobBox">Der zu befüllende berechnungsGrundlageCombobox</param>
    private void InitPreisKalkAmazonPreisAlt(cylatroComboBoxAmazon berechnungsGrundlageCombobBox)
    {
        // Clearing first lets repeated calls rebuild the list without duplicates. The order of the
        // adds below fixes each entry's index, and InitPreis relies on that when it selects index
        // 3.
        berechnungsGrundlageCombobBox.Items.Clear();
        // Every entry in this list is tagged Herkunft "Wawi", so when one of them is the selected
        // base, the "Amazon" check in btnSaveModifiers_Click is false and the customer group is
        // saved from Kundengruppe.
        var item = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragStdBruttoWawiVk,
            0)
        { Value = Wawi0PreisMode, Herkunft = "Wawi" };
        berechnungsGrundlageCombobBox.Items.Add(item);

        item = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragStdNettoWawiVk, 1)
        { Value = Wawi1PreisMode, Herkunft = "Wawi" };
        berechnungsGrundlageCombobBox.Items.Add(item);

        item = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoWawiAmazonVk,
            2)
        { Value = WawiAmazon0PreisMode, Herkunft = "Wawi" };
        berechnungsGrundlageCombobBox.Items.Add(item);

        // This is the fourth entry added (index 3: Wawi0, Wawi1, WawiAmazon0, Amazon0), which the
        // Amazon branch of InitPreis selects by default.
        item = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoAmazonVk, 2)
        { Value = Amazon0PreisMode, Herkunft = "Wawi" };
        berechnungsGrundlageCombobBox.Items.Add(item);

        item = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoEbayVk, 3)
        { Value = Ebay0PreisMode, Herkunft = "Wawi" };
        berechnungsGrundlageCombobBox.Items.Add(item);

        item = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoUVP, 4)
        { Value = UVP0PreisMode, Herkunft = "Wawi" };
        berechnungsGrundlageCombobBox.Items.Add(item);

        // The remaining six entries all pass 5 as their number and use literal Value strings
        // instead of the mode fields used above.
        item = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragNettoDurchschnittlicherEk, 5)
        { Value = "EK_1", Herkunft = "Wawi" };
        berechnungsGrundlageCombobBox.Items.Add(item);

        var item6 = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoDurchschnittlicherEk, 5)
        {
            Value = "EK_0",
            Herkunft = "Wawi"
        };
        berechnungsGrundlageCombobBox.Items.Add(item6);

        var item7 = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragNettoGünstigsterEkAllerLieferanten, 5)
        {
            Value = "EK_Lief_1",
            Herkunft = "Wawi"
        };
        berechnungsGrundlageCombobBox.Items.Add(item7);

        var item8 = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoGünstigsterEkAllerLieferanten, 5)
        {
            Value = "EK_Lief_0",
            Herkunft = "Wawi"
        };
        berechnungsGrundlageCombobBox.Items.Add(item8);

        var item9 = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragNettoDurchschnittlicherEkAllerLieferanten, 5)
        {
            Value = "EK_Lief_Durch_1",
            Herkunft = "Wawi"
        };
        berechnungsGrundlageCombobBox.Items.Add(item9);

        var item10 = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoDurchschnittlicherEkAllerLieferanten, 5)
        {
            Value = "EK_Lief_Durch_0",
            Herkunft = "Wawi"
        };
        berechnungsGrundlageCombobBox.Items.Add(item10);
    }

    /// <summary>
    /// Initialisiert die Preisauswahl-Comboboxen und die Modifikatoren.
    /// </summary>
    private void InitPreis()
    {
        // The first switch fills the target-price box cbPreisNeu, and the second switch below
        // fills the base-price box cbPreisAlt.
        switch (PreiskalkSettings.PreiskalkMode)
        {
            // Preiskalkulationsmodus für Normal-Preiskalkulation
            case PreiskalkulationModus.Normal:
                InitPreisKalkPreisNeu(cbPreisNeu);
                InitPreisKalkVarKombi(cbVarkombi);
                break;
            // Preiskalkulationsmodus für Amazon-Preiskalkulation
            case PreiskalkulationModus.Amazon:
                // In Amazon mode the target price is fixed to one Amazon entry, and the
                // variation/combination group is disabled because only the Normal branch fills
                // cbVarkombi.
                cbPreisNeu.Items.Clear();
                gbVarKombiVater.Enabled = false;
                var item = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageComboboxBruttoAmazonVk)
                {
                    Value = Amazon0PreisMode,
                    Herkunft = "Amazon"
                };
                cbPreisNeu.Items.Add(item);
                break;
        }
        // In Amazon mode the box holds exactly the one entry added above, so index 0 selects it.
        cbPreisNeu.SelectedIndex = 0;
        switch (PreiskalkSettings.PreiskalkMode)
        {
            // Preiskalkulationsmodus für Normal-Preiskalkulation
            case PreiskalkulationModus.Normal:
                InitPreisKalkPreisAlt(cbPreisAlt);
                cbPreisAlt.SelectedIndex = 0;
                break;
            // Preiskalkulationsmodus für Amazon-Preiskalkulation
            case PreiskalkulationModus.Amazon:
                // Without bAmazonFremdeAngebote the full base list from
                // InitPreisKalkAmazonPreisAlt is offered; with it, only one Amazon price entry is
                // added.
                if (!bAmazonFremdeAngebote)
                {
                    InitPreisKalkAmazonPreisAlt(cbPreisAlt);
                    // Index 3 is the Amazon0PreisMode entry, the fourth item added by
                    // InitPreisKalkAmazonPreisAlt.
                    cbPreisAlt.SelectedIndex = 3;
                }
                else
                {
                    // This entry carries the same Value as the default in the other branch, but it
                    // is the only choice added here.
                    var item = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageComboboxBruttoAmazonVk, 2)
                    {
                        Value = Amazon0PreisMode,
                        Herkunft = "Wawi" // Wawi da dieser wert aus der Datenbank kommt und aus diesem grund aus der Wawi kommt.
                    };
                    cbPreisAlt.Items.Add(item);
                    cbPreisAlt.SelectedIndex = 0;
                }
                break;
        }
        // These seven operator strings are the choices of the drop-down editor that
        // lvModifikatoren_MouseDoubleClick opens for column 1 of the modifier list.
        cbEdit.Items.Add("+");
        cbEdit.Items.Add("-");
        cbEdit.Items.Add("X");
        cbEdit.Items.Add("/");
        cbEdit.Items.Add("+%");
        cbEdit.Items.Add("-%");
        cbEdit.Items.Add("=");

        // The list view is handed to the settings only after all combo boxes are filled and
        // selected.
        PreiskalkSettings.InitModifikatoren(lvModifikatoren);
    }

    /// <summary>
    /// Steuerung der Listview im Preismodifikator-Tab. Diese Func. setzt die aktiven Zeilen und Spalten durch Pfeiltasten.
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void tbEdit_KeyDown(object sender, KeyEventArgs e)
    {
        // hoch
        if (e.KeyCode == Keys.Up)
        {
            // Row 0 is the top, so Up does nothing there. The current edit is ended before the
            // cell in the row above is opened in the same column.
            if (nListViewItem != 0)
            {
                lvModifikatoren.EndEditing(true);
                var lvi = lvModifikatoren.Items[nListViewItem - 1];
                nListViewItem--;
                lvModifikatoren.StartEditing(tbEdit, lvi, nSubItem);
            }
        }
        // runter
        else if (e.KeyCode == Keys.Down)
        {
            // 9 is the last row index of the ten rows that btnResetModifiers_Click creates, so
            // Down stops at the bottom row.
            if (nListViewItem != 9)
            {
                lvModifikatoren.EndEditing(true);
                var lvi = lvModifikatoren.Items[nListViewItem + 1];
                nListViewItem++;
                lvModifikatoren.StartEditing(tbEdit, lvi, nSubItem);
            }
        }
        // links
        else if (e.KeyCode == Keys.Left)
        {
            // Left leaves the cell only when the caret is already at the start, so inside the text
            // the key still moves the caret. It jumps straight to column 0, skipping the operator
            // column 1, which is edited with cbEdit instead.
            if (nSubItem != 0 && tbEdit.SelectionStart == 0)
            {
                lvModifikatoren.EndEditing(true);
                var lvi = lvModifikatoren.Items[nListViewItem];
                nSubItem = 0;
                lvModifikatoren.StartEditing(tbEdit, lvi, nSubItem);
            }
        }
        // rechts
        else if (e.KeyCode == Keys.Right)
        {
            // Right leaves the cell only when the caret is at the end of the text, and it jumps to
            // column 2 (the value column), skipping column 1.
            if (tbEdit.SelectionStart == tbEdit.Text.Length && nSubItem != 2)
            {
                lvModifikatoren.EndEditing(true);
                var lvi = lvModifikatoren.Items[nListViewItem];
                nSubItem = 2;
                lvModifikatoren.StartEditing(tbEdit, lvi, nSubItem);
            }
        }
    }

    #region Events

    private void lvModifikatoren_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
    {
        // nachkommastellen abschneiden

        for (var i = 0; i < lvModifikatoren.Items.Count; i++)
        {
            // double.TryParse uses the current culture, so the decimal separator accepted depends
            // on the user's settings. A row whose text does not parse keeps its text unchanged.
            if (double.TryParse(lvModifikatoren.Items[i].Text, out var wert))
            {
                // Math.Floor rounds toward negative infinity, for example "12.7" becomes "12" and
                // "-3.5" becomes "-4". Convert.ToInt32 throws OverflowException for values outside
                // the int range.
                lvModifikatoren.Items[i].Text = Convert.ToInt32(Math.Floor(wert)).ToString();
            }
        }

        // i runs 0 to 8, comparing row i with row i+1 across ten rows. The first descending pair
        // triggers a full sort and ends the loop, because SortiereListViewItems orders all rows at
        // once.
        for (var i = 0; i < 9; i++)
        {
            try
            {
                // A row that fails int.Parse, or a missing row i+1, throws into the empty catch,
                // so that pair is simply not compared.
                var von = int.Parse(lvModifikatoren.Items[i].Text);
                var bis = int.Parse(lvModifikatoren.Items[i + 1].Text);
                if (von > bis)
                {
                    SortiereListViewItems();
                    break;
                }
            }
            catch (Exception)
            {
            }
        }
        // Changing any modifier invalidates the preview, so it is cleared and the Button_2 (save) footer
        // button is disabled until a new calculation runs.
        lvVorschau.Items.Clear();
        cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;
        // The settings are rebuilt from the now floored and sorted rows.
        PreiskalkSettings.InitModifikatoren(lvModifikatoren);
    }

    /// <summary>
    /// Sortiert die ListViewItems in der listview lvModifikatoren
    /// </summary>
    private void SortiereListViewItems()
    {
        // BeginUpdate suspends repainting while rows are moved, and EndUpdate below resumes it.
        lvModifikatoren.BeginUpdate();
        var ok = false;
        // Passes repeat until one pass moves no row, which is a bubble sort on the integer value
        // of each row's first column.
        while (!ok)
        {
            ok = true;
            for (var i = 0; i < 9; i++)
            {
                try
                {
                    var von = int.Parse(lvModifikatoren.Items[i].Text);
                    var bis = int.Parse(lvModifikatoren.Items[i + 1].Text);
                    if (von > bis)
                    {
                        // The larger row moves one place down. For example, 0, 10, 50, 20 becomes
                        // 0, 10, 20, 50 after one swap, and a further pass confirms the order.
                        // Rows that do not parse are never moved.
                        var lvi = lvModifikatoren.Items[i];
                        lvModifikatoren.Items.Remove(lvi);
                        lvModifikatoren.Items.Insert(i + 1, lvi);

                        ok = false;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        lvModifikatoren.EndUpdate();
        lvModifikatoren.Refresh();
    }

    /// <summary>
    /// Ändert die Kundengruppe des Alt-Preises.
    /// Alle Listenpreise werden in alle anderen Kundengruppen gemappt
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cbPreisAltKundengruppe_SelectedIndexChanged(object sender, EventArgs e)
    {
        // All three old-price targets are reset first, so each branch below sets only the fields
        // that apply to its kind of entry and leaves the others null.
        cbMarktplatzAlt.Items.Clear();
        PreiskalkSettings.cPreisAltAmazonAccount = null;
        PreiskalkSettings.cPreisAltAmazonMarktplatz = null;
        PreiskalkSettings.cPreisAltKundengruppe = null;
        lvVorschau.Items.Clear();
        cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;

        if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Normal)
        {
            // The as-cast yields null when nothing is selected or the item has another type, and
            // in that case no field is set.
            var werteCombo = cbPreisAltKundengruppe.SelectedItem as cylatroComboBoxItemAmazon;

            if (werteCombo != null)
            {
                // A Wawi customer group has no marketplace, so the marketplace box gets a disabled
                // placeholder and the label gets the trigger text.
                if (werteCombo.Herkunft == "Wawi")
                {
                    PreiskalkSettings.cPreisAltKundengruppe = werteCombo.Kundengruppe;
                    lblPreisAltMarktplatz.Text = InvisibleAmazonComboboxLabelsTriggerText;
                    InitDisabled(cbMarktplatzAlt);
                    cbMarktplatzAlt.SelectedIndex = 0;
                    cbMarktplatzAlt.Enabled = false;
                }
                else if (werteCombo.Herkunft == "Amazon")
                {
                    // An Amazon EU account lets the user choose among the EU marketplaces. Only
                    // the account is stored here, and cPreisAltKundengruppe stays null.
                    if (werteCombo.EU)
                    {
                        cbMarktplatzAlt.Enabled = true;
                        lblPreisAltMarktplatz.Text = PreisgrundlageTabZuBerechnenderPreisAmazonEuMarktplatz;
                        InitMarktplatzEu(cbMarktplatzAlt);
                        // Index 0 is the "all marketplaces" entry (Plattform "-1") that
                        // InitMarktplatzEu adds first. Removing it makes index 0 the first real
                        // marketplace.
                        cbMarktplatzAlt.Items.RemoveAt(0);
                        // Selecting here can raise cbMarktplatzAlt_SelectedIndexChanged, which in
                        // Normal mode copies this item's Plattform into cPreisAltAmazonMarktplatz.
                        cbMarktplatzAlt.SelectedIndex = 0;
                        PreiskalkSettings.cPreisAltAmazonAccount = werteCombo.KUser;
                    }
                    else
                    {
                        // A non-EU Amazon entry already names a single platform, so account and
                        // marketplace come straight from the item and the marketplace box is
                        // disabled.
                        PreiskalkSettings.cPreisAltKundengruppe = werteCombo.Kundengruppe;
                        lblPreisAltMarktplatz.Text = InvisibleAmazonComboboxLabelsTriggerText;
                        InitDisabled(cbMarktplatzAlt);
                        cbMarktplatzAlt.SelectedIndex = 0;
                        cbMarktplatzAlt.Enabled = false;
                        PreiskalkSettings.cPreisAltAmazonAccount = werteCombo.KUser;
                        PreiskalkSettings.cPreisAltAmazonMarktplatz = werteCombo.Plattform;
                    }
                }
                else
                {
                    // Any other origin is handled like a Wawi customer group.
                    PreiskalkSettings.cPreisAltKundengruppe = werteCombo.Kundengruppe;
                    lblPreisAltMarktplatz.Text = InvisibleAmazonComboboxLabelsTriggerText;
                    InitDisabled(cbMarktplatzAlt);
                    cbMarktplatzAlt.SelectedIndex = 0;
                    cbMarktplatzAlt.Enabled = false;
                }
            }
        }
        else if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Amazon)
        {
            // In Amazon mode the marketplace is not chosen here. One placeholder entry with the
            // disabled image is shown instead.
            cbMarktplatzAlt.Items.Clear();
            lblPreisAltMarktplatz.Text = PreisgrundlageTabZuBerechnenderPreisGroupboxAmazonMarktplatz;
            var noplatform = new cylatroComboBoxItemAmazon(PreisgrundlageTabZuBerechnenderPreisAmazonMarktplatzAusDenSelektiertenAngeboten, 0, mellaRel.Properties.Resources.disabled);
            cbMarktplatzAlt.Items.Add(noplatform);
            cbMarktplatzAlt.SelectedIndex = 0;
        }
        // The visibility update runs last, after all labels and boxes have been set.
        UpdateVisibilityOfAmazonComboboxesAndLabels();
    }

    /// <summary>
    /// Ändert den Amazon-Marktplatz des Vergleichspreises.
    /// Bindung zwischen PreiskalkSettings.cPreisAltAmazonMarktplatz und <see cref="cbMarktplatzAlt"/>.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cbMarktplatzAlt_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only Normal mode binds the marketplace selection to the settings. In Amazon mode the
        // handler only refreshes visibility.
        if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Normal)
        {
            var awvKundengrItem = cbMarktplatzAlt.SelectedItem as cylatroComboBoxItemAmazon;
            // A null selection, for example during a refill, changes neither the settings nor the
            // preview.
            if (awvKundengrItem != null)
            {
                PreiskalkSettings.cPreisAltAmazonMarktplatz = awvKundengrItem.Plattform;
                lvVorschau.Items.Clear();
                cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;
            }
        }
        UpdateVisibilityOfAmazonComboboxesAndLabels();
    }

    /// <summary>
    /// Ändert den Marktplatz zum Preis der kalkuliert wird.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cbPreisNeuKundengruppe_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The new-price targets are reset, and the preview is invalidated just as it is for the
        // old price.
        PreiskalkSettings.cPreisNeuKundengruppe = null;
        PreiskalkSettings.cPreisNeuAmazonAccount = null;
        PreiskalkSettings.cPreisNeuAmazonMarktplatz = null;
        lvVorschau.Items.Clear();
        cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;

        // The direct cast throws when there is no selection or the item is not a
        // cylatroComboBoxItemAmazon; this handler assumes a filled list.
        var werteItemNeu = (cylatroComboBoxItemAmazon)cbPreisNeuKundengruppe.SelectedItem;
        if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Normal)
        {
            // The placeholder entry is recognised by its display text. It disables the marketplace
            // box and stores the item's Value as the customer group.
            if (werteItemNeu.ToString() == InvisibleAmazonComboboxTriggerText)
            {
                InitDisabled(cbPreisNeuMarktplatz);
                cbPreisNeuMarktplatz.SelectedIndex = 0;
                cbPreisNeuMarktplatz.Enabled = false;
                lblPreisNeuMarktplatz.Text = InvisibleAmazonComboboxLabelsTriggerText;
                // Unlike the final else branch, this branch and the EU branch store Value rather
                // than Kundengruppe.
                PreiskalkSettings.cPreisNeuKundengruppe = werteItemNeu.Value;
            }
            else if (werteItemNeu.Herkunft == "Amazon" && werteItemNeu.EU)
            {
                cbPreisNeuMarktplatz.Enabled = true;
                lblPreisNeuMarktplatz.Text = PreisgrundlageTabZuKalkulierenderPreisAmazonMarktplatzEu;
                PreiskalkSettings.cPreisNeuKundengruppe = werteItemNeu.Value;
                InitMarktplatzEu(cbPreisNeuMarktplatz);
                // This removes the "-1" all-marketplaces entry so that a concrete EU marketplace
                // is preselected. The marketplace handler then copies its Plattform.
                cbPreisNeuMarktplatz.Items.RemoveAt(0);
                cbPreisNeuMarktplatz.SelectedIndex = 0;
                PreiskalkSettings.cPreisNeuAmazonAccount = werteItemNeu.KUser;
            }
            else if (werteItemNeu.Herkunft == "Amazon")
            {
                // A non-EU Amazon entry supplies account and platform directly.
                // cPreisNeuKundengruppe stays null here.
                InitDisabled(cbPreisNeuMarktplatz);
                cbPreisNeuMarktplatz.SelectedIndex = 0;
                cbPreisNeuMarktplatz.Enabled = false;
                lblPreisNeuMarktplatz.Text = InvisibleAmazonComboboxLabelsTriggerText;
                PreiskalkSettings.cPreisNeuAmazonAccount = werteItemNeu.KUser;
                PreiskalkSettings.cPreisNeuAmazonMarktplatz = werteItemNeu.Plattform;
            }
            else
            {
                // A plain customer group sets only cPreisNeuKundengruppe, and the marketplace box
                // is left as it is.
                PreiskalkSettings.cPreisNeuKundengruppe = werteItemNeu.Kundengruppe;
            }
        }
        else if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Amazon)
        {
            // Like the old-price handler, the box is cleared first, so it holds a single
            // placeholder entry.
            cbPreisNeuMarktplatz.Items.Clear();
            var noplatform = new cylatroComboBoxItemAmazon(PreisgrundlageTabZuBerechnenderPreisAmazonMarktplatzAusDenSelektiertenAngeboten, 0, mellaRel.Properties.Resources.disabled);
            cbPreisNeuMarktplatz.Items.Add(noplatform);
            cbPreisNeuMarktplatz.SelectedIndex = 0;
            // The label is switched to the Amazon marketplace caption to match the placeholder.
            lblPreisNeuMarktplatz.Text = PreisgrundlageTabZuBerechnenderPreisGroupboxAmazonMarktplatz;
        }
        UpdateVisibilityOfAmazonComboboxesAndLabels();
    }

    /// <summary>
    /// Ändert den Marktplatz zum Preis der kalkuliert wird.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cbPreisNeuMarktplatz_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Normal)
        {
            // The placeholder entry is skipped, so the settings and the preview change only for a
            // real marketplace.
            if (cbPreisNeuMarktplatz.SelectedItem.ToString() != InvisibleAmazonComboboxTriggerText)
            {
                // Plattform holds the platform key as a string, as set by InitMarktplatzEu.
                PreiskalkSettings.cPreisNeuAmazonMarktplatz = ((cylatroComboBoxItemAmazon)cbPreisNeuMarktplatz.SelectedItem).Plattform;
                lvVorschau.Items.Clear();
                cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;
            }
        }

        UpdateVisibilityOfAmazonComboboxesAndLabels();
    }

    /// <summary>
    /// Methode fängt einen doppelklick in der ListView lvModifikatoren ab. Es wird die ausgwählte Zelle in
    /// bearbeitbar geschalten.
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void lvModifikatoren_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        // GetSubItemAt returns the column and the row under the mouse. Both are stored so that the
        // arrow keys in tbEdit_KeyDown continue from this cell.
        nSubItem = lvModifikatoren.GetSubItemAt(e.X, e.Y, out ListViewItem lvi);
        nListViewItem = lvi.Index;
        // Column 1 holds the operator and is edited with the cbEdit drop-down filled in InitPreis.
        // Columns 0 and 2 use the free-text box tbEdit.
        if (nSubItem != 1)
        {
            lvModifikatoren.StartEditing(tbEdit, lvi, nSubItem, true);
        }
        else
        {
            lvModifikatoren.StartEditing(cbEdit, lvi, nSubItem, true);
        }
    }

    /// <summary>
    /// Initialisiert die Marktplatzdropbox fuer Amazon EU.
    /// </summary>
    /// <param name="marktplatzEuComboBox"></param>
    private void InitMarktplatzEu(cylatroComboBoxAmazon marktplatzEuComboBox)
    {
        // Clearing first means the box holds only the entries built here.
        marktplatzEuComboBox.Items.Clear();

        // EINTRAG ALLE MARKTPLAETZE:
        var kundengruppenitem = new cylatroComboBoxItemAmazon(PreisgrundlageTabPresigrundlageMarktplaetzeComboBoxEintragAlleMarktplaetzeEu, 0, "europeanunion")
        {
            Plattform = "-1"
        };
        // The "all marketplaces" entry with Plattform "-1" is always index 0. Both callers remove
        // it again after the call.
        marktplatzEuComboBox.Items.Add(kundengruppenitem);
        // The platform service is resolved through the dependency resolver reachable from a
        // combo-box item.
        var plattformenService = kundengruppenitem.GetDependencyResolver().GetInstance<IAmazonPlattformService>();
        var plattformen = plattformenService.GetPlattformsByRegion(AmazonPlattformRegion.EUROPAEISCHE_UNION);

        foreach (IAmazonPlattform item in plattformen)
        {
            // Each EU platform becomes one entry, with its country image key, currency and the
            // numeric kPlattform as string, which btnSaveModifiers_Click later reads back with
            // int.Parse.
            kundengruppenitem = new cylatroComboBoxItemAmazon(item.Name, 0, plattformenService.GetCountryBitmapResourceKey(item.PlattformKey), true)
            {
                EU = item.Region == AmazonPlattformRegion.EUROPAEISCHE_UNION,
                Plattform = item.PlattformKey.kPlattform.ToString(),
                Waehrung = item.Waehrung,
                Herkunft = "Amazon"
            };
            marktplatzEuComboBox.Items.Add(kundengruppenitem);
        }
    }
    #endregion //Events

    #endregion //Preiskalkulation

    /// <summary>
    /// Restores the default modifier table: ten threshold rows, each with the operator "+" and the
    /// value "0". The table is passed to the settings at the end.
    /// </summary>
    private void btnResetModifiers_Click(object sender, EventArgs e)
    {
        lvModifikatoren.Items.Clear();
        // Exactly ten rows are built, which matches the bounds of 0 to 9 used by the arrow-key
        // navigation and the sort passes.
        for (var i = 0; i < 10; i++)
        {
            var lvi = new ListViewItem();
            switch (i)
            {
                case 0:
                    lvi.Text = "0";
                    break;
                case 1:
                    lvi.Text = "10";
                    break;
                case 2:
                    lvi.Text = "20";
                    break;
                case 3:
                    lvi.Text = "50";
                    break;
                case 4:
                    lvi.Text = "100";
                    break;
                case 5:
                    lvi.Text = "200";
                    break;
                case 6:
                    lvi.Text = "500";
                    break;
                case 7:
                    lvi.Text = "1000";
                    break;
                case 8:
                    lvi.Text = "5000";
                    break;
                case 9:
                    lvi.Text = "10000";
                    break;
            }
            // Column 1 receives the operator and column 2 the value, matching the columns that the
            // edit handlers address.
            var subitem = new ListViewItem.ListViewSubItem { Text = "+" };
            lvi.SubItems.Add(subitem);
            subitem = new ListViewItem.ListViewSubItem { Text = "0" };
            lvi.SubItems.Add(subitem);
            lvi.BackColor = Color.Pink;
            lvModifikatoren.Items.Add(lvi);
        }
        // The rebuilt table replaces the previous modifiers in the settings.
        PreiskalkSettings.InitModifikatoren(lvModifikatoren);
    }

    /// <summary>
    /// Copies the current price-base, customer-group, marketplace and special-price choices, plus
    /// the modifier list, into a PreiskalkulationSpeichern dialog and shows it. Leaving the using
    /// block disposes the dialog, including on the early return.
    /// </summary>
    private void btnSaveModifiers_Click(object sender, EventArgs e)
    {
        // The preset stores selected indices and parsed ids. Each int.Parse throws on a
        // non-numeric text.
        using (var form = new PreiskalkulationSpeichern(lvModifikatoren))
        {
            // Only the selected indices of the four price-range boxes are stored, not their texts.
            form.nPreisBis10 = cbPreisBis10.SelectedIndex;
            form.nPreisBis100 = cbPreisBis100.SelectedIndex;
            form.nPreisBis1000 = cbPreisBis1000.SelectedIndex;
            form.nPreisBis10000 = cbPreisBis10000.SelectedIndex;
            var werteComboAlt = (cylatroComboBoxItemAmazon)cbPreisAlt.SelectedItem;
            // The special-price fields are filled only when the special-price option is checked.
            // Otherwise the dialog keeps its own defaults for them.
            if (cbSonderpreis.Checked)
            {
                form.bSonderpreis = true;
                form.dSonderpreis = dtpSonderpreisAb.Value;
                form.bSonderpreisBis = cbSonderpreisBis.Checked;
                if (cbSonderpreisBis.Checked)
                {
                    form.dSonderpreisBis = dtpSonderpreisBis.Value;
                }
                if (cbSonderpreisBisLageranzahl.Checked)
                {
                    form.bSonderpreisLager = true;
                    // A stock count that is not an integer, such as "12a", puts focus back in the
                    // text box and returns before the dialog is shown.
                    if (!int.TryParse(tbLageranzahl.Text, out var nLager))
                    {
                        tbLageranzahl.Focus();
                        return;
                    }
                    form.nSonderpreisLager = nLager;
                }
                form.bSonderpreisDelete = false;
                form.bSonderpreisDeaktivate = cbSonderpreisDeaktivieren.Checked;
                form.cSonderpreisKundengruppe = cbSonderpreisKundengruppe.SelectedItem.ToString();
                form.cSonderpreisPlattform = cbSonderpreisPlattform.SelectedItem.ToString();
            }
            // Preisgrundlage
            form.nPreisAlt = cbPreisAlt.SelectedIndex;
            // The origin of the selected base decides which id is saved. An Amazon base stores the
            // Plattform of the customer-group item, and any other base stores its Kundengruppe.
            var bIsAmazonAEinstellungAusgewaehlt = "Amazon".Equals(werteComboAlt.Herkunft);
            // Alt Kundengruppe
            var werteItemCombo = (cylatroComboBoxItemAmazon)cbPreisAltKundengruppe.SelectedItem;
            if (!bIsAmazonAEinstellungAusgewaehlt)
            {
                form.nPreisAltKundengruppe = int.Parse(werteItemCombo.Kundengruppe);
            }
            else
            {
                form.nPreisAltKundengruppe = int.Parse(werteItemCombo.Plattform);
            }
            // Alt Marktplatz
            werteItemCombo = (cylatroComboBoxItemAmazon)cbMarktplatzAlt.SelectedItem;
            // The marketplace is always saved as its parsed Plattform. The "-1" all-marketplaces
            // entry would give -1.
            form.nPreisAltMarktplatz = int.Parse(werteItemCombo.Plattform);
            // Preisgrundlage
            form.nPreisNeu = cbPreisNeu.SelectedIndex;
            // Neu Kundengruppe
            werteComboAlt = (cylatroComboBoxItemAmazon)cbPreisNeu.SelectedItem;
            // The same origin check is repeated for the new price, this time reading the origin
            // from the item selected in cbPreisNeu.
            bIsAmazonAEinstellungAusgewaehlt = "Amazon".Equals(werteComboAlt.Herkunft);
            werteItemCombo = (cylatroComboBoxItemAmazon)cbPreisNeuKundengruppe.SelectedItem;
            if (!bIsAmazonAEinstellungAusgewaehlt)
            {
                form.nPreisNeuKundengruppe = int.Parse(werteItemCombo.Kundengruppe);
            }
            else
            {
                form.nPreisNeuKundengruppe = int.Parse(werteItemCombo.Plattform);
            }
            // Neu Marktplatz
            werteItemCombo = (cylatroComboBoxItemAmazon)cbPreisNeuMarktplatz.SelectedItem;
            // The dialog is shown only after all fields have been set. A failed parse above throws
            // before it opens.
            form.nPreisNeuMarktplatz = int.Parse(werteItemCombo.Plattform);
            form.ShowDialog();
        }
    }
}

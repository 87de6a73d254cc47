/*
 * Writes the values of chosen controls on this form into a settings list keyed by each control's
 * Name, reads them back, and fills a supplier combo box from the form's open positions.
 * SaveSettings and LoadSettings each load the stored list first. They then pass every control in
 * their fixed array to a helper that branches on the control's type. Only SaveSettings writes the
 * list back to the database. LoadDropShippingSuppliers rebuilds the oLieferantList field and sets
 * the items and enabled state of t7WTe7V6cFe and btnAnlegenAusVerkaeufe.
 */
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec.classes.solsaTec;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace melveFen.Forms.Versand.Lieferschein {
    public partial class LieferscheinGUI : cylatroForm {

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveSettings() {
            cylatroLieferscheinsettingList cylatroLieferscheinsettingListe = new cylatroLieferscheinsettingList();
            // The stored list is loaded first so that SaveControlSetting updates entries already
            // present instead of adding a second entry for the same control name.
            cylatroLieferscheinsettingListe.LoadSettingsManuell();

            Control[] cControls = {
                chkUseLieferschein,
                wUkTepQRaNI,
                cbxTrackingVersandUnternehmen,
                XdJTSenaV43,
                txtInlayText,
                chkMehrereWarenlagerInNeuemLieferschein,
                PEGTerrQFE0,
                VxpTe8y9Htf,
                PsNTeJxt8Qh,
                eoPTSuq7wv5,
                cmKTeOyJsMT,
                L9aTeYGTOBn,
                f6ZTeTTBgGl,
                udmLs,
                F14TewK0T4p,
                smmTeUxB2ir,
                gSwTea6LN1r,
                aNKTeEEvGgp};

            foreach (Control oControl in cControls) {
                SaveControlSetting(cylatroLieferscheinsettingListe, oControl);
            }

            // Entries changed or added in the loop exist only in memory until this call.
            cylatroLieferscheinsettingListe.saveInDB();
        }

		/// <summary>
		/// Finds or creates the entry whose cControl equals the control's Name, then stores the
		/// control's value in cValue as a string chosen by the control's type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveControlSetting(cylatroLieferscheinsettingList oSettings, Control oControl) {
            // A disabled control is skipped, so its stored entry keeps its earlier value.
            if (!oControl.Enabled) {
                return;
            }
            // try to find existing config entry
            cylatroLieferscheinsetting cylatroLieferscheinsettingEntry = oSettings.FirstOrDefault(lsc => lsc.cControl == oControl.Name);

            // not found? create one
            if (cylatroLieferscheinsettingEntry == null) {
                // The new entry is added before the type check, so a control of an unhandled type
                // still leaves an entry without a value.
                cylatroLieferscheinsettingEntry = new cylatroLieferscheinsetting {
                    cModus = "MW66Yrt5ZJIYbWsS7RU47g==",
                    cControl = oControl.Name
                };
                oSettings.Add(cylatroLieferscheinsettingEntry);
            }

            // update (existing) config entry

            if (oControl is CheckBox) {
                // Checked and unchecked map to two fixed strings; LoadControlSetting treats only
                // the first as checked.
                cylatroLieferscheinsettingEntry.cValue = ((CheckBox)oControl).Checked ? "vjCdSkdL5BZEMVGLlId85Q==" : "dSxk7/FZy/wS89wFKlfV8Q==";
                return;
            }

            if (oControl is ComboBox) {
                // The index is stored, not the item text, so it restores the same choice only if
                // the item order is unchanged; with nothing selected "-1" is stored.
                cylatroLieferscheinsettingEntry.cValue = ((ComboBox)oControl).SelectedIndex.ToString();
                return;
            }

            if (oControl is TextBox) {
                cylatroLieferscheinsettingEntry.cValue = ((TextBox)oControl).Text;
                return;
            }

            if (oControl is NumericUpDown) {
                // Value is a decimal, so a value such as 2.5 is written with its fraction, which
                // the int.Parse in LoadControlSetting cannot read.
                cylatroLieferscheinsettingEntry.cValue = ((NumericUpDown)oControl).Value.ToString();
                return;
            }

            Debug.Fail("MW66YlhLwbQK41ZR04vHkA==");
        }

		/// <summary>
		/// Restores 11 controls; chkUseLieferschein, wUkTepQRaNI, cbxTrackingVersandUnternehmen,
		/// XdJTSenaV43, txtInlayText, udmLs and F14TewK0T4p are saved by SaveSettings but are not
		/// in this array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSettings() {
            var cylatroLieferscheinsettingListe = new cylatroLieferscheinsettingList();
            cylatroLieferscheinsettingListe.LoadSettingsManuell();

            var cControls = new Control[] {
                chkMehrereWarenlagerInNeuemLieferschein,
                gSwTea6LN1r,
                smmTeUxB2ir,
                PEGTerrQFE0,
                VxpTe8y9Htf,
                PsNTeJxt8Qh,
                eoPTSuq7wv5,
                cmKTeOyJsMT,
                L9aTeYGTOBn,
                f6ZTeTTBgGl,
                aNKTeEEvGgp
            };

            foreach (var oControl in cControls) {
                LoadControlSetting(cylatroLieferscheinsettingListe, oControl);
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadControlSetting(cylatroLieferscheinsettingList oSettings, Control oControl) {
            if (!oControl.Enabled) {
                return;
            }
            cylatroLieferscheinsetting cylatroLieferscheinsettingTemp = oSettings.FirstOrDefault(value => value.cControl == oControl.Name);
            // Disabled controls and controls without a stored entry keep their current value.
            if (cylatroLieferscheinsettingTemp == null) {
                return;
            }

            // Any stored value other than the exact "checked" string, including null, unchecks the
            // box.
            if (oControl is CheckBox) {
                ((CheckBox)oControl).Checked = string.Equals(cylatroLieferscheinsettingTemp.cValue, "vjCdSkdL5BZEMVGLlId85Q==");
                return;
            }

            if (oControl is ComboBox) {
                // Parse errors and out-of-range indexes throw and are swallowed, so with three
                // items a stored "5" changes nothing, while "-1" clears the selection.
                try {
                    ((ComboBox)oControl).SelectedIndex = int.Parse(cylatroLieferscheinsettingTemp.cValue);
                } catch { }
                return;
            }

            if (oControl is TextBox) {
                ((TextBox)oControl).Text = cylatroLieferscheinsettingTemp.cValue;
                return;
            }

            if (oControl is NumericUpDown) {
                // A non-integer string or a value outside Minimum to Maximum throws and is
                // ignored.
                try {
                    ((NumericUpDown)oControl).Value = int.Parse(cylatroLieferscheinsettingTemp.cValue);
                } catch { }
                return;
            }

            Debug.Fail("MW66YlhLwbQK41ZR04vHkA==");
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDropShippingSuppliers() {
            // The field is replaced on each call, so suppliers from an earlier call are dropped.
            oLieferantList = new cylatroLieferantList();

            foreach (var cylatroPosition in oLieferschein.PositionenOffen) {
                // Only positions with a non-empty first value and a second value unequal to a
                // fixed string contribute suppliers, looked up by a third value.
                if (!string.IsNullOrEmpty(cylatroPosition.get("MW66Yl5htrXPuH+XCNEgIA==", true))) {
                    if (cylatroPosition.get("MW66YksttD4G/dy5898XzQ==", true) != "MW66YmNHZD2UtKUgNLZVnw==") {
                        var oLieferantenListe = cylatroLiefartikel.getDropShippingLieferantenZuLiefArtikel(cylatroPosition.get("MW66YlVC/37Zg3m+Vl++AA==", true));

                        foreach (var cylatroLieferant in oLieferantenListe) {
                            bool bVorhanden = false;

                            // A linear scan by kLieferant keeps each supplier once, in first-seen
                            // order, even when several positions share it.
                            foreach (var cylatroLieferant1 in oLieferantList) {
                                if (cylatroLieferant.kLieferant == cylatroLieferant1.kLieferant) {
                                    bVorhanden = true;
                                    break;
                                }
                            }

                            if (!bVorhanden) {
                                oLieferantList.Add(cylatroLieferant);
                            }
                        }
                    }
                }
            }

            if (oLieferantList.lObject.Count == 0) {
                var oLieferantListe = new cylatroLieferantList();
                oLieferantListe.getAllObjects();
                oLieferantListe.RemoveAll( value => value.Online );
                // Every open position must pass the check: with 3 open positions of which 2 pass,
                // 2 != 3 disables both controls. With no open positions both counts are 0, so only
                // the list of suppliers whose Online flag is false decides.
                bool bEnabled = oLieferantListe.Any() && oLieferschein.PositionenOffen.Count(value => !string.IsNullOrEmpty(value.get("MW66Yl5htrXPuH+XCNEgIA==", true)) && value.get("MW66YksttD4G/dy5898XzQ==", true) != "MW66Yl9MPPI+f8e4u/7lKQ==") == oLieferschein.PositionenOffen.Count;
                btnAnlegenAusVerkaeufe.Enabled = bEnabled;
                t7WTe7V6cFe.Enabled = bEnabled;

                // When disabled, the combo box is not cleared, so earlier items remain in it.
                if (bEnabled) {
                    t7WTe7V6cFe.Items.Clear();

                    foreach (var cylatroLieferant in oLieferantListe) {
                        var cylatroComboBoxFilterItem = new cylatroComboBoxFilterItem(cylatroLieferant.cFirma, cylatroLieferant.kLieferant.ToString(), cylatroLieferant);
                        t7WTe7V6cFe.Items.Add(cylatroComboBoxFilterItem);
                    }

                    if (t7WTe7V6cFe.Items.Count > 0) {
                        t7WTe7V6cFe.SelectedIndex = 0;
                    }
                }
            } else {
                // At least one drop-shipping supplier was found, so both controls are enabled
                // without the per-position check.
                btnAnlegenAusVerkaeufe.Enabled = true;
                t7WTe7V6cFe.Enabled = true;
                t7WTe7V6cFe.Items.Clear();

                foreach (var cylatroLieferant in oLieferantList) {
                    var cylatroComboBoxFilterItem = new cylatroComboBoxFilterItem(cylatroLieferant.cFirma, cylatroLieferant.kLieferant.ToString(), cylatroLieferant);
                    t7WTe7V6cFe.Items.Add(cylatroComboBoxFilterItem);
                }

                if (t7WTe7V6cFe.Items.Count > 0) {
                    t7WTe7V6cFe.SelectedIndex = 0;
                }
            }
        }
    }
}

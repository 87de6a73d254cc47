/*
 * Holds the fields and controls of a delivery-note window and binds four template pickers to lists
 * of cylatroFormular. Each picker has three methods: a getter that reads its list back from the
 * combo box's DataSource, a setter that binds a new list and sets the shown property, and a getter
 * for the chosen entry. The combo box is the only store of each list, so a getter returns whatever
 * its setter last bound. The setters for the third and fourth pickers also decide whether those
 * pickers and their linked controls are enabled. They do this by scanning the newly bound list for
 * a delivery-note template that passes a Medium test, while the first two setters leave the
 * enabled state alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinGUI : talteNor.cylatroForm.cylatroForm
    {
        private prireTec.classes.solsaTec.cylatroWarenlagerList oWarenlagerList;
        private prireTec.classes.solsaTec.cylatroLieferschein oLieferschein;
        private prireTec.classes.solsaTec.cylatroLieferantList oLieferantList;
        private prireTec.classes.solsaTec.cylatroVersandList oVersandList;
        private System.Collections.Generic.Dictionary<int, prireTec.classes.solsaTec.bririLiaList> LieferscheinSeriennummern;
        private System.Collections.Generic.Dictionary<int, prireTec.classes.solsaTec.cylatroWarenlagerausgangList> LieferscheinWarenLagerAusgaenge;
        /// <summary>Whether the window is open for work (set by the constructor; read by no part in the build).</summary>
        private bool bAktiv;
        /// <summary>The warehouses chosen for the stock output of a new delivery note.</summary>
        private prireTec.classes.solsaTec.cylatroWarenlagerList WarenLagerAusgang = new prireTec.classes.solsaTec.cylatroWarenlagerList();
        /// <summary>Whether the note is a fulfilment note (read by the creation; no part sets it).</summary>
        private bool bFulfillment;
        /// <summary>The message shown when no supplier can be preselected (no part sets it).</summary>
        private string strFehlermeldung;
        /// <summary>The order number that the new note is made from.</summary>
        private string strErstellenVon;
        /// <summary>Set when an existing delivery note is edited.</summary>
        private bool m_bIsEditing;
        /// <summary>Whether the invoice may be printed from this window (no part sets it).</summary>
        private bool m_bRechnungDruckErlaubt;
        private bool _isInitializing;
        private bool _isFirstLoad;
        private string _filterText;
        private System.ComponentModel.IContainer components;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbxListView;
        private talteNor.cylatroTextBox txtVerweis;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvLsPositionen;
        private System.Windows.Forms.CheckBox cbxAnlegenOhneVerkauf;
        private System.Windows.Forms.Button btnOneDelivery;
        private privaNix.cylatroDialogHeader dialogHeader;

        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbxStandardLieferadresse;
        private System.Windows.Forms.Button btnDeleteLieferscheinPos;
        private System.Windows.Forms.Button btnAnlegenAusVerkaeufe;
        private System.Windows.Forms.Button btnAddLieferschein;
        private System.Windows.Forms.CheckBox cbxDbName;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox NUDMandant;
        private System.Windows.Forms.CheckBox cbxBeleg;
        private System.Windows.Forms.NumericUpDown NUDLaenge;
        private System.Windows.Forms.Label lblBelegsprache;
        private System.Windows.Forms.Button btnSpracheLoeschen;
        private System.Windows.Forms.CheckBox cbxBelegsprache;
        private System.Windows.Forms.CheckBox cbxDaten;
        private talteNor.cylatroTextBox txtAnlegenOhneVerkaufBetreff;
        private System.Windows.Forms.CheckBox cbxBestimmung;
        private System.Windows.Forms.CheckBox cbxEmpfErhalten;
        private System.Windows.Forms.CheckBox cbxVersandart;
        private System.Windows.Forms.TabPage tpOhneVerkauf;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvOhneVerkauf;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvLieferscheine;
        private System.Windows.Forms.TabPage tpLieferschein;
        private privaNix.cylatroTabControl cylatroTabControl1;
        private System.Windows.Forms.TabPage tpOffeneAuftragsPos;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvOffeneAuftragsPos;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox GroupBofBearbeiten;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvPositionen;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvVersandinformationen;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox2;
        private talteNor.cylatroTextBox txtStartNummer;
        private System.Windows.Forms.CheckBox cbxFlagFehler;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblStartNummer;
        private System.Windows.Forms.Label lblMaxErfassen;
        private System.Windows.Forms.Label lblListView;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbxDowngrade;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem handlingsanweisungenEinfügenToolStripMenuItem;
        private System.Windows.Forms.CheckBox cbxSonstiges;
        private privaNix.cylatroCheckBox cylatroCheckBox1;
        private System.Windows.Forms.CheckBox cbxErfassen;
        private System.Windows.Forms.Button btnErfassen;
        private System.Windows.Forms.NumericUpDown NUDErfassen;
        private System.Windows.Forms.ToolTip toolTip1;
        private privaNix.cylatroCheckBox cylatroCheckBox2;
        /// <summary>
        /// formularComboBox3 also controls whether cbxEmpfErhalten can be used, and
        /// formularComboBox4 controls cbxVersandart and NUDErfassen, through SetFormulare3 and
        /// SetFormulare4 below.
        /// </summary>
        private System.Windows.Forms.ComboBox formularComboBox1;
        private System.Windows.Forms.ComboBox formularComboBox2;
        private System.Windows.Forms.ComboBox formularComboBox3;
        private System.Windows.Forms.ComboBox formularComboBox4;

        /// <summary>
        /// The list is read from the combo box instead of a field, so before any binding the
        /// DataSource is null and this returns null. NoInlining keeps each of these accessors a
        /// separate call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular> GetFormulare2()
        {
            return (System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular>) this.formularComboBox2.DataSource;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private void SetFormulare2(System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular> value)
        {
            System.Windows.Forms.ComboBox formularComboBox2 = this.formularComboBox2;
            // Binding null clears the picker's items, and GetFormulare2 then returns null again.
            formularComboBox2.DataSource = (object) value;
            // DisplayMember names the property of cylatroFormular shown as each item's text in the
            // picker.
            formularComboBox2.DisplayMember = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1649856);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private prireTec.classes.solsaTec.cylatroFormular GetSelectedFormular2()
        {
            // SelectedItem is null when nothing is chosen, for example after an empty list is
            // bound, so callers must handle a null template.
            return (prireTec.classes.solsaTec.cylatroFormular) this.formularComboBox2.SelectedItem;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular> GetFormulare1()
        {
            return (System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular>) this.formularComboBox1.DataSource;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private void SetFormulare1(System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular> value)
        {
            System.Windows.Forms.ComboBox formularComboBox1 = this.formularComboBox1;
            // Unlike the third and fourth pickers, binding here changes no Enabled state, so this
            // picker stays as usable as it was before the call.
            formularComboBox1.DataSource = (object) value;
            // Sets the shown property through its own lookup argument, in the same way as the
            // second picker.
            formularComboBox1.DisplayMember = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1649870);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private prireTec.classes.solsaTec.cylatroFormular GetSelectedFormular1()
        {
            // Returns null when the first picker has no selection, as with the other pickers.
            return (prireTec.classes.solsaTec.cylatroFormular) this.formularComboBox1.SelectedItem;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular> GetFormulare3()
        {
            return (System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular>) this.formularComboBox3.DataSource;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private void SetFormulare3(System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular> value)
        {
            System.Windows.Forms.ComboBox formularComboBox3 = this.formularComboBox3;
            // The DataSource must be set before the check below, because the lambda reads the list
            // back through GetFormulare3 rather than using the value parameter.
            formularComboBox3.DataSource = (object) value;
            formularComboBox3.DisplayMember = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1649884);
            // The receipt checkbox shares the picker's enabled state, so neither can be used
            // unless the bound list holds a matching template.
            System.Windows.Forms.CheckBox cbxEmpfErhalten = this.cbxEmpfErhalten;
            // The chained assignment gives formularComboBox3 the result first and then
            // cbxEmpfErhalten the same value, so the two always end up alike.
            cbxEmpfErhalten.Enabled = formularComboBox3.Enabled = ((Func<bool>) (() =>
            {
                // Binding null disables both controls here, without calling Any on a null list.
                if (this.GetFormulare3() == null)
                    return false;
                // A template matches only if its nTyp is Lieferschein and the cylatroApi call on
                // its Medium returns exactly one entry, equal to 0. The Length check runs before
                // the index, so [0] is never read on an empty array. Any stops at the first match
                // and skips the call for other types. Example: templates {Rechnung, Lieferschein
                // returning {0}} enable the controls. A lone Lieferschein returning {0, 1} fails
                // on Length 2, and an empty list gives false.
                return ((IEnumerable<prireTec.classes.solsaTec.cylatroFormular>) this.GetFormulare3()).Any<prireTec.classes.solsaTec.cylatroFormular>((Func<prireTec.classes.solsaTec.cylatroFormular, bool>) (formular => formular.nTyp == prireTec.classes.solsaTec.cylatroFormular.Typen.Lieferschein && cylatroApi.w8mjCsgaMyBJ5Asvruk((List<int>) null, formular.Medium).Length == 1 && cylatroApi.w8mjCsgaMyBJ5Asvruk((List<int>) null, formular.Medium)[0] == 0));
            }))();
        }
        /// <summary>
        /// Returns null when nothing is chosen in the third picker, including while it is disabled
        /// with a null or empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private prireTec.classes.solsaTec.cylatroFormular GetSelectedFormular3()
        {
            return (prireTec.classes.solsaTec.cylatroFormular) this.formularComboBox3.SelectedItem;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular> GetFormulare4()
        {
            return (System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular>) this.formularComboBox4.DataSource;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private void SetFormulare4(System.Collections.Generic.IList<prireTec.classes.solsaTec.cylatroFormular> value)
        {
            System.Windows.Forms.ComboBox formularComboBox4 = this.formularComboBox4;
            // As with the third picker, the list is bound first so the check below sees it through
            // GetFormulare4.
            formularComboBox4.DataSource = (object) value;
            formularComboBox4.DisplayMember = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1649898);
            // The locals hold the controls that share the result, so one evaluation sets all
            // three.
            System.Windows.Forms.NumericUpDown numericUpDown = this.NUDErfassen;
            System.Windows.Forms.CheckBox checkBox = this.cbxVersandart;
            // Same test as the third picker: it needs a Lieferschein template whose Medium call
            // returns exactly {0}, and it gives false for a null or empty list.
            bool flag = ((Func<bool>) (() =>
            {
                if (this.GetFormulare4() == null)
                    return false;
                return ((IEnumerable<prireTec.classes.solsaTec.cylatroFormular>) this.GetFormulare4()).Any<prireTec.classes.solsaTec.cylatroFormular>((Func<prireTec.classes.solsaTec.cylatroFormular, bool>) (formular => formular.nTyp == prireTec.classes.solsaTec.cylatroFormular.Typen.Lieferschein && cylatroApi.w8mjCsgaMyBJ5Asvruk((List<int>) null, formular.Medium).Length == 1 && cylatroApi.w8mjCsgaMyBJ5Asvruk((List<int>) null, formular.Medium)[0] == 0));
            }))();
            // All three controls get the same value through flag, flag2 and flag3. The order of
            // these assignments does not change the outcome, since the flag is computed once
            // before any of them.
            checkBox.Enabled = flag;
            bool flag2 = flag;
            numericUpDown.Enabled = flag2;
            bool flag3 = flag2;
            formularComboBox4.Enabled = flag3;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private prireTec.classes.solsaTec.cylatroFormular GetSelectedFormular4()
        {
            // Returns null when the fourth picker has no selection.
            return (prireTec.classes.solsaTec.cylatroFormular) this.formularComboBox4.SelectedItem;
        }
    }
}

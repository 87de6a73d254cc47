/*
 * Edits a cylatroWarenlageroptionen object through a WinForms user control. The constructor builds
 * the designer controls, then creates a SimpleObjectBinder tied to the error provider and
 * registers six pairings. Each pairing links a DataSource property to a private property that
 * reads or writes control state. Next it binds the custom-field combo helper and, outside design
 * mode, fills that combo from the database. Event handlers keep the seconds checkbox and numeric
 * field, and the custom-field checkbox and combo, in step, so that an unchecked box always stands
 * for the value 0.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor;
using System.Linq.Expressions;
using talteNor.Binding;
using privaNix;
using melveFen.Forms.Binder;

namespace melveFen.Forms.Einstellungen.Lager
{
    [ToolboxItem(false)]
    public partial class PackhinweiseOptionenControl : cylatroUserControl
    {
        /// <summary>
        /// Created in the constructor after InitializeComponent, because it needs the
        /// designer-built errorProvider; DataSource reads and writes through it.
        /// </summary>
        private readonly SimpleObjectBinder<cylatroWarenlageroptionen> oBinder;

        public PackhinweiseOptionenControl()
        {
            InitializeComponent();
            oBinder = new SimpleObjectBinder<cylatroWarenlageroptionen>(this, errorProvider);
            InitializeBindings();
            InitializeComboBoxes();
            EigeneFelderListBinding();
        }

        private void InitializeBindings()
        {
            // Each call passes a DataSource property, the private property that converts it to and
            // from control state, and the control itself.
            oBinder.Bind(() => DataSource.AllePackHinweiseAlsPopUp, () => IstAllHintPopUp, cbAlleHinweiseAlsPopup);
            oBinder.Bind(() => DataSource.nKundeEigenesFeld, () => nEigenesFeldHandling, cmbEigenesFeldAuswahl);
            oBinder.Bind(() => DataSource.IstVerpackenAnmerkung, () => IstVerpackenAnmerkung, cbVerpackenAnmerkung);
            oBinder.Bind(() => DataSource.nWAHintDisappearAfterXSeconds, () => nWAHintDisappearAfterXSeconds, nudWAHintDisappearAfterXSeconds);
            oBinder.Bind(() => DataSource.istArtikelAnmerkungenPackhinweis, () => IstHinweisArtikelAnmerkung, cbHinweisArtikelAnmerkung);
            oBinder.Bind(() => DataSource.IstVerpackenBestellhinweis, () => IstVerpackenBestellhinweis, cbVerpackenBestellhinweis);
        }

        private void EigeneFelderListBinding()
        {
            // Skips the database query while the control is hosted in the designer.
            if (!DesignMode)
            {
                // Loads attribute keys and names for attributes whose nBezugstyp is 3, sorted by
                // name.
                const string sql = @"SELECT tAttributsprache.kAttribut, tAttributsprache.cName
                                                      FROM dbo.tAttribut 
                                                      JOIN dbo.tAttributsprache ON tAttributsprache.kAttribut = tAttribut.kAttribut
                                                      WHERE tAttribut.nBezugstyp = 3 
                                                      ORDER BY tAttributsprache.cName";

                cylatroAttributspracheList lst = new cylatroAttributspracheList();
                lst.fillListFromDB(sql, true);
                // The blank entry is appended after the sorted rows, so it is listed last. Its key
                // 0 matches the helper's fallback for no selection and the "no custom field" value
                // of nEigenesFeldHandling.
                cylatroAttributsprache emptyItem = new cylatroAttributsprache();
                emptyItem.kAttribut = 0;
                emptyItem.cName = string.Empty;
                lst.Add(emptyItem);

                oCmbEigenesFeldHelper.DataSource = lst;
            }
        }

        /// <summary>
        /// Reduces the selected item to its kAttribut. A null selection yields 0.
        /// </summary>
        private readonly ComboBoxBindingHelper<cylatroAttributsprache, int> oCmbEigenesFeldHelper = new ComboBoxBindingHelper<cylatroAttributsprache, int>(item => item?.kAttribut ?? 0);

        private void InitializeComboBoxes()
        {
            // Runs before EigeneFelderListBinding, so the combo is bound to the helper before the
            // helper receives its item list.
            oCmbEigenesFeldHelper.Bind(cmbEigenesFeldAuswahl, () => oCmbEigenesFeldHelper.SelectedItem.cName);

            // Derives both checkbox and enabled state from the numeric field's current value. For
            // example, a value of 0 leaves the box unchecked and the field disabled.
            cbWAHintDisappearAfterXSeconds.Checked = nudWAHintDisappearAfterXSeconds.Enabled = nudWAHintDisappearAfterXSeconds.Value > 0;
        }

        /// <summary>
        /// Setting a positive key, e.g. 12, selects that item, checks cbEigenesFeld and enables the
        /// combo. A value of 0 or less unchecks the box and disables the combo. Unchecking raises
        /// cbEigenesFeld_CheckedChanged, which sets 0 again; the second assignment changes nothing,
        /// so the recursion stops there.
        /// </summary>
        private int nEigenesFeldHandling
        {
            get => oCmbEigenesFeldHelper.Value;
            set
            {
                oCmbEigenesFeldHelper.Value = value;
                cbEigenesFeld.Checked = cmbEigenesFeldAuswahl.Enabled = value > 0;
            }
        }

        /// <summary>
        /// Resetting the value to 0 can raise ValueChanged, which repeats the same check and then
        /// stops.
        /// </summary>
        private void cbWAHintDisappearAfterXSeconds_CheckedChanged(object sender, EventArgs e)
        {
            nudWAHintDisappearAfterXSeconds.Enabled = cbWAHintDisappearAfterXSeconds.Checked;
            if (cbWAHintDisappearAfterXSeconds.Checked is false)
            {
                nudWAHintDisappearAfterXSeconds.Value = 0;
            }
        }

        /// <summary>
        /// While the box is unchecked, any new value is forced back to 0. For example, assigning 5
        /// with the box cleared ends at 0.
        /// </summary>
        private void nudWAHintDisappearAfterXSeconds_ValueChanged(object sender, EventArgs e)
        {
            nudWAHintDisappearAfterXSeconds.Enabled = cbWAHintDisappearAfterXSeconds.Checked;
            if (cbWAHintDisappearAfterXSeconds.Checked is false)
            {
                nudWAHintDisappearAfterXSeconds.Value = 0;
            }
        }

        /// <summary>
        /// Gets or sets the warehouse options that will be edited
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public cylatroWarenlageroptionen DataSource
        {
            get => oBinder.DataSource;
            // A null assignment is ignored and the previously bound object stays in place.
            set
            {
                if (value != null)
                {
                    oBinder.DataSource = value;
                }
            }
        }
        #region Flags

        private bool IstVerpackenBestellhinweis
        {
            get => cbVerpackenBestellhinweis.Checked;
            set => cbVerpackenBestellhinweis.Checked = value;
        }

        private bool IstKundenKommentar
        {
            get => cbEigenesFeld.Checked;
            set => cbEigenesFeld.Checked = value;
        }

        private bool IstVerpackenAnmerkung
        {
            get => cbVerpackenAnmerkung.Checked;
            set => cbVerpackenAnmerkung.Checked = value;
        }

        private bool IstAllHintPopUp
        {
            get => cbAlleHinweiseAlsPopup.Checked;
            set => cbAlleHinweiseAlsPopup.Checked = value;
        }

        private bool IstHinweisArtikelAnmerkung
        {
            get => cbHinweisArtikelAnmerkung.Checked;
            set => cbHinweisArtikelAnmerkung.Checked = value;
        }

        /// <summary>
        /// The getter reports 0 whenever the box is unchecked, whatever the numeric field holds.
        /// The setter checks the box before assigning the value; otherwise the ValueChanged handler
        /// would reset it to 0. A value outside the field's range, whose Maximum is 255, makes
        /// NumericUpDown throw.
        /// </summary>
        private int nWAHintDisappearAfterXSeconds
        {
            get
            {
                if (cbWAHintDisappearAfterXSeconds.Checked)
                {
                    return (int)nudWAHintDisappearAfterXSeconds.Value;
                }
                return 0;
            }
            set
            {
                if (value == 0)
                {
                    cbWAHintDisappearAfterXSeconds.Checked = false;
                    nudWAHintDisappearAfterXSeconds.Value = 0;
                }
                else
                {
                    cbWAHintDisappearAfterXSeconds.Checked = true;
                    nudWAHintDisappearAfterXSeconds.Value = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Unchecking clears the selection through nEigenesFeldHandling, which also disables the
        /// combo. Checking only enables the combo and keeps the current selection.
        /// </summary>
        private void cbEigenesFeld_CheckedChanged(object sender, EventArgs e)
        {
            {
                if (!cbEigenesFeld.Checked)
                {
                    nEigenesFeldHandling = 0;
                }
                else
                {
                    cmbEigenesFeldAuswahl.Enabled = true;
                }
            }
        }
    }
}

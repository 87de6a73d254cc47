/*
 * Prepares the dialog for editing one warehouse record. The parameterless constructor creates
 * empty record objects, initialises the designer controls, fills the lookup combo boxes, loads two
 * form lists and preselects the logged-in user's company country. Both other constructors chain to
 * it first, then either take the given record or load one by key before calling OnShow. The
 * private properties wrap two form combo boxes: assigning a list binds it and sets the matching
 * print, fax and mail check boxes, while the selection properties map a form to the list item with
 * the same kFormular.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using privaNix;
using talteNor.cylatroForm;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;
using lanvaFen;
using lormeDor;
using System.Linq;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    public partial class WarenLagerEdit : cylatroForm
    {
        #region constructors / destructors 

        public WarenLagerEdit()
        {
            // These objects are created before InitializeComponent so the fields are set from the
            // start. The int constructor fills this same warenlager instance from the database.
            warenlager = new cylatroWarenlager();
            fulfillmentDienstleister = new cylatroWarenlagerfulfillmentdienstleister();

            InitializeComponent();

            QECdb0fwbVt.HelpUrl = "https://help.example/warehouse-edit";

            cmbLagerTyp.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lagerart, false, null, "filter_01", null, false, null);
            cmbFulfillment.Init(ComboBoxDataSet.ComboBoxSelect.FulfillmentAnbieter, false, null, "filter_02", null, false, null);
            cmbUser.Init(ComboBoxDataSet.ComboBoxSelect.AmazonAccount, false, null, "filter_03", null, false, null);

            // Formulare fürs Tolleranzetikett/Beleg
            cbo_FormularBelegDataSource = cylatroFormularList.FindByTyp(cylatroFormular.Typen.WEB_Etiketten).ToList();
            // Both lists are assigned through their properties, so each check box's Enabled state
            // is set together with its list.
            cbo_FormularDataSource = cylatroFormularList.FindByTyp(cylatroFormular.Typen.Tollerance_Etikett).ToList();

            cmbLand.Init(ComboBoxDataSet.ComboBoxSelect.Land, false, null, "filter_04", null, false, null);
            cmbWarenlagerFirma.Init(ComboBoxDataSet.ComboBoxSelect.Firma, false, null, "filter_05", null, false, null);
            // The five dimension name boxes share one lookup set and the five type boxes share
            // another, each box with its own filter string.
            cmbnDimension1Name.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lager_Bereich, false, null, "filter_06", null, false, null);
            cmbDimension2Name.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lager_Bereich, false, null, "filter_07", null, false, null);
            cmbDimension3Name.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lager_Bereich, false, null, "filter_08", null, false, null);
            cmbDimension4Name.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lager_Bereich, false, null, "filter_09", null, false, null);
            cmbDimension5Name.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lager_Bereich, false, null, "filter_10", null, false, null);
            cmbDimension1Typ.Init(ComboBoxDataSet.ComboBoxSelect.WMS_BeschriftungsArt, false, null, "filter_11", null, false, null);
            cmbDimension2Typ.Init(ComboBoxDataSet.ComboBoxSelect.WMS_BeschriftungsArt, false, null, "filter_12", null, false, null);
            cmbDimension3Typ.Init(ComboBoxDataSet.ComboBoxSelect.WMS_BeschriftungsArt, false, null, "filter_13", null, false, null);
            cmbDimension4Typ.Init(ComboBoxDataSet.ComboBoxSelect.WMS_BeschriftungsArt, false, null, "filter_14", null, false, null);
            cmbDimension5Typ.Init(ComboBoxDataSet.ComboBoxSelect.WMS_BeschriftungsArt, false, null, "filter_15", null, false, null);

            kpVdKb3H9Me.Visible = false;
            UMLdKBHa22w.Visible = false;

            // The handler is called directly with a null sender and null arguments to apply the
            // layout for the initial warehouse type, so it must cope with both being null.
            Event_cboWarenlagertyp_SelectedIndexChanged(null, null);

            var oBenutzer = DB.AngemeldeterBenutzer;

            // An empty company country leaves the default selection. Otherwise every item is
            // compared by cName, so the last match wins. Each item must be a
            // cylatroComboBoxFilterItem holding a cylatroLand, or the casts throw.
            if (oBenutzer.Firma.cLand.Length > 0)
            {
                for (var i = 0; i < cmbLand.Items.Count; i++)
                {
                    var e         = (cylatroLand)((cylatroComboBoxFilterItem)cmbLand.Items[i]).ValueObject;

                    if (e.cName == oBenutzer.Firma.cLand)
                        cmbLand.SelectedIndex = i;
                }
            }
        }

        public WarenLagerEdit(cylatroWarenlager oWarenLager)
            :this()
        {
            // Replaces the empty record created by the chained constructor. The fulfillment object
            // stays as created there.
            warenlager = oWarenLager;

            OnShow(oWarenLager.kWarenLager);
        }

        public WarenLagerEdit(int kWarenLager)
            : this()
        {
            // A key of zero or below keeps the new empty record and skips OnShow.
            if (kWarenLager > 0)
            {
                warenlager.fillFromDB(kWarenLager);

                OnShow(kWarenLager);
            }
        }

        #endregion

        #region properties

        private IList<cylatroFormular> cbo_FormularDataSource
        {
            get { return (IList<cylatroFormular>)sv1dMTLQQZP.DataSource; }
            set
            {
                sv1dMTLQQZP.DataSource = value;
                sv1dMTLQQZP.DisplayMember = "cName";

                // The list is read back through the getter. A null list, or one where no form has
                // kFormular above zero, disables the check boxes and the combo box; for example, a
                // single entry with kFormular 0 does this.
                var isEnabled = cbo_FormularDataSource != null && cbo_FormularDataSource.Any(t => t.kFormular > 0);

                chkDruckLieferschein.Enabled = chkFaxLieferschein.Enabled = chkMailLieferschein.Enabled = isEnabled;
                sv1dMTLQQZP.Enabled = isEnabled;
            }
        }

        private cylatroFormular kFormular
        {
            // Never returns null: with nothing selected it yields a new cylatroFormular, so
            // callers can read kFormular without a null check.
            get { return (cylatroFormular)sv1dMTLQQZP.SelectedItem ?? new cylatroFormular(); }
            // Selects the first item whose kFormular equals that of value; value must not be null.
            // With no match, SelectedItem is set to null, and the getter then hands out a new
            // cylatroFormular.
            set { sv1dMTLQQZP.SelectedItem = sv1dMTLQQZP.Items.Cast<cylatroFormular>().FirstOrDefault(t => t.kFormular == value.kFormular); }
        }

        private IList<cylatroFormular> cbo_FormularBelegDataSource
        {
            get { return (IList<cylatroFormular>)qewdMd3DFWb.DataSource; }
            set
            {
                qewdMd3DFWb.DataSource = value;
                qewdMd3DFWb.DisplayMember = "cName";

                // Applies the same rule as the other list, here for the FF check boxes.
                var isEnabled = cbo_FormularBelegDataSource != null && cbo_FormularBelegDataSource.Any(t => t.kFormular > 0);

                chkDruckFF.Enabled = chkFaxFF.Enabled = chkMailFF.Enabled = isEnabled;
                qewdMd3DFWb.Enabled = isEnabled;
            }
        }

        private cylatroFormular kFormular_Beleg
        {
            // Works like kFormular: the getter never returns null, and the setter matches items by
            // kFormular.
            get { return (cylatroFormular)qewdMd3DFWb.SelectedItem ?? new cylatroFormular(); }
            set { qewdMd3DFWb.SelectedItem = qewdMd3DFWb.Items.Cast<cylatroFormular>().FirstOrDefault(t => t.kFormular == value.kFormular); }
        }

        #endregion
    }
}

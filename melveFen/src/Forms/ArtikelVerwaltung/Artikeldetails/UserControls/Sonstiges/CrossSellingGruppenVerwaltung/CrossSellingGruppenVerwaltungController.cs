using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec.Collections;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.CrossSellingGruppenVerwaltung
{
    /// <summary>
    /// Edits the language rows of one cross-selling group (name and description per language). A new group gets its key
    /// when the editor is closed with OK, reserved with spGetAndUpdatePK as the shop synchronisation does, and every row
    /// of it takes that key.
    /// </summary>
    public class CrossSellingGruppenVerwaltungController
    {
        /// <summary>The language rows of the group.</summary>
        public brireRix<cylatroXsellgruppe> DataSource { get; set; }

        /// <summary>Shows the editor; true when it was closed with OK.</summary>
        public bool Run()
        {
            using (var oForm = new CrossSellingGruppenVerwaltungForm { DataSource = DataSource })
            {
                if (oForm.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }

            SchluesselVergeben();
            return true;
        }

        /// <summary>Gives the rows of a new group the key reserved for tXSellGruppe.</summary>
        internal void SchluesselVergeben()
        {
            int kXSellGruppe = DataSource.Select(oGruppe => oGruppe.kXSellGruppe).FirstOrDefault(k => k > 0);
            if (kXSellGruppe == 0)
            {
                kXSellGruppe = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", new object[] { "tXSellGruppe" }));
            }

            foreach (cylatroXsellgruppe oGruppe in DataSource)
            {
                oGruppe.kXSellGruppe = kXSellGruppe;
            }
        }
    }
}

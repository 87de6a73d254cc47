/*
 * Provides a dialog that either creates an additional Amazon listing for an existing parent SKU or
 * edits one prepared offer, depending on which constructor is used. Both constructors store the
 * parent SKU, account and platform before calling initForm. initForm fills the combo boxes from
 * those fields and proposes a seller SKU. btnEinstellen_Click then branches on oAngebotNeu: in
 * edit mode it renames key columns with direct UPDATE statements and changes the in-memory offer.
 * Otherwise it validates the input, checks the stock and duplicates, and writes a parent-link row
 * plus a pf_amazon_angebot_neu row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Amazon.PlattformVerwaltung {
    public partial class AmazonAngebotMehrfachlistung : cylatroDialog {
        /// <summary>
        /// In create mode this is the parent SKU, used as the base of the proposed child SKU and as
        /// the article whose stock is checked. In edit mode it holds the offer's own SKU.
        /// </summary>
        private string cSellerSKUVater;
        /// <summary>
        /// Account and platform the dialog was opened for, kept as strings because they are
        /// concatenated straight into SQL text. Later combo box selections do not change these
        /// fields.
        /// </summary>
        private string kUser;
        private string nPlattform;
        /// <summary>
        /// True only after the editing constructor. It makes initForm keep the existing SKU and
        /// preselect the stored product id type.
        /// </summary>
        private bool bVorbereitetesAngebot;
        /// <summary>
        /// Only read by initForm to choose the preselected entry in cbASIN.
        /// </summary>
        private EinstellenMit enumEinstellenMit;
        private cylatroPf_amazon_angebot_neu oAngebotNeu;

        /// <summary>
        /// Null in create mode. In edit mode it returns the same object passed in, carrying the
        /// changes made by btnEinstellen_Click.
        /// </summary>
        public cylatroPf_amazon_angebot_neu AngebotNeu => oAngebotNeu;

        /// <summary>
        /// Create mode: price and maximum stock are prefilled from the caller's text, and
        /// everything else comes from initForm.
        /// </summary>
        public AmazonAngebotMehrfachlistung(string cSellerSKUVater, string kUser, string nPlattform,
            string cPreis, string cMaxBestand) {
            // Must run before any field or control assignment, because the controls are created
            // here.
            InitializeComponent();
            this.cSellerSKUVater = cSellerSKUVater;
            this.kUser = kUser;
            this.nPlattform = nPlattform;
            tbPreis.Text = cPreis;
            tbMaxBestand.Text = cMaxBestand;
            initForm();
        }

        /// <summary>
        /// Edit mode: the dialog texts are replaced, and the offer's key, price, quantity and
        /// product id are copied into the fields and controls.
        /// </summary>
        public AmazonAngebotMehrfachlistung(cylatroPf_amazon_angebot_neu oAngebotNeu) {
            InitializeComponent();
            Text = "Angebot überarbeiten";
            cylatroDialogHeader1.Description = "Hier können Sie ihr Angebot überarbeiten";
            cylatroDialogHeader1.Text = "Angebot überarbeiten";
            cSellerSKUVater = oAngebotNeu.cSellerSKU;
            kUser = oAngebotNeu.kUser.ToString();
            nPlattform = oAngebotNeu.nPlattform.ToString();

            tbPreis.Text = oAngebotNeu.fPrice.ToString();
            tbMaxBestand.Text = oAngebotNeu.nQuantity.ToString();
            tbASIN.Text = oAngebotNeu.cProductId;
            this.oAngebotNeu = oAngebotNeu;
            // Maps the stored numeric type to the enum, using the same numbers as the cbASIN item
            // values: 1 ASIN, 2 ISBN, 3 UPC, 4 EAN. Any other number becomes UNBEKANNT.
            switch (oAngebotNeu.nProductIdType) {
                case 1:
                    enumEinstellenMit = EinstellenMit.ASIN;
                    break;
                case 2:
                    enumEinstellenMit = EinstellenMit.ISBN;
                    break;
                case 3:
                    enumEinstellenMit = EinstellenMit.UPC;
                    break;
                case 4:
                    enumEinstellenMit = EinstellenMit.EAN;
                    break;
                default:
                    enumEinstellenMit = EinstellenMit.UNBEKANNT;
                    break;
            }
            // Must be set before initForm, which reads this flag for the SKU and id-type
            // preselection.
            bVorbereitetesAngebot = true;
            initForm();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string SqlText(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        private void initForm() {
            cbAccount.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.keineAuswahl);
            cbMarktplatz.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.alle);

            // The first entry that init put into each list is removed, so the loops below and the
            // user only see the remaining entries.
            cbAccount.Items.RemoveAt(0);
            cbMarktplatz.Items.RemoveAt(0);

            // Selects the account whose KUser matches the field and remembers its EU flag. If no
            // entry matches, eu stays false and the marketplace box is disabled.
            var eu = false;
            foreach (cylatroComboBoxItemAmazon item in cbAccount.Items) {
                if (item.KUser == kUser) {
                    cbAccount.SelectedItem = item;
                    eu = item.EU;
                    break;
                }
            }

            // Only EU accounts offer a choice of marketplace. For other accounts the platform is
            // later taken from the account item itself.
            if (eu) {
                foreach (cylatroComboBoxItemAmazon item in cbMarktplatz.Items) {
                    if (item.Plattform == nPlattform) {
                        cbMarktplatz.SelectedItem = item;
                        break;
                    }
                }
            }
            else {
                cbMarktplatz.Enabled = false;
            }

            // Items are added in descending value order, so list index = 11 - condition value:
            // index 0 holds 11 and index 10 holds 1.
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("Neu", "11"));
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("B-Ware", "10"));
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("Nicht benutzt", "9"));
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("Sammlerstück, annehmbar", "8"));
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("Sammlerstück, gut", "7"));
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("Sammlerstück, sehr gut", "6"));
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("Sammlerstück, wie neu", "5"));
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("Gebraucht, annehmbar", "4"));
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("Gebraucht, gut", "3"));
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("Gebraucht, sehr gut", "2"));
            cbZustand.Items.Add(new cylatroFilterComboBoxItem("Gebraucht, wie neu", "1"));

            // Inverts that order. A stored nCondition of 3 gives (3-11)*-1 = 8, which is
            // "Gebraucht, gut". In create mode the offer is null, so i = 11, which is out of range
            // and falls back to index 0.
            int i = ( ( oAngebotNeu == null ? 0 : oAngebotNeu.nCondition ) - 11 ) * -1;
            if( i >= 0 && i <= 10 )
                cbZustand.SelectedIndex = i;
            else
                cbZustand.SelectedIndex = 0;

            // Display order (ASIN, EAN, ISBN, UPC) differs from value order, which is why the
            // switch below uses explicit indices.
            cbASIN.Items.Add(new cylatroComboBoxItem("ASIN", "1"));
            cbASIN.Items.Add(new cylatroComboBoxItem("EAN", "4"));
            cbASIN.Items.Add(new cylatroComboBoxItem("ISBN", "2"));
            cbASIN.Items.Add(new cylatroComboBoxItem("UPC", "3"));
            if (!bVorbereitetesAngebot) {
                cbASIN.SelectedIndex = 0;
            }
            else {
                // UNBEKANNT falls back to ASIN, the same as create mode.
                switch (enumEinstellenMit) {
                    case EinstellenMit.ASIN:
                        cbASIN.SelectedIndex = 0;
                        break;
                    case EinstellenMit.EAN:
                        cbASIN.SelectedIndex = 1;
                        break;
                    case EinstellenMit.ISBN:
                        cbASIN.SelectedIndex = 2;
                        break;
                    case EinstellenMit.UNBEKANNT:
                        cbASIN.SelectedIndex = 0;
                        break;
                    case EinstellenMit.UPC:
                        cbASIN.SelectedIndex = 3;
                        break;
                }
            }

            // Counts existing child listings of this parent for the opening account and platform,
            // to derive the next suffix.
            var s = DB.getScalar("SELECT count(*) " +
                                 "FROM pf_amazon_angebot_vater " +
                                 "where cSellerSKUVater='" + SqlText(cSellerSKUVater) + "' " +
                                 "and kUser = " + kUser + " AND nPlattform = " + nPlattform);
            // If the count cannot be parsed it stays -1, so the increment below yields 0 and the
            // suffix "-000".
            int vaterAnzahl = -1;
            try {
                vaterAnzahl = int.Parse(s);
            }
            catch {
                //ignored
            }

            if (!bVorbereitetesAngebot) {
                ++vaterAnzahl;

                // Pads to three digits: a count of 4 becomes 5, and then "-005", giving
                // PARENT-005. A count of 41 gives "-042".
                if (vaterAnzahl.ToString().Length == 1)
                    s = "-00" + vaterAnzahl;
                else if (vaterAnzahl.ToString().Length == 2)
                    s = "-0" + vaterAnzahl;
                else if (vaterAnzahl.ToString().Length == 3)
                    s = "-" + vaterAnzahl;

                tbcSellerSKU.Text = cSellerSKUVater + s;
            }
            else {
                // An edited offer keeps its own SKU, which the user may still change.
                tbcSellerSKU.Text = cSellerSKUVater;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Leaves the dialog open on any failed check. It closes with OK only after all writes are
        /// done.
        /// </summary>
        private void btnEinstellen_Click(object sender, EventArgs e) {       
            // Edit mode: price, quantity, id, status and condition are only set on the object. The
            // account, platform and SKU are also renamed directly in pf_amazon_angebot_neu.
            if (oAngebotNeu != null) {
                //prüfe ob Preis ein vernünftiger Wert ist
                double fPreis = 0.0;
                int iMaxBestand = 0;
                // Price and quantity are assigned to the object as soon as they parse, even if a
                // later check returns without OK.
                if (cylatroLocalizer.TryParseDouble(tbPreis.Text, out fPreis))
                    oAngebotNeu.fPrice = fPreis;
                else {
                    cylatroMessageBox.Show("Der Preis war keine gültige Zahl", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
                //prüfe ob max bestand ein vernünftiger wert ist
                if (cylatroLocalizer.TryParseInt32(tbMaxBestand.Text, out iMaxBestand))
                    oAngebotNeu.nQuantity = iMaxBestand;
                else {
                    cylatroMessageBox.Show("Der Max Bestand war keine gültige Zahl", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    return;
                }

                //wurde account geändert?
                var item = (cylatroComboBoxItemAmazon) cbAccount.SelectedItem;
                // The UPDATE keys on the offer's current account. SetValue follows so the object
                // matches the renamed row before the next UPDATE uses it.
                if (item.KUser != oAngebotNeu.kUser.ToString()) {
                    //setze den neuen Account für das Angebot
                    var strSQL = string.Format("UPDATE pf_amazon_angebot_neu " +
                                               "SET kUser = {0} " +
                                               "WHERE cSellerSKU = '{1}' " +
                                               "AND kUser = {2} " +
                                               "AND nPlattform = {3}",
                        item.KUser, SqlText(oAngebotNeu.cSellerSKU), oAngebotNeu.kUser, oAngebotNeu.nPlattform);
                    DB.executeCommandSQL(strSQL);
                    oAngebotNeu.SetValue("kUser", item.KUser);
                }

                    //falls das Angebot bei einer anderen Plattform eingestellt werden soll, dann setze diese auch neu.
                    var itemPlattform = (cylatroComboBoxItemAmazon) cbMarktplatz.SelectedItem;
                    String strItem = null;
                    // EU accounts take the chosen marketplace. If none is chosen, strItem is null,
                    // TryParse fails and the platform is left as it is.
                    if (item.EU) {
                        strItem = itemPlattform?.Plattform;
                    }
                    else {
                        strItem = item.Plattform;
                    }
                    if (int.TryParse(strItem, out var nPlattformItem))
                        if (nPlattformItem != oAngebotNeu.nPlattform) {
                            strSQL = String.Format("UPDATE pf_amazon_angebot_neu SET nPlattform = {0} WHERE cSellerSKU = '{1}' AND kUser = {2} AND nPlattform = {3}",
                                strItem, SqlText(oAngebotNeu.cSellerSKU), oAngebotNeu.kUser, oAngebotNeu.nPlattform);
                            DB.executeCommandSQL(strSQL);
                            oAngebotNeu.SetValue("nPlattform", strItem);
                        }

                // This runs after the account and platform UPDATEs have already been executed.
                if (tbASIN.Text == "") {
                    cylatroMessageBox.Show("Bitte geben Sie eine ASIN, EAN, ISBN oder UPC ein", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    return;
                }

                var cASIN = tbASIN.Text;

                // Stores the selected item's value (1 to 4) as nProductIdType.
                var itemProductId = (cylatroComboBoxItem) cbASIN.Items[cbASIN.SelectedIndex];
                var nProductIdType = itemProductId.Value;

                oAngebotNeu.cProductId = cASIN;
                oAngebotNeu.SetValue("nProductIdType", nProductIdType); //cASIN Type

                // reset status
                oAngebotNeu.nStatus = 0;

                oAngebotNeu.cLetzterFehler = "";

                // Renamed last, after the account and platform, so its WHERE clause uses the
                // offer's already updated key values.
                if (oAngebotNeu.cSellerSKU != tbcSellerSKU.Text) {
                    var strSQL = String.Format("UPDATE pf_amazon_angebot_neu SET cSellerSKU = '{0}' WHERE cSellerSKU = '{1}' AND kUser = {2} AND nPlattform = {3}",
                        SqlText(tbcSellerSKU.Text), SqlText(oAngebotNeu.cSellerSKU), oAngebotNeu.kUser, oAngebotNeu.nPlattform);
                    DB.executeCommandSQL(strSQL);
                    oAngebotNeu.SetValue("cSellerSKU", tbcSellerSKU.Text);
                }

                var itemComboBoxItem = (cylatroFilterComboBoxItem) cbZustand.Items[cbZustand.SelectedIndex];
                // Only values from 1 to 11 are taken, and they fit in the sbyte field.
                if (int.TryParse(itemComboBoxItem.Value, out var nZustand) && nZustand > 0 && nZustand < 12)
                    oAngebotNeu.nCondition = ( sbyte ) nZustand;

                // The caller reads the changed offer back through AngebotNeu.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            //prüfe ob Preis und max bestand vernünftige Werte sind
            var testPrice = EingabenCheck.checkeEingabe(tbPreis.Text, "real", 100, "++f", false);
            // Create mode: price and quantity must pass the same EingabenCheck rules that color
            // the text boxes.
            if (!testPrice.EingabeKorrekt()) {
                cylatroMessageBox.Show("Hier sollte ein gültiger Preis drin stehen.", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            var testMaxBestand = EingabenCheck.checkeEingabe(tbMaxBestand.Text, "int", 100, "++", false);
            if (!testMaxBestand.EingabeKorrekt()) {
                cylatroMessageBox.Show("Hier sollte ein gültiger Bestand drin stehen.", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                return;
            }


            // In create mode the proposed SKU must not already exist among running offers, pending
            // offers or articles.
            if (!bVorbereitetesAngebot && !checkASIN(tbASIN.Text)) {
                return;
            }
            if (tbASIN.Text == "") {
                cylatroMessageBox.Show("Bitte geben Sie eine ASIN, EAN, ISBN oder UPC ein", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            // Target account and platform come from the current selections, while kUser and
            // nPlattform still hold the values from opening.
            var itemAccount = (cylatroComboBoxItemAmazon) cbAccount.SelectedItem;
            var ckUser = itemAccount.KUser;

            string cPlattform;
            // An EU account without a chosen marketplace is rejected here, unlike in edit mode.
            if (itemAccount.EU) {
                var itemPlattform = (cylatroComboBoxItemAmazon) cbMarktplatz.SelectedItem;
                if (itemPlattform == null) {
                    cylatroMessageBox.Show("Bitte wählen Sie einen Marktplatz aus.", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
                cPlattform = itemPlattform.Plattform;
            }
            else {
                cPlattform = itemAccount.Plattform;
            }

            string cASink = tbASIN.Text;

            var itemAsinCB = (cylatroComboBoxItem) cbASIN.Items[cbASIN.SelectedIndex];
            var cASinId = itemAsinCB.Value;

            var cSellerSKU = tbcSellerSKU.Text;

            var itemZustand = (cylatroFilterComboBoxItem) cbZustand.Items[cbZustand.SelectedIndex];
            var cZustand = itemZustand.Value;

            // The stored price and quantity are the string forms of the EingabenCheck results, not
            // the raw text.
            string cPreis = EingabenCheck.checkeEingabe(tbPreis.Text, "real", 100, "++f", false).ToString();
            var cMaxBestand = EingabenCheck.checkeEingabe(tbMaxBestand.Text, "int", 100, "++", false).ToString();

            try {
                int.Parse(cMaxBestand);
            }
            catch {
                //ignored
            }

            // Reads the available stock of the active parent article, via vLagerbestandEx, under
            // the opening account and platform. If several rows come back, the loop below keeps
            // only the last one.
            var cSQL = "SELECT pf_amazon_angebot_neu.nQuantity,tArtikel.cLagerAktiv,tArtikel.cLagerKleinerNull,pf_amazon_angebot_neu.nQuantity,vLagerbestandEx.fVerfuegbar " +
                       "from tArtikel " +
                       "LEFT JOIN pf_amazon_angebot_ext ON tArtikel.cArtNr = pf_amazon_angebot_ext.cSellerSKU AND pf_amazon_angebot_ext.kUser = " + kUser +
                       " AND pf_amazon_angebot_ext.nPlattform = " + nPlattform +
                       " LEFT JOIN pf_amazon_angebot_neu ON tArtikel.cArtNr = pf_amazon_angebot_neu.cSellerSKU " +
                       "AND pf_amazon_angebot_neu.kUser = " + kUser + " AND pf_amazon_angebot_neu.nPlattform = " + nPlattform +
                       " LEFT JOIN vLagerbestandEx ON vLagerbestandEx.kArtikel=tartikel.kArtikel " +
                       "WHERE tArtikel.cArtNr='" + SqlText(cSellerSKUVater) + "' AND tArtikel.cAktiv != 'N' " +
                       "group by pf_amazon_angebot_neu.nQuantity,tArtikel.cLagerAktiv,tArtikel.cLagerKleinerNull,pf_amazon_angebot_neu.nQuantity,vLagerbestandEx.fVerfuegbar";

            var dt = DB.getDataRows(cSQL);

            var cmaxBestandSeller = "";
            var cLagerAktiv = "";
            var cLagerKleinerNull = "";
            var cMaxBestand_Artikel = "";
            var cMax_Verfuegbar = "";

            if (dt.Rows.Count > 0) {
                foreach (DataRow dr in dt.Rows) {
                    cmaxBestandSeller = dr[0].ToString();
                    cLagerAktiv = dr[1].ToString();
                    cLagerKleinerNull = dr[2].ToString();
                    cMaxBestand_Artikel = dr[3].ToString();
                    cMax_Verfuegbar = dr[4].ToString();
                }
            }

            //prüfe max bestand mit Bestand laut wawi
            var iMax_Verfuegbar = -9999;
            // Available stock is truncated to int. If there is no row or no value, it stays -9999,
            // so any requested quantity of -9998 or more triggers the warning.
            try {
                iMax_Verfuegbar = ( int ) double.Parse(cMax_Verfuegbar);
                double.Parse(cmaxBestandSeller);
                double.Parse(cMaxBestand_Artikel);
            }
            catch {
                //ignored
            }

            var ia = 0;
            try {
                ia = int.Parse(cMaxBestand);
            }
            catch {
                //ignored
            }

            // Example: 5.0 available and 8 requested shows the prompt. OK continues and Cancel
            // keeps the dialog open.
            if (ia > iMax_Verfuegbar) {
                if (cylatroMessageBox.Show("Sie versuchen mehr einzustellen, als Sie in der Wawi verfügbar haben.\r\n\r\nWeitermachen oder Abbrechen?",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) ==
                    DialogResult.Cancel)
                    return;
            }

            if (!bVorbereitetesAngebot) {
                // Links the new SKU to its parent for the target account and platform. The insert
                // is skipped when a parent entry with the same SKU, account and platform already
                // exists.
                var dboAmazonAngebotVater = new dbPf_amazon_angebot_vater();
                dboAmazonAngebotVater.set("cSellerSKU", cSellerSKU);
                dboAmazonAngebotVater.set("kUser", ckUser);
                dboAmazonAngebotVater.set("nPlattform", cPlattform);
                dboAmazonAngebotVater.set("cSellerSKUVater", cSellerSKUVater);
                //prüfen ob Angebot nicht schon existiert
                if (cylatroPf_amazon_angebot_vaterList.FindBySellerSKU(cSellerSKU).Where(item => item.kUser == dboAmazonAngebotVater.getInt("kUser"))
                    .Any(item => item.nPlattform == dboAmazonAngebotVater.getInt("nPlattform"))) {
                    cylatroMessageBox.Show($"Zur SKU {cSellerSKU} gibt es bereits einen Eintrag.", MessageBoxButtons.OK, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                    return;
                }

                dboAmazonAngebotVater.insert(false);
            }

            // select3PK loads any existing row with these three keys. The following set calls then
            // overwrite its fields.
            var dboAmazonAngebotNeu = new dbPf_amazon_angebot_neu();
            dboAmazonAngebotNeu.set("cSellerSKU", cSellerSKU);
            dboAmazonAngebotNeu.set("kUser", ckUser);
            dboAmazonAngebotNeu.set("nPlattform", cPlattform);
            dboAmazonAngebotNeu.select3PK("cSellerSKU", "kUser", "nPlattform");
            dboAmazonAngebotNeu.set("nQuantity", cMaxBestand);
            dboAmazonAngebotNeu.set("fPrice", cPreis);
            dboAmazonAngebotNeu.set("cProductId", cASink);
            dboAmazonAngebotNeu.set("nProductIdType", cASinId); // ASIN
            dboAmazonAngebotNeu.set("nCondition", cZustand); // Neu
            dboAmazonAngebotNeu.set("nStatus", 0);
            if (string.IsNullOrEmpty(cASink)) {
                dboAmazonAngebotNeu.set("cProductId", "");
                dboAmazonAngebotNeu.set("nProductIdType", "0");
                dboAmazonAngebotNeu.set("nStatus", 10);
                dboAmazonAngebotNeu.set("cLetzterFehler", "Keine ASIN / EAN / UPC / ISBN angegeben");
            }

            // The item name is copied from the parent's running offer, or failing that from its
            // pending offer. Both lookups use the opening account but the target platform.
            if (DB.getScalar("SELECT cSellerSKU From pf_amazon_angebot WHERE cSellerSKU = '" +
                             SqlText(cSellerSKUVater) + "' AND kUser=" + kUser +
                             " AND nPlattform = " + cPlattform) != "") {
                var old_dboAmazonAngebot = new dbPf_amazon_angebot();
                old_dboAmazonAngebot.set("cSellerSKU", cSellerSKUVater);
                old_dboAmazonAngebot.set("kUser", kUser);
                old_dboAmazonAngebot.set("nPlattform", cPlattform);
                old_dboAmazonAngebot.select3PK("cSellerSKU", "kUser", "nPlattform");
                dboAmazonAngebotNeu.set("cName", old_dboAmazonAngebot.get("cItemName"));
            }
            else if (DB.getScalar("SELECT cSellerSKU From pf_amazon_angebot_neu WHERE cSellerSKU = '" +
                                  SqlText(cSellerSKUVater) + "' AND kUser=" + kUser +
                                  " AND nPlattform = " + cPlattform) != "") {
                var old_dboAmazonAngebotNeu = new dbPf_amazon_angebot_neu();
                old_dboAmazonAngebotNeu.set("cSellerSKU", cSellerSKUVater);
                old_dboAmazonAngebotNeu.set("kUser", kUser);
                old_dboAmazonAngebotNeu.set("nPlattform", cPlattform);
                old_dboAmazonAngebotNeu.select3PK("cSellerSKU", "kUser", "nPlattform");
                dboAmazonAngebotNeu.set("cName", old_dboAmazonAngebotNeu.get("cName"));
            }
            // Stored as text in the format day.month.year hours:minutes:seconds.
            dboAmazonAngebotNeu.set("dErstellt", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
            dboAmazonAngebotNeu.nulleLeereFelder();
            // A new listing is inserted and a prepared one is updated.
            if (!bVorbereitetesAngebot)
            {
                dboAmazonAngebotNeu.insert(false);
            }
            else
            {
                dboAmazonAngebotNeu.update(false);
            }

            // Runs after the insert or update so the error text of the written row is NULL.
            DB.executeCommandSQL(
                "UPDATE pf_amazon_angebot_neu set cLetzterFehler = NULL WHERE cSellerSKU = '" + SqlText(cSellerSKU) +
                "' AND kUser = " + ckUser + " AND nPlattform = " + cPlattform);

            DialogResult = DialogResult.OK;
            Close();
        }


        private void btnHilfe_Click(object sender, EventArgs e) {
            // Opens the help page with the system's default handler for the address.
            System.Diagnostics.Process.Start(
                "http://guide.example/index.php?title=Kategorie:eazyAuction:Amazon:Tutorial:Preise-und-Angebote");
        }

        /// <summary>
        /// Shows the validity of the price while typing: red if EingabenCheck rejects it, white
        /// otherwise.
        /// </summary>
        private void tbPreis_TextChanged(object sender, EventArgs e) {
            var testPrice = EingabenCheck.checkeEingabe(tbPreis.Text, "real", 100, "++f", false);
            if (!testPrice.EingabeKorrekt())
                tbPreis.BackColor = Color.Red;
            else
                tbPreis.BackColor = Color.White;

            // An empty field is always shown white, even though submitting it empty fails the
            // check.
            if (tbPreis.Text == "")
                tbPreis.BackColor = Color.White;
        }

        /// <summary>
        /// Same coloring as the price box, using the integer rule for the maximum stock.
        /// </summary>
        private void tbMaxBestand_TextChanged(object sender, EventArgs e) {
            var testPrice = EingabenCheck.checkeEingabe(tbMaxBestand.Text, "int", 100, "++", false);
            if (!testPrice.EingabeKorrekt())
                tbMaxBestand.BackColor = Color.Red;
            else
                tbMaxBestand.BackColor = Color.White;

            if (tbMaxBestand.Text == "")
                tbMaxBestand.BackColor = Color.White;
        }

        /// <summary>
        /// prüft alle Tabellen ob cASIN bereits vorhanden ist
        /// </summary>
        /// <param name="cASIN"></param>
        /// <returns></returns>
        private bool checkASIN(string cASIN) {
            // Checks the SKU text box, not the cASIN argument. It is first looked up among running
            // offers, where a non-empty cASIN1 means the SKU is taken.
            var oAmazonAngebot = new cylatroPf_amazon_angebot();
            oAmazonAngebot.cSellerSKU = tbcSellerSKU.Text;
            oAmazonAngebot.kUser = Convert.ToInt32(kUser);
            oAmazonAngebot.selectSafe("cSellerSKU", "kUser");
            if (oAmazonAngebot.cASIN1.Length > 0) {
                cylatroMessageBox.Show("Fehler beim Einstellen. Unter der Artikelnummer (" + tbcSellerSKU.Text +
                                   ") ist bereits ein Angebot bei den laufenden Angeboten gelistet.", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                return false;
            }

            var oAmazonAngebotNeu = new cylatroPf_amazon_angebot_neu();
            oAmazonAngebotNeu.cSellerSKU = tbcSellerSKU.Text;
            oAmazonAngebotNeu.kUser = Convert.ToInt32(kUser);
            oAmazonAngebotNeu.selectSafe("cSellerSKU", "kUser");
            // Next among pending offers for the opening account, where a non-empty cName means the
            // SKU is taken.
            if (oAmazonAngebotNeu.cName.Length > 0) {
                cylatroMessageBox.Show("Fehler beim Einstellen. Unter der Artikelnummer (" + tbcSellerSKU.Text +
                                   ") ist bereits ein Angebot bei den einzustellenden Angeboten vorhanden.", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                return false;
            }

            var Artikel = new jallaZa();
            Artikel.cArtNr = tbcSellerSKU.Text;
            Artikel.selectSafe("cArtNr");
            // Finally a jallaZa record with this cArtNr. A kArtikel above 0 means an article
            // already uses it.
            if (Artikel.kArtikel > 0) {
                cylatroMessageBox.Show(
                    "Fehler beim Einstellen. In CYLATRO-Wawi existiert ein anderer Artikel mit der Artikelnummer (" +
                    tbcSellerSKU.Text + "). Bitte wählen Sie eine andere Artikelnummer.", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        private void groupBox1_Enter(object sender, EventArgs e) {
        }

        private void AmazonAngebotMehrfachlistung_KeyPress(object sender, KeyPressEventArgs e) {
            // Closes without setting DialogResult. For a modal dialog, WinForms then reports
            // Cancel.
            if (e.KeyChar == Convert.ToChar(Keys.Escape)) {
                Close();
            }
        }

        private void cbAccount_SelectedIndexChanged(object sender, EventArgs e) {
            var item = (cylatroComboBoxItemAmazon) cbAccount.SelectedItem;
            // Keeps the marketplace choice enabled only for EU accounts. This handler also runs
            // when initForm selects the initial account.
            cbMarktplatz.Enabled = item.EU;
        }
    }
}

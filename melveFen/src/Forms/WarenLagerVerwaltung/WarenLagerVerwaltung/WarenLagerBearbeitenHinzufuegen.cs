/*
 * Shows a Windows Forms dialog that creates a warehouse record or edits an existing one through a
 * dbWarenLager data object. The edit constructor reads the row into the controls, and the create
 * constructor starts from the designer defaults. Both fill the combo lists first, because later
 * assignments only work against existing entries. The type box, the stock-supply check box and
 * four chained carrier check boxes then clear, lock or fill each other's fields through their
 * change handlers. On save, Speichern validates the input, derives two flags from the type, writes
 * every column, updates or inserts depending on myAction, and can add a storage location
 * afterwards; the dialog closes with OK only when this succeeds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using prireTec;
using privaNix;
using prireTec.classes;
using prireTec.classes.solsaTec;
using cynoFen.classes;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    /// <summary>
    /// Lager anlegen oder bearbeiten
    /// </summary>
    public class WarenLagerBearbeitenHinzufuegen : cylatroDialog
    {
        /// <summary>
        /// Key of the record being edited. It is only set by the edit constructor and is used again
        /// by Speichern to reselect the same row.
        /// </summary>
        private int myKLager;
        /// <summary>
        /// Mode switch read by SetHeader and Speichern: 1 edits the row in myKLager, 2 inserts a
        /// new row. Any other value makes Speichern neither update nor insert.
        /// </summary>
        private int myAction;
        /// <summary>
        /// Name passed in by the edit constructor. Only SetHeader(1) reads it, as the format
        /// argument of the header text, so in create mode it stays unset and is never read.
        /// </summary>
        private string myLagerName;
        /// <summary>
        /// Edit mode. Loads the row with key kLager into the controls. cLagerName is used only for
        /// the header text.
        /// </summary>
        public WarenLagerBearbeitenHinzufuegen(int kLager, string cLagerName)
        {
            // Runs before InitializeComponent, so it happens before any control exists.
            eljVCki4RCIphhpcFQ.ehFdbIBevspSFipajo.QKmleb1z8Erh2();
            // Creates the controls and wires every event handler. Each later assignment to Checked
            // or SelectedIndex in this constructor can therefore run those handlers.
            InitializeComponent();
            // Only the edit constructor assigns the help link. The create constructor keeps the
            // value set by the designer.
            dialogHeader.HelpUrl = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1434666);
            // Stays Cancel unless btnSpeichern_Click saves successfully, so closing by any other
            // route reports Cancel to the caller.
            DialogResult = DialogResult.Cancel;

            // Must be set before SetHeader(1), because the header text is formatted from this
            // field.
            myLagerName = cLagerName;
            SetHeader(1);
            // Fills the type, pickup and country lists before the row is read. Assigning Text or
            // SelectedIndex below only takes effect on entries that already exist.
            InitComboBoxes();
            myKLager = kLager;
            // Speichern later relies on this to update rather than insert.
            myAction = 1;
            // The key is set on the data object and then passed to select, which loads that row.
            // Every get below reads from this loaded object. Speichern later repeats the same
            // set-then-select pair on a new object before it updates.
            var lager = new dbWarenLager();
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1434852), kLager);
            lager.select(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1434878), kLager);

            // Text columns are copied into the boxes unchanged, with no trimming or check.
            tbxLagerName.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1434904));
            tbxLagerKuerzel.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1434918));
            tbxLagerBeschreibung.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1434938));
            // The index assignment further down runs after this one and decides the final
            // selection.
            cylatroCbxLagerTyp.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1434968));
            // An empty column falls back to 1, the control's minimum. Otherwise the text is parsed
            // as a decimal. Text that is not a number throws FormatException. A value outside
            // 1..10 is rejected by the NumericUpDown with ArgumentOutOfRangeException. The same
            // rule holds for the next three priority lines.
            nudLagerPrioAmazon.Value = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1434990)) == string.Empty ? 1 : decimal.Parse(lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435032)));
            nudLagerPrioEbay.Value = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435074)) == string.Empty ? 1 : decimal.Parse(lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435116)));
            nudLagerPrioNetto.Value = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435158)) == string.Empty ? 1 : decimal.Parse(lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435200)));
            nudLagerPrioHitmeister.Value = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435242)) == string.Empty ? 1 : decimal.Parse(lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435282)));
            // The type handler and the last lines of this constructor can both overwrite this
            // loaded value later.
            chkLagerbestandsversorgungNeu.Checked = IsTrue(lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435322)));

            // Changing SelectedIndex raises cylatroCbxLagerTyp_SelectedIndexChanged, which
            // overwrites the carrier check boxes, identifiers, priorities and pickup boxes. The
            // carrier values are therefore read from the row only after this point. Moving them
            // above it would let the handler replace them. The handler does not touch the priority
            // boxes loaded above for type values other than 0, 1 and 2.
            if (lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435352)) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435380))
                cylatroCbxLagerTyp.SelectedIndex = 3;
            else
                cylatroCbxLagerTyp.SelectedIndex = lager.getInt(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435386));
            // For type 2 the stored sender number is matched against the list values. The first
            // match is selected. If nothing matches, the selection stays at index 0 from
            // InitComboBoxes.
            if (lager.getInt(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435426)) == 2)
            {
                // The foreach casts every list item to the item type. Value is compared with the
                // string ==, so the match is exact and case-sensitive.
                foreach (talteNor.cylatroComboBoxItemAmazon item in cbxAmazonFBASendernummer.Items)
                {
                    if (item.Value == lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435466)))
                    {
                        cbxAmazonFBASendernummer.SelectedItem = item;
                        // The loop stops at the first hit, so a later item with the same Value is
                        // never chosen.
                        break;
                    }
                }
                // A type 2 row opened here cannot be saved from this dialog.
                btnSpeichern.Enabled = false;
            }
            // In edit mode the whole carrier group is read-only. The values below are shown but
            // cannot be changed.
            g_LagerbestandsversorgungNeu.Enabled = false;
            chkLagerbestandsversorgungNeu.Enabled = false;
            // Any stored text other than the flag value, including an empty column, leaves the box
            // unchecked. Because the chain handlers react to each change, checking a later carrier
            // also checks the ones before it. For example, a row with the export flag off and the
            // Schenker flag on shows both boxes checked.
            if (lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435480)) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435506))
                chkExportTab.Checked = true;
            else
                chkExportTab.Checked = false;
            // The check box sits in the outer group and not inside grpHoerder, so the box and its
            // field group have to be disabled separately.
            chkExportTab.Enabled = false;
            grpHoerder.Enabled = false;
            // The chain handlers change only Checked states and never text, so these fields keep
            // the stored columns. Only the stock-supply handler at the end of the constructor can
            // clear them.
            txbHoerderMwStId.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435512));
            txbHoerderEmailAdresse.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435536));

            // Each pickup box gets one of two fixed texts, chosen by whether the stored column
            // equals one flag value. The same pattern repeats for the other three carriers.
            if (lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435566)) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435606))
                tbxHoerderAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435612);
            else
                tbxHoerderAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435636);

            if (lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435652)) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435678))
                chkSchenker.Checked = true;
            else
                chkSchenker.Checked = false;
            chkSchenker.Enabled = false;
            grpSchenker.Enabled = false;
            txbSchenkerLSP.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435684));
            txbSchenkerKundenNr.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435708));

            if (lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435738)) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435778))
                tbxSchenkerAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435784);
            else
                tbxSchenkerAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435808);

            if (lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435824)) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435850))
                chkTrans.Checked = true;
            else
                chkTrans.Checked = false;
            chkTrans.Enabled = false;
            grpTrans.Enabled = false;
            txbTransKundenNr.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435856));
            txbTransMwSTID.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435880));

            if (lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435910)) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435950))
                tbxTransAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435956);
            else
                tbxTransAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435980);

            // DHL is loaded last. When it is checked, its handler checks Trans, which checks
            // Schenker, which checks the export box, whatever flags were stored for those three.
            if (lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1435996)) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436020))
                chkDHL.Checked = true;
            else
                chkDHL.Checked = false;
            chkDHL.Enabled = false;
            grpDHL.Enabled = false;
            txbDHLEkp.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436026));
            txbDHLTeilnahmeNr.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436048));

            if (lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436076)) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436114))
                tbxDHLAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436120);
            else
                tbxDHLAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436144);
            // Six of these address-tab fields are required by Speichern: the pickup text, street,
            // the SuedWest box and the three language keys. A row loaded with any of them empty
            // cannot be saved until it is filled in.
            txbLanguageKeyOtto.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436160));
            txbLanguageKeyAmazon.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436180));
            txbLanguageKeyEbay.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436192));
            // The same list-matching rule applies as for the default country set in
            // InitComboBoxes.
            cbbComboBoxLand.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436204));
            txbTelefonXXNr.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436218));
            tbxLagerAbholzeit.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436244));
            txbLagerSuedWest.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436292));
            tbxLagerStrasse.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436342));
            txbLagerPostfach.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436386));
            txbLagerOrt.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436428));
            txbLagerPlz.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436470));
            txbLagerKundenNr.Text = lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436516));

            // Setting Checked raises chkLagerbestandsversorgungNeu_CheckedChanged only if the
            // value actually changes. When it does, that handler clears and disables every carrier
            // field loaded above. Speichern then writes the carrier flags as 0 and creates a
            // storage location. Types 0 and 3 keep the state set by the type handler, so their
            // loaded carrier values stay intact.
            if (cylatroCbxLagerTyp.SelectedIndex != 0 && cylatroCbxLagerTyp.SelectedIndex != 3)
                chkLagerbestandsversorgungNeu.Checked = true;
            chkLagerbestandsversorgungNeu.Enabled = false;
        }

        /// <summary>
        /// Create mode. No row is read, and the controls keep their designer defaults plus the list
        /// initialisation.
        /// </summary>
        public WarenLagerBearbeitenHinzufuegen()
        {
            // Same start sequence as the edit constructor: the call, then InitializeComponent,
            // then the header and the lists. The help link and the row load are left out.
            eljVCki4RCIphhpcFQ.ehFdbIBevspSFipajo.QKmleb1z8Erh2();
            InitializeComponent();
            // SetHeader(2) does not read myLagerName, so it can run without a name.
            SetHeader(2);
            // No row is loaded afterwards, so the sender box stays on its first entry and the
            // country box keeps the default text from InitComboBoxes.
            InitComboBoxes();
            myAction = 2;
            // Same rule as in edit mode: the check box starts checked and locked. Its
            // CheckedChanged handler clears and disables the carrier fields.
            chkLagerbestandsversorgungNeu.Checked = true;
            // The lock lasts only until the type is changed. The type handler may uncheck and
            // enable the box again.
            chkLagerbestandsversorgungNeu.Enabled = false;
        }

        /// <summary>
        /// 1 selects the edit texts, which include myLagerName. 2 selects the create texts. Any
        /// other value leaves the designer texts unchanged.
        /// </summary>
        private void SetHeader(int c)
        {
            if (c == 1)
            {
                // string.Format inserts myLagerName into the looked-up header pattern. A null name
                // is formatted as empty text.
                dialogHeader.Text = string.Format(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436570), myLagerName);
                dialogHeader.Description = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436602);
                // Text here is the form's own window caption, which is separate from the header
                // control's Text.
                Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436688);
            }
            if (c == 2)
            {
                dialogHeader.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436724);
                dialogHeader.Description = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436760);
                Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436828);
            }
        }

        /// <summary>
        /// Fills all lists of the custom combo type and the country list. Called by both
        /// constructors, each time before any value is assigned to these controls.
        /// </summary>
        private void InitComboBoxes()
        {
            cbxAmazonFBASendernummer.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.Amazon_FBA_Nummer);
            // Makes sure Speichern always finds a SelectedItem to cast, even when the type never
            // enables this box.
            cbxAmazonFBASendernummer.SelectedIndex = 0;
            // The type list has to be filled before either constructor assigns SelectedIndex.
            // Otherwise an index such as 3 would point past the items.
            cylatroCbxLagerTyp.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.LagerType);
            // All four pickup boxes get the same list. The fixed texts the edit constructor
            // assigns, and the text Speichern compares against, therefore have to be entries of
            // this one list.
            tbxHoerderAbholzeit.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.annahme_locationid);
            tbxSchenkerAbholzeit.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.annahme_locationid);
            tbxTransAbholzeit.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.annahme_locationid);
            tbxDHLAbholzeit.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.annahme_locationid);
            // getAllRows returns an ArrayList. The typed foreach casts each element to DBObjekt,
            // so an element of another type throws InvalidCastException.
            var Land = new dbLand();
            // Country names are added in the order getAllRows returns them. No sorting or
            // duplicate check is done here.
            ArrayList Arrlist = Land.getAllRows();
            foreach (DBObjekt dbl in Arrlist)
                cbbComboBoxLand.Items.Add(dbl.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436864)));
            // The box is a DropDownList, so this default only shows if it matches one of the names
            // just added. The edit constructor overwrites it later.
            cbbComboBoxLand.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436878);
        }

        /// <summary>
        /// True only on an exact, case-sensitive match with one fixed string. Null, empty or any
        /// other text gives false.
        /// </summary>
        private bool IsTrue(string c)
        {
            if (c == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436904))
                return true;
            return false;
        }

        /// <summary>
        /// Validates the input, writes the row and optionally creates a storage location. Returns
        /// false, without touching the database, as soon as one required field is missing. On
        /// success it returns true and the caller closes the dialog.
        /// </summary>
        private bool Speichern()
        {
            // Each failed check shows its own message and returns at once, so the user sees only
            // the first missing field. Because IsNullOrEmpty does not trim, a name made only of
            // blanks passes this check.
            if (string.IsNullOrEmpty(tbxLagerName.Text))
            {
                cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1436910), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
            // Unlike the name check, this one trims first, so a code made only of blanks is
            // refused.
            if (tbxLagerKuerzel.Text.Trim().Length == 0)
            {
                cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437022), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
            // All six fields are required. A single blank character counts as filled here, because
            // nothing is trimmed.
            if (string.IsNullOrEmpty(tbxLagerAbholzeit.Text) || string.IsNullOrEmpty(tbxLagerStrasse.Text) || string.IsNullOrEmpty(txbLagerSuedWest.Text) || string.IsNullOrEmpty(txbLanguageKeyOtto.Text) || string.IsNullOrEmpty(txbLanguageKeyAmazon.Text) || string.IsNullOrEmpty(txbLanguageKeyEbay.Text))
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Asterisk;
                cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437138), buttons, icon, MessageBoxDefaultButton.Button1);
                return false;
            }
            int pflichtLager = 0;
            int fremdLager = 0;
            // Requires a selected type whose Value is an integer string. A null selection throws
            // NullReferenceException, and non-numeric text throws FormatException from int.Parse.
            string dataValue = ((talteNor.cylatroComboBoxItemAmazon)cylatroCbxLagerTyp.SelectedItem).Value;
            int type = int.Parse(dataValue);
            // Types 0 and 1 are stored as the first flag with no second flag. Every type from 2
            // upward sets only the second flag. Examples: type 1 gives 1 and 0, type 3 gives 0 and
            // 1.
            if (type < 2)
                pflichtLager = type;
            else
            {
                pflichtLager = 0;
                fremdLager = 1;
            }
            // Edit mode reads the row again here instead of reusing the object from the
            // constructor. Only the columns set below change on this fresh copy.
            var lager = new dbWarenLager();

            // These are two independent tests. With myAction at 1 or 2, only one of them matches.
            if (myAction == 1)
            {
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437368), myKLager);
                lager.select(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437394), myKLager);
            }
            if (myAction == 2)
            {
                // A new row starts with a null key. The database assigns the key on insert.
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437420), (string)null);
                lager.select(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437446), (string)null);
            }

            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437472), tbxLagerName.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437486), tbxLagerKuerzel.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437506), tbxLagerBeschreibung.Text);
            // The two flags are written as integers, while each priority below is written as the
            // text of its decimal value.
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437536), pflichtLager);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437576), fremdLager);
            // Both the display text and, above, the two derived flags are stored, so all of them
            // must stay consistent with the list entries.
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437604), cylatroCbxLagerTyp.Text);
            // Written in every mode and for every type, even while the sender box is disabled. The
            // stored value is therefore the entry that happens to be selected, which is index 0
            // unless something else was chosen.
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437626), ((talteNor.cylatroComboBoxItemAmazon)cbxAmazonFBASendernummer.SelectedItem).Value);
            // The stored flag is inverted relative to the check box: checked is stored as 0,
            // unchecked as 1.
            if (chkLagerbestandsversorgungNeu.Checked)
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437640), 0);
            else
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437670), 1);

            // The chain handlers keep the four boxes in order, so a checked box implies that all
            // boxes before it are checked. The blocks below therefore write the flag 1 for a
            // leading run of carriers and 0 for the rest. For example, with export and Schenker
            // checked, Trans and DHL are stored as 0.
            if (chkExportTab.Checked)
            {
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437700), 1);
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437726), txbHoerderMwStId.Text);
                // This compares the item's ToString, not its Value, against the fixed text.
                // Renaming the displayed entry changes what is saved.
                if (((talteNor.cylatroComboBoxItemAmazon)tbxHoerderAbholzeit.SelectedItem).ToString() == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437750))
                    lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437766), 1);
                else
                    lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437806), 0);
                // Each carrier block also writes the priority box that sits in its group. When a
                // carrier is unchecked, only its flag is written and its other columns keep
                // whatever the row already held.
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437846), nudLagerPrioAmazon.Value.ToString());
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437888), txbHoerderEmailAdresse.Text);
            }
            else
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437918), 0);

            if (chkSchenker.Checked)
            {
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437944), 1);
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437970), txbSchenkerLSP.Text);
                if (((talteNor.cylatroComboBoxItemAmazon)tbxSchenkerAbholzeit.SelectedItem).ToString() == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1437994))
                    lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438010), 1);
                else
                    lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438050), 0);
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438090), nudLagerPrioEbay.Value.ToString());
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438132), txbSchenkerKundenNr.Text);
            }
            else
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438162), 0);

            if (chkTrans.Checked)
            {
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438188), 1);
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438214), txbTransKundenNr.Text);
                if (((talteNor.cylatroComboBoxItemAmazon)tbxTransAbholzeit.SelectedItem).ToString() == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438238))
                    lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438254), 1);
                else
                    lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438294), 0);
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438334), nudLagerPrioNetto.Value.ToString());
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438376), txbTransMwSTID.Text);
            }
            else
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438406), 0);

            if (chkDHL.Checked)
            {
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438432), 1);
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438456), txbDHLEkp.Text);
                if (((talteNor.cylatroComboBoxItemAmazon)tbxDHLAbholzeit.SelectedItem).ToString() == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438478))
                    lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438494), 1);
                else
                    lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438532), 0);
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438570), nudLagerPrioHitmeister.Value.ToString());
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438610), txbDHLTeilnahmeNr.Text);
            }
            else
                lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438638), 0);
            // These columns are written whatever the carrier state is.
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438662), txbLanguageKeyOtto.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438682), txbLanguageKeyAmazon.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438694), txbLanguageKeyEbay.Text);
            // The country is stored by its display name, which is the text loaded from dbLand in
            // InitComboBoxes.
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438706), cbbComboBoxLand.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438720), txbTelefonXXNr.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438746), tbxLagerAbholzeit.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438794), txbLagerSuedWest.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438844), tbxLagerStrasse.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438888), txbLagerPostfach.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438930), txbLagerOrt.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1438972), txbLagerPlz.Text);
            lager.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439018), txbLagerKundenNr.Text);

            // Runs after every field is set, so empty strings from the text boxes are turned into
            // nulls before update or insert.
            lager.nulleLeereFelder();
            // update(false) and insert(true) pass different flags to the data class. Their effect
            // is defined there.
            if (myAction == 1)
                lager.update(false);
            if (myAction == 2)
                lager.insert(true);

            // This must run after the insert, because the query looks up the warehouse key from
            // the record that was just written. It uses the code as the name of the new location.
            if (chkLagerbestandsversorgungNeu.Checked)
            {
                var neuPlatz = new cylatroWarenlagerplatz();
                string newestWL = DB.getScalar(string.Format(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439072), lager.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439186))));
                neuPlatz.set(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439200), newestWL);
                neuPlatz.cKommentar = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439226);
                neuPlatz.cName = tbxLagerKuerzel.Text;
                neuPlatz.insertInDB();
            }

            // Reached only after every write. An exception from a data call propagates to
            // btnSpeichern_Click instead of turning into false.
            return true;
        }

        /// <summary>
        /// Resets the carrier settings to match the chosen type. The sender number box is enabled
        /// only for type 2.
        /// </summary>
        private void cylatroCbxLagerTyp_SelectedIndexChanged(object c, EventArgs e)
        {
            // A selected item is required. If the selection changes to none (index -1), the cast
            // yields null and reading Value throws NullReferenceException.
            string datavalue = ((talteNor.cylatroComboBoxItemAmazon)cylatroCbxLagerTyp.SelectedItem).Value;
            cbxAmazonFBASendernummer.Enabled = false;
            // Type 0 checks all four carriers and fills fixed default identifiers and pickup
            // values.
            if (datavalue == 0.ToString())
            {
                // The defaults are set while the carrier controls may still be disabled. The else
                // branch at the end of this handler unchecks the stock-supply box, and its handler
                // then re-enables the controls without touching these values, so the defaults stay
                // visible.
                chkExportTab.Checked = true;
                chkSchenker.Checked = true;
                chkTrans.Checked = true;
                chkDHL.Checked = true;
                txbHoerderMwStId.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439268);
                txbSchenkerLSP.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439282);
                txbTransKundenNr.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439296);
                txbDHLEkp.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439310);
                txbHoerderEmailAdresse.Text = string.Empty;
                txbSchenkerKundenNr.Text = string.Empty;
                txbTransMwSTID.Text = string.Empty;
                txbDHLTeilnahmeNr.Text = string.Empty;
                nudLagerPrioAmazon.Value = 1;
                nudLagerPrioEbay.Value = 1;
                nudLagerPrioNetto.Value = 1;
                nudLagerPrioHitmeister.Value = 1;
                tbxHoerderAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439322);
                tbxSchenkerAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439338);
                tbxTransAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439354);
                tbxDHLAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439370);
            }
            if (datavalue == 2.ToString())
            {
                // If the box was unchecked before, this change and the false set by the final else
                // raise the stock handler twice within one call. The first run clears and disables
                // every carrier control, and the second re-enables them with the cleared values.
                chkLagerbestandsversorgungNeu.Checked = true;
                chkLagerbestandsversorgungNeu.Enabled = false;
                chkExportTab.Checked = false;
                chkSchenker.Checked = false;
                chkTrans.Checked = false;
                chkDHL.Checked = false;
                txbHoerderEmailAdresse.Text = string.Empty;
                txbSchenkerKundenNr.Text = string.Empty;
                txbTransMwSTID.Text = string.Empty;
                txbDHLTeilnahmeNr.Text = string.Empty;
                txbHoerderMwStId.Text = string.Empty;
                txbSchenkerLSP.Text = string.Empty;
                txbTransKundenNr.Text = string.Empty;
                txbDHLEkp.Text = string.Empty;
                nudLagerPrioAmazon.Value = 1;
                nudLagerPrioEbay.Value = 1;
                nudLagerPrioNetto.Value = 1;
                nudLagerPrioHitmeister.Value = 1;
                // The sender box sits inside g_LagerbestandsversorgungNeu, which the edit
                // constructor disables, so in edit mode this enable has no visible effect.
                cbxAmazonFBASendernummer.Enabled = true;
            }
            // The else branch belongs only to this test. So for every value other than 1,
            // including 0 and 2, the stock-supply box ends up unchecked and enabled, which
            // re-enables the carrier controls through its handler.
            if (datavalue == 1.ToString())
            {
                // If the box was unchecked before, this raises its handler, which already clears
                // the same carrier fields this branch clears again. Type 1 is the only value that
                // leaves the box checked and locked when the handler finishes.
                chkLagerbestandsversorgungNeu.Checked = true;
                chkLagerbestandsversorgungNeu.Enabled = false;
                chkExportTab.Checked = false;
                chkSchenker.Checked = false;
                chkTrans.Checked = false;
                chkDHL.Checked = false;
                txbHoerderEmailAdresse.Text = string.Empty;
                txbSchenkerKundenNr.Text = string.Empty;
                txbTransMwSTID.Text = string.Empty;
                txbDHLTeilnahmeNr.Text = string.Empty;
                txbHoerderMwStId.Text = string.Empty;
                txbSchenkerLSP.Text = string.Empty;
                txbTransKundenNr.Text = string.Empty;
                txbDHLEkp.Text = string.Empty;
                nudLagerPrioAmazon.Value = 1;
                nudLagerPrioEbay.Value = 1;
                nudLagerPrioNetto.Value = 1;
                nudLagerPrioHitmeister.Value = 1;
            }
            else
            {
                chkLagerbestandsversorgungNeu.Checked = false;
                chkLagerbestandsversorgungNeu.Enabled = true;
            }
        }

        /// <summary>
        /// Checked clears, resets to priority 1 and disables every carrier control. Unchecked only
        /// re-enables them and leaves their values as they were.
        /// </summary>
        private void chkLagerbestandsversorgungNeu_CheckedChanged(object c, EventArgs e)
        {
            if (chkLagerbestandsversorgungNeu.Checked)
            {
                // Unchecking the export box first makes the chain handlers uncheck Schenker, Trans
                // and DHL as well. The explicit lines that follow find them already unchecked and
                // raise no further events.
                chkExportTab.Checked = false;
                chkExportTab.Enabled = false;
                chkSchenker.Checked = false;
                chkSchenker.Enabled = false;
                chkTrans.Checked = false;
                chkTrans.Enabled = false;
                chkDHL.Checked = false;
                chkDHL.Enabled = false;
                txbHoerderEmailAdresse.Text = string.Empty;
                txbHoerderEmailAdresse.Enabled = false;
                txbSchenkerKundenNr.Text = string.Empty;
                txbSchenkerKundenNr.Enabled = false;
                txbTransMwSTID.Text = string.Empty;
                txbTransMwSTID.Enabled = false;
                txbDHLTeilnahmeNr.Text = string.Empty;
                txbDHLTeilnahmeNr.Enabled = false;
                txbHoerderMwStId.Text = string.Empty;
                txbHoerderMwStId.Enabled = false;
                txbSchenkerLSP.Text = string.Empty;
                txbSchenkerLSP.Enabled = false;
                txbTransKundenNr.Text = string.Empty;
                txbTransKundenNr.Enabled = false;
                txbDHLEkp.Text = string.Empty;
                txbDHLEkp.Enabled = false;
                nudLagerPrioAmazon.Value = 1;
                nudLagerPrioAmazon.Enabled = false;
                nudLagerPrioEbay.Value = 1;
                nudLagerPrioEbay.Enabled = false;
                nudLagerPrioNetto.Value = 1;
                nudLagerPrioNetto.Enabled = false;
                nudLagerPrioHitmeister.Value = 1;
                nudLagerPrioHitmeister.Enabled = false;
                // The pickup boxes keep their selection. Only their Enabled state changes.
                tbxHoerderAbholzeit.Enabled = false;
                tbxSchenkerAbholzeit.Enabled = false;
                tbxTransAbholzeit.Enabled = false;
                tbxDHLAbholzeit.Enabled = false;
            }
            else
            {
                // Checked states are left as they are. After an earlier run of the checked branch
                // they are all unchecked, and after the type 0 branch they are all checked.
                chkExportTab.Enabled = true;
                chkSchenker.Enabled = true;
                chkTrans.Enabled = true;
                chkDHL.Enabled = true;
                txbHoerderEmailAdresse.Enabled = true;
                txbSchenkerKundenNr.Enabled = true;
                txbTransMwSTID.Enabled = true;
                txbDHLTeilnahmeNr.Enabled = true;
                txbHoerderMwStId.Enabled = true;
                txbSchenkerLSP.Enabled = true;
                txbTransKundenNr.Enabled = true;
                txbDHLEkp.Enabled = true;
                nudLagerPrioAmazon.Enabled = true;
                nudLagerPrioEbay.Enabled = true;
                nudLagerPrioNetto.Enabled = true;
                nudLagerPrioHitmeister.Enabled = true;
                tbxHoerderAbholzeit.Enabled = true;
                tbxSchenkerAbholzeit.Enabled = true;
                tbxTransAbholzeit.Enabled = true;
                tbxDHLAbholzeit.Enabled = true;
            }
        }

        /// <summary>
        /// The dialog closes with OK only after Speichern returns true. A failed validation keeps
        /// it open.
        /// </summary>
        private void btnSpeichern_Click(object c, EventArgs e)
        {
            // An exception thrown by Speichern leaves this method without reaching the assignment,
            // so DialogResult keeps its earlier value.
            if (Speichern())
            {
                // Set before Close, so the caller reads OK once the form has closed.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// The record is not written. A modal form closed this way reports Cancel in both modes.
        /// </summary>
        private void btnAbbrechen_Click(object c, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The four carrier boxes form a chain: DHL needs Trans, Trans needs Schenker, and Schenker
        /// needs the export box. Checking a box checks everything before it in the chain, and
        /// unchecking one unchecks everything after it. The recursion stops because setting an
        /// unchanged Checked value raises no event.
        /// </summary>
        private void chkTrans_CheckedChanged(object c, EventArgs e)
        {
            if (chkTrans.Checked)
                chkSchenker.Checked = true;
            else
                chkDHL.Checked = false;
        }

        private void chkSchenker_CheckedChanged(object c, EventArgs e)
        {
            if (chkSchenker.Checked)
                chkExportTab.Checked = true;
            else
                chkTrans.Checked = false;
        }

        /// <summary>
        /// The export box is first in the chain, so checking it pulls no other box along.
        /// </summary>
        private void chkExportTab_CheckedChanged(object c, EventArgs e)
        {
            if (!chkExportTab.Checked)
                chkSchenker.Checked = false;
        }

        /// <summary>
        /// DHL is last in the chain, so unchecking it pulls no other box along.
        /// </summary>
        private void chkDHL_CheckedChanged(object c, EventArgs e)
        {
            if (chkDHL.Checked)
                chkTrans.Checked = true;
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs. The general tab holds name, code, description, the outer group with the
        /// type box, the sender box and four carrier rows, and the stock-supply box. The address
        /// tab holds the address and contact groups. Layout is suspended during setup and resumed
        /// at the end. The handlers for the type box, the five check boxes and the two buttons are
        /// wired here, so none of them runs before this call. Minimum and maximum size are equal,
        /// which fixes the window size.
        /// </summary>
        private void InitializeComponent()
        {
            tbxLagerName = new TextBox();
            tbxLagerKuerzel = new TextBox();
            tbxLagerBeschreibung = new TextBox();
            lblLagerName = new Label();
            lblLagerKuerzel = new Label();
            lblLagerBeschreibung = new Label();
            lblLagerTyp = new Label();
            g_LagerbestandsversorgungNeu = new GroupBox();
            cbxAmazonFBASendernummer = new talteNor.cylatroComboBoxAmazon();
            lblAmazonFBASendernummer = new Label();
            grpDHL = new GroupBox();
            lblDHLAbholzeit = new Label();
            lblDHLPrio = new Label();
            nudLagerPrioHitmeister = new NumericUpDown();
            tbxDHLAbholzeit = new talteNor.cylatroComboBoxAmazon();
            txbDHLTeilnahmeNr = new TextBox();
            lblDHLTeilnahmeNr = new Label();
            txbDHLEkp = new TextBox();
            grpTrans = new GroupBox();
            lblTransAbholzeit = new Label();
            lblTransPrio = new Label();
            nudLagerPrioNetto = new NumericUpDown();
            tbxTransAbholzeit = new talteNor.cylatroComboBoxAmazon();
            txbTransMwSTID = new TextBox();
            lblTransMwSTID = new Label();
            txbTransKundenNr = new TextBox();
            cylatroCbxLagerTyp = new talteNor.cylatroComboBoxAmazon();
            grpSchenker = new GroupBox();
            lblSchenkerAbholzeit = new Label();
            lblSchenkerPrio = new Label();
            nudLagerPrioEbay = new NumericUpDown();
            tbxSchenkerAbholzeit = new talteNor.cylatroComboBoxAmazon();
            txbSchenkerKundenNr = new TextBox();
            lblSchenkerKundenNr = new Label();
            txbSchenkerLSP = new TextBox();
            grpHoerder = new GroupBox();
            lblHoerderAbholzeit = new Label();
            lblHoerderPrio = new Label();
            nudLagerPrioAmazon = new NumericUpDown();
            tbxHoerderAbholzeit = new talteNor.cylatroComboBoxAmazon();
            txbHoerderEmailAdresse = new TextBox();
            lblHoerderEmailAdresse = new Label();
            txbHoerderMwStId = new TextBox();
            chkDHL = new CheckBox();
            chkTrans = new CheckBox();
            chkSchenker = new CheckBox();
            chkExportTab = new CheckBox();
            chkLagerbestandsversorgungNeu = new CheckBox();
            tabControl = new cylatroTabControl();
            tabPageAllgemein = new TabPage();
            tabPageAdresse = new TabPage();
            grpLagerKontakt = new GroupBox();
            txbLanguageKeyOtto = new TextBox();
            txbTelefonXXNr = new TextBox();
            lblLanguageKeyOtto = new Label();
            txbLanguageKeyAmazon = new TextBox();
            txbLanguageKeyEbay = new TextBox();
            lblTelefon = new Label();
            cbbComboBoxLand = new ComboBox();
            lblLanguageKeyAmazon = new Label();
            lblLanguageKeyEbay = new Label();
            lblLand = new Label();
            grpLagerAdresse = new GroupBox();
            txbLagerKundenNr = new TextBox();
            lblLagerPlz = new Label();
            lblLagerKundenNr = new Label();
            tbxLagerStrasse = new TextBox();
            txbLagerPlz = new TextBox();
            txbLagerOrt = new TextBox();
            lblLagerSuedWest = new Label();
            txbLagerPostfach = new TextBox();
            lblLagerPostfach = new Label();
            txbLagerSuedWest = new TextBox();
            lblLagerAbholzeit = new Label();
            tbxLagerAbholzeit = new TextBox();
            lblLagerOrt = new Label();
            lblLagerStrasse = new Label();
            btnSpeichern = new Button();
            btnAbbrechen = new Button();
            dialogHeader = new cylatroDialogHeader();
            g_LagerbestandsversorgungNeu.SuspendLayout();
            grpDHL.SuspendLayout();
            ((ISupportInitialize)nudLagerPrioHitmeister).BeginInit();
            grpTrans.SuspendLayout();
            ((ISupportInitialize)nudLagerPrioNetto).BeginInit();
            grpSchenker.SuspendLayout();
            ((ISupportInitialize)nudLagerPrioEbay).BeginInit();
            grpHoerder.SuspendLayout();
            ((ISupportInitialize)nudLagerPrioAmazon).BeginInit();
            tabControl.SuspendLayout();
            tabPageAllgemein.SuspendLayout();
            tabPageAdresse.SuspendLayout();
            grpLagerKontakt.SuspendLayout();
            grpLagerAdresse.SuspendLayout();
            SuspendLayout();
            // 
            // tbxLagerName
            // 
            tbxLagerName.Location = new Point(6, 25);
            tbxLagerName.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439386);
            tbxLagerName.Size = new Size(276, 20);
            tbxLagerName.TabIndex = 1;
            // 
            // tbxLagerKuerzel
            // 
            tbxLagerKuerzel.Location = new Point(288, 25);
            tbxLagerKuerzel.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439402);
            tbxLagerKuerzel.Size = new Size(300, 20);
            tbxLagerKuerzel.TabIndex = 2;
            // 
            // tbxLagerBeschreibung
            // 
            tbxLagerBeschreibung.Location = new Point(6, 67);
            tbxLagerBeschreibung.Multiline = true;
            tbxLagerBeschreibung.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439424);
            tbxLagerBeschreibung.ScrollBars = ScrollBars.Vertical;
            tbxLagerBeschreibung.Size = new Size(582, 47);
            tbxLagerBeschreibung.TabIndex = 3;
            // 
            // lblLagerName
            // 
            lblLagerName.AutoSize = true;
            lblLagerName.Location = new Point(3, 8);
            lblLagerName.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439454);
            lblLagerName.Size = new Size(45, 13);
            lblLagerName.TabIndex = 4;
            lblLagerName.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439470);
            // 
            // lblLagerKuerzel
            // 
            lblLagerKuerzel.AutoSize = true;
            lblLagerKuerzel.Location = new Point(288, 8);
            lblLagerKuerzel.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439488);
            lblLagerKuerzel.Size = new Size(46, 13);
            lblLagerKuerzel.TabIndex = 5;
            lblLagerKuerzel.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439504);
            // 
            // lblLagerBeschreibung
            // 
            lblLagerBeschreibung.AutoSize = true;
            lblLagerBeschreibung.Location = new Point(3, 50);
            lblLagerBeschreibung.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439526);
            lblLagerBeschreibung.Size = new Size(72, 13);
            lblLagerBeschreibung.TabIndex = 6;
            lblLagerBeschreibung.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439542);
            // 
            // lblLagerTyp
            // 
            lblLagerTyp.AutoSize = true;
            lblLagerTyp.Location = new Point(24, 21);
            lblLagerTyp.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439570);
            lblLagerTyp.Size = new Size(51, 13);
            lblLagerTyp.TabIndex = 7;
            lblLagerTyp.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439586);
            // 
            // g_LagerbestandsversorgungNeu
            // 
            g_LagerbestandsversorgungNeu.Controls.Add(cbxAmazonFBASendernummer);
            g_LagerbestandsversorgungNeu.Controls.Add(lblAmazonFBASendernummer);
            g_LagerbestandsversorgungNeu.Controls.Add(grpDHL);
            g_LagerbestandsversorgungNeu.Controls.Add(grpTrans);
            g_LagerbestandsversorgungNeu.Controls.Add(cylatroCbxLagerTyp);
            g_LagerbestandsversorgungNeu.Controls.Add(lblLagerTyp);
            g_LagerbestandsversorgungNeu.Controls.Add(grpSchenker);
            g_LagerbestandsversorgungNeu.Controls.Add(grpHoerder);
            g_LagerbestandsversorgungNeu.Controls.Add(chkDHL);
            g_LagerbestandsversorgungNeu.Controls.Add(chkTrans);
            g_LagerbestandsversorgungNeu.Controls.Add(chkSchenker);
            g_LagerbestandsversorgungNeu.Controls.Add(chkExportTab);
            g_LagerbestandsversorgungNeu.Location = new Point(6, 120);
            g_LagerbestandsversorgungNeu.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439608);
            g_LagerbestandsversorgungNeu.Size = new Size(582, 285);
            g_LagerbestandsversorgungNeu.TabIndex = 9;
            g_LagerbestandsversorgungNeu.TabStop = false;
            g_LagerbestandsversorgungNeu.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439632);
            // 
            // cbxAmazonFBASendernummer
            // 
            cbxAmazonFBASendernummer.DrawMode = DrawMode.OwnerDrawFixed;
            cbxAmazonFBASendernummer.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxAmazonFBASendernummer.Filter = null;
            cbxAmazonFBASendernummer.FormattingEnabled = true;
            cbxAmazonFBASendernummer.ItemHeight = 17;
            cbxAmazonFBASendernummer.Location = new Point(338, 14);
            cbxAmazonFBASendernummer.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439654);
            cbxAmazonFBASendernummer.Size = new Size(234, 23);
            cbxAmazonFBASendernummer.TabIndex = 10;
            // 
            // lblAmazonFBASendernummer
            // 
            lblAmazonFBASendernummer.AutoSize = true;
            lblAmazonFBASendernummer.Location = new Point(282, 21);
            lblAmazonFBASendernummer.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439688);
            lblAmazonFBASendernummer.Size = new Size(50, 13);
            lblAmazonFBASendernummer.TabIndex = 9;
            lblAmazonFBASendernummer.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439706);
            // 
            // grpDHL
            // 
            grpDHL.Controls.Add(lblDHLAbholzeit);
            grpDHL.Controls.Add(lblDHLPrio);
            grpDHL.Controls.Add(nudLagerPrioHitmeister);
            grpDHL.Controls.Add(tbxDHLAbholzeit);
            grpDHL.Controls.Add(txbDHLTeilnahmeNr);
            grpDHL.Controls.Add(lblDHLTeilnahmeNr);
            grpDHL.Controls.Add(txbDHLEkp);
            grpDHL.Location = new Point(27, 222);
            grpDHL.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439726);
            grpDHL.Size = new Size(545, 55);
            grpDHL.TabIndex = 1;
            grpDHL.TabStop = false;
            // 
            // lblDHLAbholzeit
            // 
            lblDHLAbholzeit.AutoSize = true;
            lblDHLAbholzeit.Location = new Point(211, 8);
            lblDHLAbholzeit.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439742);
            lblDHLAbholzeit.Size = new Size(42, 13);
            lblDHLAbholzeit.TabIndex = 16;
            lblDHLAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439760);
            // 
            // lblDHLPrio
            // 
            lblDHLPrio.AutoSize = true;
            lblDHLPrio.Location = new Point(373, 8);
            lblDHLPrio.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439778);
            lblDHLPrio.Size = new Size(155, 13);
            lblDHLPrio.TabIndex = 16;
            lblDHLPrio.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439796);
            // 
            // nudLagerPrioHitmeister
            // 
            nudLagerPrioHitmeister.Location = new Point(376, 26);
            nudLagerPrioHitmeister.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudLagerPrioHitmeister.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudLagerPrioHitmeister.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439862);
            nudLagerPrioHitmeister.Size = new Size(152, 20);
            nudLagerPrioHitmeister.TabIndex = 16;
            nudLagerPrioHitmeister.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // tbxDHLAbholzeit
            // 
            tbxDHLAbholzeit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbxDHLAbholzeit.DrawMode = DrawMode.OwnerDrawFixed;
            tbxDHLAbholzeit.DropDownStyle = ComboBoxStyle.DropDownList;
            tbxDHLAbholzeit.Filter = null;
            tbxDHLAbholzeit.FormattingEnabled = true;
            tbxDHLAbholzeit.ItemHeight = 17;
            tbxDHLAbholzeit.Location = new Point(214, 25);
            tbxDHLAbholzeit.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439880);
            tbxDHLAbholzeit.Size = new Size(147, 23);
            tbxDHLAbholzeit.TabIndex = 6;
            // 
            // txbDHLTeilnahmeNr
            // 
            txbDHLTeilnahmeNr.Location = new Point(155, 25);
            txbDHLTeilnahmeNr.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439902);
            txbDHLTeilnahmeNr.Size = new Size(40, 20);
            txbDHLTeilnahmeNr.TabIndex = 5;
            // 
            // lblDHLTeilnahmeNr
            // 
            lblDHLTeilnahmeNr.AutoSize = true;
            lblDHLTeilnahmeNr.Location = new Point(152, 9);
            lblDHLTeilnahmeNr.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439932);
            lblDHLTeilnahmeNr.Size = new Size(36, 13);
            lblDHLTeilnahmeNr.TabIndex = 4;
            lblDHLTeilnahmeNr.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439948);
            // 
            // txbDHLEkp
            // 
            txbDHLEkp.Location = new Point(6, 25);
            txbDHLEkp.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439966);
            txbDHLEkp.Size = new Size(132, 20);
            txbDHLEkp.TabIndex = 1;
            txbDHLEkp.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1439990);
            // 
            // grpTrans
            // 
            grpTrans.Controls.Add(lblTransAbholzeit);
            grpTrans.Controls.Add(lblTransPrio);
            grpTrans.Controls.Add(nudLagerPrioNetto);
            grpTrans.Controls.Add(tbxTransAbholzeit);
            grpTrans.Controls.Add(txbTransMwSTID);
            grpTrans.Controls.Add(lblTransMwSTID);
            grpTrans.Controls.Add(txbTransKundenNr);
            grpTrans.Location = new Point(27, 161);
            grpTrans.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440002);
            grpTrans.Size = new Size(545, 55);
            grpTrans.TabIndex = 1;
            grpTrans.TabStop = false;
            // 
            // lblTransAbholzeit
            // 
            lblTransAbholzeit.AutoSize = true;
            lblTransAbholzeit.Location = new Point(211, 8);
            lblTransAbholzeit.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440020);
            lblTransAbholzeit.Size = new Size(42, 13);
            lblTransAbholzeit.TabIndex = 15;
            lblTransAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440038);
            // 
            // lblTransPrio
            // 
            lblTransPrio.AutoSize = true;
            lblTransPrio.Location = new Point(373, 8);
            lblTransPrio.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440056);
            lblTransPrio.Size = new Size(155, 13);
            lblTransPrio.TabIndex = 15;
            lblTransPrio.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440074);
            // 
            // nudLagerPrioNetto
            // 
            nudLagerPrioNetto.Location = new Point(376, 26);
            nudLagerPrioNetto.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudLagerPrioNetto.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudLagerPrioNetto.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440140);
            nudLagerPrioNetto.Size = new Size(152, 20);
            nudLagerPrioNetto.TabIndex = 15;
            nudLagerPrioNetto.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // tbxTransAbholzeit
            // 
            tbxTransAbholzeit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbxTransAbholzeit.DrawMode = DrawMode.OwnerDrawFixed;
            tbxTransAbholzeit.DropDownStyle = ComboBoxStyle.DropDownList;
            tbxTransAbholzeit.Filter = null;
            tbxTransAbholzeit.FormattingEnabled = true;
            tbxTransAbholzeit.ItemHeight = 17;
            tbxTransAbholzeit.Location = new Point(214, 25);
            tbxTransAbholzeit.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440160);
            tbxTransAbholzeit.Size = new Size(147, 23);
            tbxTransAbholzeit.TabIndex = 6;
            // 
            // txbTransMwSTID
            // 
            txbTransMwSTID.Location = new Point(155, 25);
            txbTransMwSTID.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440184);
            txbTransMwSTID.Size = new Size(40, 20);
            txbTransMwSTID.TabIndex = 5;
            // 
            // lblTransMwSTID
            // 
            lblTransMwSTID.AutoSize = true;
            lblTransMwSTID.Location = new Point(152, 9);
            lblTransMwSTID.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440216);
            lblTransMwSTID.Size = new Size(36, 13);
            lblTransMwSTID.TabIndex = 4;
            lblTransMwSTID.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440232);
            // 
            // txbTransKundenNr
            // 
            txbTransKundenNr.Location = new Point(6, 25);
            txbTransKundenNr.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440250);
            txbTransKundenNr.Size = new Size(132, 20);
            txbTransKundenNr.TabIndex = 1;
            txbTransKundenNr.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440276);
            // 
            // cylatroCbxLagerTyp
            // 
            cylatroCbxLagerTyp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cylatroCbxLagerTyp.DrawMode = DrawMode.OwnerDrawFixed;
            cylatroCbxLagerTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            cylatroCbxLagerTyp.Filter = null;
            cylatroCbxLagerTyp.FormattingEnabled = true;
            cylatroCbxLagerTyp.ItemHeight = 17;
            cylatroCbxLagerTyp.Location = new Point(78, 14);
            cylatroCbxLagerTyp.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440288);
            cylatroCbxLagerTyp.Size = new Size(198, 23);
            cylatroCbxLagerTyp.TabIndex = 8;
            cylatroCbxLagerTyp.SelectedIndexChanged += new EventHandler(cylatroCbxLagerTyp_SelectedIndexChanged);
            // 
            // grpSchenker
            // 
            grpSchenker.Controls.Add(lblSchenkerAbholzeit);
            grpSchenker.Controls.Add(lblSchenkerPrio);
            grpSchenker.Controls.Add(nudLagerPrioEbay);
            grpSchenker.Controls.Add(tbxSchenkerAbholzeit);
            grpSchenker.Controls.Add(txbSchenkerKundenNr);
            grpSchenker.Controls.Add(lblSchenkerKundenNr);
            grpSchenker.Controls.Add(txbSchenkerLSP);
            grpSchenker.Location = new Point(27, 100);
            grpSchenker.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440312);
            grpSchenker.Size = new Size(545, 55);
            grpSchenker.TabIndex = 1;
            grpSchenker.TabStop = false;
            // 
            // lblSchenkerAbholzeit
            // 
            lblSchenkerAbholzeit.AutoSize = true;
            lblSchenkerAbholzeit.Location = new Point(211, 8);
            lblSchenkerAbholzeit.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440330);
            lblSchenkerAbholzeit.Size = new Size(42, 13);
            lblSchenkerAbholzeit.TabIndex = 14;
            lblSchenkerAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440348);
            // 
            // lblSchenkerPrio
            // 
            lblSchenkerPrio.AutoSize = true;
            lblSchenkerPrio.Location = new Point(373, 8);
            lblSchenkerPrio.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440366);
            lblSchenkerPrio.Size = new Size(155, 13);
            lblSchenkerPrio.TabIndex = 14;
            lblSchenkerPrio.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440384);
            // 
            // nudLagerPrioEbay
            // 
            nudLagerPrioEbay.Location = new Point(376, 26);
            nudLagerPrioEbay.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudLagerPrioEbay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudLagerPrioEbay.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440450);
            nudLagerPrioEbay.Size = new Size(152, 20);
            nudLagerPrioEbay.TabIndex = 14;
            nudLagerPrioEbay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // tbxSchenkerAbholzeit
            // 
            tbxSchenkerAbholzeit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbxSchenkerAbholzeit.DrawMode = DrawMode.OwnerDrawFixed;
            tbxSchenkerAbholzeit.DropDownStyle = ComboBoxStyle.DropDownList;
            tbxSchenkerAbholzeit.Filter = null;
            tbxSchenkerAbholzeit.FormattingEnabled = true;
            tbxSchenkerAbholzeit.ItemHeight = 17;
            tbxSchenkerAbholzeit.Location = new Point(214, 25);
            tbxSchenkerAbholzeit.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440470);
            tbxSchenkerAbholzeit.Size = new Size(147, 23);
            tbxSchenkerAbholzeit.TabIndex = 6;
            // 
            // txbSchenkerKundenNr
            // 
            txbSchenkerKundenNr.Location = new Point(155, 26);
            txbSchenkerKundenNr.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440494);
            txbSchenkerKundenNr.Size = new Size(40, 20);
            txbSchenkerKundenNr.TabIndex = 5;
            // 
            // lblSchenkerKundenNr
            // 
            lblSchenkerKundenNr.AutoSize = true;
            lblSchenkerKundenNr.Location = new Point(152, 9);
            lblSchenkerKundenNr.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440526);
            lblSchenkerKundenNr.Size = new Size(36, 13);
            lblSchenkerKundenNr.TabIndex = 4;
            lblSchenkerKundenNr.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440542);
            // 
            // txbSchenkerLSP
            // 
            txbSchenkerLSP.Location = new Point(6, 26);
            txbSchenkerLSP.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440560);
            txbSchenkerLSP.Size = new Size(132, 20);
            txbSchenkerLSP.TabIndex = 1;
            txbSchenkerLSP.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440586);
            // 
            // grpHoerder
            // 
            grpHoerder.Controls.Add(lblHoerderAbholzeit);
            grpHoerder.Controls.Add(lblHoerderPrio);
            grpHoerder.Controls.Add(nudLagerPrioAmazon);
            grpHoerder.Controls.Add(tbxHoerderAbholzeit);
            grpHoerder.Controls.Add(txbHoerderEmailAdresse);
            grpHoerder.Controls.Add(lblHoerderEmailAdresse);
            grpHoerder.Controls.Add(txbHoerderMwStId);
            grpHoerder.Location = new Point(27, 39);
            grpHoerder.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440598);
            grpHoerder.Size = new Size(545, 55);
            grpHoerder.TabIndex = 1;
            grpHoerder.TabStop = false;
            // 
            // lblHoerderAbholzeit
            // 
            lblHoerderAbholzeit.AutoSize = true;
            lblHoerderAbholzeit.Location = new Point(211, 8);
            lblHoerderAbholzeit.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440616);
            lblHoerderAbholzeit.Size = new Size(42, 13);
            lblHoerderAbholzeit.TabIndex = 12;
            lblHoerderAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440634);
            // 
            // lblHoerderPrio
            // 
            lblHoerderPrio.AutoSize = true;
            lblHoerderPrio.Location = new Point(373, 8);
            lblHoerderPrio.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440652);
            lblHoerderPrio.Size = new Size(155, 13);
            lblHoerderPrio.TabIndex = 13;
            lblHoerderPrio.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440668);
            // 
            // nudLagerPrioAmazon
            // 
            nudLagerPrioAmazon.Location = new Point(376, 26);
            nudLagerPrioAmazon.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudLagerPrioAmazon.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudLagerPrioAmazon.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440734);
            nudLagerPrioAmazon.Size = new Size(152, 20);
            nudLagerPrioAmazon.TabIndex = 2;
            nudLagerPrioAmazon.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // tbxHoerderAbholzeit
            // 
            tbxHoerderAbholzeit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbxHoerderAbholzeit.DrawMode = DrawMode.OwnerDrawFixed;
            tbxHoerderAbholzeit.DropDownStyle = ComboBoxStyle.DropDownList;
            tbxHoerderAbholzeit.Filter = null;
            tbxHoerderAbholzeit.FormattingEnabled = true;
            tbxHoerderAbholzeit.ItemHeight = 17;
            tbxHoerderAbholzeit.Location = new Point(214, 25);
            tbxHoerderAbholzeit.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440754);
            tbxHoerderAbholzeit.Size = new Size(147, 23);
            tbxHoerderAbholzeit.TabIndex = 6;
            // 
            // txbHoerderEmailAdresse
            // 
            txbHoerderEmailAdresse.Location = new Point(155, 26);
            txbHoerderEmailAdresse.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440778);
            txbHoerderEmailAdresse.Size = new Size(40, 20);
            txbHoerderEmailAdresse.TabIndex = 5;
            // 
            // lblHoerderEmailAdresse
            // 
            lblHoerderEmailAdresse.AutoSize = true;
            lblHoerderEmailAdresse.Location = new Point(152, 9);
            lblHoerderEmailAdresse.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440810);
            lblHoerderEmailAdresse.Size = new Size(36, 13);
            lblHoerderEmailAdresse.TabIndex = 4;
            lblHoerderEmailAdresse.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440826);
            // 
            // txbHoerderMwStId
            // 
            txbHoerderMwStId.Location = new Point(6, 26);
            txbHoerderMwStId.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440844);
            txbHoerderMwStId.Size = new Size(132, 20);
            txbHoerderMwStId.TabIndex = 1;
            txbHoerderMwStId.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440870);
            // 
            // chkDHL
            // 
            chkDHL.AutoSize = true;
            chkDHL.Location = new Point(6, 242);
            chkDHL.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440882);
            chkDHL.Size = new Size(15, 14);
            chkDHL.TabIndex = 0;
            chkDHL.UseVisualStyleBackColor = true;
            chkDHL.CheckedChanged += new EventHandler(chkDHL_CheckedChanged);
            // 
            // chkTrans
            // 
            chkTrans.AutoSize = true;
            chkTrans.Location = new Point(6, 182);
            chkTrans.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440898);
            chkTrans.Size = new Size(15, 14);
            chkTrans.TabIndex = 0;
            chkTrans.UseVisualStyleBackColor = true;
            chkTrans.CheckedChanged += new EventHandler(chkTrans_CheckedChanged);
            // 
            // chkSchenker
            // 
            chkSchenker.AutoSize = true;
            chkSchenker.Location = new Point(6, 121);
            chkSchenker.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440916);
            chkSchenker.Size = new Size(15, 14);
            chkSchenker.TabIndex = 0;
            chkSchenker.UseVisualStyleBackColor = true;
            chkSchenker.CheckedChanged += new EventHandler(chkSchenker_CheckedChanged);
            // 
            // chkExportTab
            // 
            chkExportTab.AutoSize = true;
            chkExportTab.Location = new Point(6, 60);
            chkExportTab.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440934);
            chkExportTab.Size = new Size(15, 14);
            chkExportTab.TabIndex = 0;
            chkExportTab.UseVisualStyleBackColor = true;
            chkExportTab.CheckedChanged += new EventHandler(chkExportTab_CheckedChanged);
            // 
            // chkLagerbestandsversorgungNeu
            // 
            chkLagerbestandsversorgungNeu.AutoSize = true;
            chkLagerbestandsversorgungNeu.Location = new Point(12, 411);
            chkLagerbestandsversorgungNeu.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440952);
            chkLagerbestandsversorgungNeu.Size = new Size(253, 17);
            chkLagerbestandsversorgungNeu.TabIndex = 12;
            chkLagerbestandsversorgungNeu.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1440980);
            chkLagerbestandsversorgungNeu.UseVisualStyleBackColor = true;
            chkLagerbestandsversorgungNeu.CheckedChanged += new EventHandler(chkLagerbestandsversorgungNeu_CheckedChanged);
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPageAllgemein);
            tabControl.Controls.Add(tabPageAdresse);
            tabControl.HoverColor = Color.FromArgb(224, 232, 246);
            tabControl.Location = new Point(0, 51);
            tabControl.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441080);
            tabControl.SelectedColor = Color.FromArgb(178, 201, 228);
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(603, 498);
            tabControl.TabIndex = 12;
            tabControl.TextColor = Color.Black;
            tabControl.TextHoverColor = Color.Black;
            tabControl.TextSelectedColor = Color.Black;
            // 
            // tabPageAllgemein
            // 
            tabPageAllgemein.Controls.Add(chkLagerbestandsversorgungNeu);
            tabPageAllgemein.Controls.Add(tbxLagerName);
            tabPageAllgemein.Controls.Add(tbxLagerKuerzel);
            tabPageAllgemein.Controls.Add(lblLagerName);
            tabPageAllgemein.Controls.Add(g_LagerbestandsversorgungNeu);
            tabPageAllgemein.Controls.Add(lblLagerKuerzel);
            tabPageAllgemein.Controls.Add(lblLagerBeschreibung);
            tabPageAllgemein.Controls.Add(tbxLagerBeschreibung);
            tabPageAllgemein.Location = new Point(4, 22);
            tabPageAllgemein.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441106);
            tabPageAllgemein.Padding = new Padding(3);
            tabPageAllgemein.Size = new Size(595, 472);
            tabPageAllgemein.TabIndex = 0;
            tabPageAllgemein.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441126);
            tabPageAllgemein.UseVisualStyleBackColor = true;
            // 
            // tabPageAdresse
            // 
            tabPageAdresse.Controls.Add(grpLagerKontakt);
            tabPageAdresse.Controls.Add(grpLagerAdresse);
            tabPageAdresse.Location = new Point(4, 22);
            tabPageAdresse.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441156);
            tabPageAdresse.Padding = new Padding(3);
            tabPageAdresse.Size = new Size(595, 472);
            tabPageAdresse.TabIndex = 1;
            tabPageAdresse.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441176);
            tabPageAdresse.UseVisualStyleBackColor = true;
            // 
            // grpLagerKontakt
            // 
            grpLagerKontakt.Controls.Add(txbLanguageKeyOtto);
            grpLagerKontakt.Controls.Add(txbTelefonXXNr);
            grpLagerKontakt.Controls.Add(lblLanguageKeyOtto);
            grpLagerKontakt.Controls.Add(txbLanguageKeyAmazon);
            grpLagerKontakt.Controls.Add(txbLanguageKeyEbay);
            grpLagerKontakt.Controls.Add(lblTelefon);
            grpLagerKontakt.Controls.Add(cbbComboBoxLand);
            grpLagerKontakt.Controls.Add(lblLanguageKeyAmazon);
            grpLagerKontakt.Controls.Add(lblLanguageKeyEbay);
            grpLagerKontakt.Controls.Add(lblLand);
            grpLagerKontakt.Location = new Point(288, 6);
            grpLagerKontakt.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441244);
            grpLagerKontakt.Size = new Size(297, 312);
            grpLagerKontakt.TabIndex = 29;
            grpLagerKontakt.TabStop = false;
            grpLagerKontakt.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441266);
            // 
            // txbLanguageKeyOtto
            // 
            txbLanguageKeyOtto.Location = new Point(14, 32);
            txbLanguageKeyOtto.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441298);
            txbLanguageKeyOtto.Size = new Size(265, 20);
            txbLanguageKeyOtto.TabIndex = 7;
            // 
            // txbTelefonXXNr
            // 
            txbTelefonXXNr.Location = new Point(14, 117);
            txbTelefonXXNr.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441320);
            txbTelefonXXNr.Size = new Size(265, 20);
            txbTelefonXXNr.TabIndex = 10;
            // 
            // lblLanguageKeyOtto
            // 
            lblLanguageKeyOtto.AutoSize = true;
            lblLanguageKeyOtto.Location = new Point(12, 15);
            lblLanguageKeyOtto.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441348);
            lblLanguageKeyOtto.Size = new Size(48, 13);
            lblLanguageKeyOtto.TabIndex = 22;
            lblLanguageKeyOtto.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441366);
            // 
            // txbLanguageKeyAmazon
            // 
            txbLanguageKeyAmazon.Location = new Point(14, 75);
            txbLanguageKeyAmazon.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441388);
            txbLanguageKeyAmazon.Size = new Size(68, 20);
            txbLanguageKeyAmazon.TabIndex = 8;
            // 
            // txbLanguageKeyEbay
            // 
            txbLanguageKeyEbay.Location = new Point(92, 75);
            txbLanguageKeyEbay.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441402);
            txbLanguageKeyEbay.Size = new Size(187, 20);
            txbLanguageKeyEbay.TabIndex = 9;
            // 
            // lblTelefon
            // 
            lblTelefon.AutoSize = true;
            lblTelefon.Location = new Point(12, 100);
            lblTelefon.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441416);
            lblTelefon.Size = new Size(66, 13);
            lblTelefon.TabIndex = 31;
            lblTelefon.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441434);
            // 
            // cbbComboBoxLand
            // 
            cbbComboBoxLand.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbComboBoxLand.FormattingEnabled = true;
            cbbComboBoxLand.Location = new Point(14, 159);
            cbbComboBoxLand.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441460);
            cbbComboBoxLand.Size = new Size(265, 21);
            cbbComboBoxLand.TabIndex = 11;
            // 
            // lblLanguageKeyAmazon
            // 
            lblLanguageKeyAmazon.AutoSize = true;
            lblLanguageKeyAmazon.Location = new Point(12, 58);
            lblLanguageKeyAmazon.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441476);
            lblLanguageKeyAmazon.Size = new Size(37, 13);
            lblLanguageKeyAmazon.TabIndex = 23;
            lblLanguageKeyAmazon.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441494);
            // 
            // lblLanguageKeyEbay
            // 
            lblLanguageKeyEbay.AutoSize = true;
            lblLanguageKeyEbay.Location = new Point(89, 58);
            lblLanguageKeyEbay.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441510);
            lblLanguageKeyEbay.Size = new Size(31, 13);
            lblLanguageKeyEbay.TabIndex = 24;
            lblLanguageKeyEbay.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441528);
            // 
            // lblLand
            // 
            lblLand.AutoSize = true;
            lblLand.Location = new Point(11, 143);
            lblLand.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441544);
            lblLand.Size = new Size(41, 13);
            lblLand.TabIndex = 25;
            lblLand.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441562);
            // 
            // grpLagerAdresse
            // 
            grpLagerAdresse.Controls.Add(txbLagerKundenNr);
            grpLagerAdresse.Controls.Add(lblLagerPlz);
            grpLagerAdresse.Controls.Add(lblLagerKundenNr);
            grpLagerAdresse.Controls.Add(tbxLagerStrasse);
            grpLagerAdresse.Controls.Add(txbLagerPlz);
            grpLagerAdresse.Controls.Add(txbLagerOrt);
            grpLagerAdresse.Controls.Add(lblLagerSuedWest);
            grpLagerAdresse.Controls.Add(txbLagerPostfach);
            grpLagerAdresse.Controls.Add(lblLagerPostfach);
            grpLagerAdresse.Controls.Add(txbLagerSuedWest);
            grpLagerAdresse.Controls.Add(lblLagerAbholzeit);
            grpLagerAdresse.Controls.Add(tbxLagerAbholzeit);
            grpLagerAdresse.Controls.Add(lblLagerOrt);
            grpLagerAdresse.Controls.Add(lblLagerStrasse);
            grpLagerAdresse.Location = new Point(8, 6);
            grpLagerAdresse.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441580);
            grpLagerAdresse.Size = new Size(268, 312);
            grpLagerAdresse.TabIndex = 28;
            grpLagerAdresse.TabStop = false;
            grpLagerAdresse.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441602);
            // 
            // txbLagerKundenNr
            // 
            txbLagerKundenNr.Location = new Point(15, 278);
            txbLagerKundenNr.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441636);
            txbLagerKundenNr.Size = new Size(236, 20);
            txbLagerKundenNr.TabIndex = 6;
            // 
            // lblLagerPlz
            // 
            lblLagerPlz.AutoSize = true;
            lblLagerPlz.Location = new Point(11, 222);
            lblLagerPlz.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441678);
            lblLagerPlz.Size = new Size(36, 13);
            lblLagerPlz.TabIndex = 12;
            lblLagerPlz.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441696);
            // 
            // lblLagerKundenNr
            // 
            lblLagerKundenNr.AutoSize = true;
            lblLagerKundenNr.Location = new Point(12, 261);
            lblLagerKundenNr.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441712);
            lblLagerKundenNr.Size = new Size(54, 13);
            lblLagerKundenNr.TabIndex = 13;
            lblLagerKundenNr.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441730);
            // 
            // tbxLagerStrasse
            // 
            tbxLagerStrasse.Location = new Point(14, 117);
            tbxLagerStrasse.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441754);
            tbxLagerStrasse.Size = new Size(237, 20);
            tbxLagerStrasse.TabIndex = 2;
            // 
            // txbLagerPlz
            // 
            txbLagerPlz.Location = new Point(15, 239);
            txbLagerPlz.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441786);
            txbLagerPlz.Size = new Size(236, 20);
            txbLagerPlz.TabIndex = 5;
            // 
            // txbLagerOrt
            // 
            txbLagerOrt.Location = new Point(14, 200);
            txbLagerOrt.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441818);
            txbLagerOrt.Size = new Size(237, 20);
            txbLagerOrt.TabIndex = 4;
            // 
            // lblLagerSuedWest
            // 
            lblLagerSuedWest.AutoSize = true;
            lblLagerSuedWest.Location = new Point(11, 58);
            lblLagerSuedWest.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441848);
            lblLagerSuedWest.Size = new Size(59, 13);
            lblLagerSuedWest.TabIndex = 8;
            lblLagerSuedWest.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441866);
            // 
            // txbLagerPostfach
            // 
            txbLagerPostfach.Location = new Point(14, 159);
            txbLagerPostfach.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441890);
            txbLagerPostfach.Size = new Size(237, 20);
            txbLagerPostfach.TabIndex = 3;
            // 
            // lblLagerPostfach
            // 
            lblLagerPostfach.AutoSize = true;
            lblLagerPostfach.Location = new Point(11, 142);
            lblLagerPostfach.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441920);
            lblLagerPostfach.Size = new Size(28, 13);
            lblLagerPostfach.TabIndex = 10;
            lblLagerPostfach.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441938);
            // 
            // txbLagerSuedWest
            // 
            txbLagerSuedWest.Location = new Point(14, 75);
            txbLagerSuedWest.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441952);
            txbLagerSuedWest.Size = new Size(237, 20);
            txbLagerSuedWest.TabIndex = 1;
            // 
            // lblLagerAbholzeit
            // 
            lblLagerAbholzeit.AutoSize = true;
            lblLagerAbholzeit.Location = new Point(11, 15);
            lblLagerAbholzeit.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1441990);
            lblLagerAbholzeit.Size = new Size(51, 13);
            lblLagerAbholzeit.TabIndex = 7;
            lblLagerAbholzeit.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442008);
            // 
            // tbxLagerAbholzeit
            // 
            tbxLagerAbholzeit.Location = new Point(14, 32);
            tbxLagerAbholzeit.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442030);
            tbxLagerAbholzeit.Size = new Size(237, 20);
            tbxLagerAbholzeit.TabIndex = 0;
            // 
            // lblLagerOrt
            // 
            lblLagerOrt.AutoSize = true;
            lblLagerOrt.Location = new Point(12, 183);
            lblLagerOrt.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442066);
            lblLagerOrt.Size = new Size(27, 13);
            lblLagerOrt.TabIndex = 11;
            lblLagerOrt.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442084);
            // 
            // lblLagerStrasse
            // 
            lblLagerStrasse.AutoSize = true;
            lblLagerStrasse.Location = new Point(11, 100);
            lblLagerStrasse.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442096);
            lblLagerStrasse.Size = new Size(45, 13);
            lblLagerStrasse.TabIndex = 9;
            lblLagerStrasse.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442114);
            // 
            // btnSpeichern
            // 
            btnSpeichern.BackColor = SystemColors.Control;
            btnSpeichern.ImageAlign = ContentAlignment.BottomLeft;
            btnSpeichern.Location = new Point(608, 56);
            btnSpeichern.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442132);
            btnSpeichern.Size = new Size(112, 23);
            btnSpeichern.TabIndex = 12;
            btnSpeichern.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442158);
            btnSpeichern.UseVisualStyleBackColor = true;
            btnSpeichern.Click += new EventHandler(btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            btnAbbrechen.BackColor = SystemColors.Control;
            btnAbbrechen.ImageAlign = ContentAlignment.BottomLeft;
            btnAbbrechen.Location = new Point(608, 521);
            btnAbbrechen.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442182);
            btnAbbrechen.Size = new Size(112, 23);
            btnAbbrechen.TabIndex = 13;
            btnAbbrechen.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442210);
            btnAbbrechen.UseVisualStyleBackColor = true;
            btnAbbrechen.Click += new EventHandler(btnAbbrechen_Click);
            // 
            // dialogHeader
            // 
            dialogHeader.BackColor = Color.White;
            dialogHeader.Description = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442232);
            dialogHeader.Dock = DockStyle.Top;
            dialogHeader.HelpImage = null;
            dialogHeader.HelpText = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442318);
            dialogHeader.HelpUrl = "";
            dialogHeader.Location = new Point(0, 0);
            dialogHeader.Margin = new Padding(0);
            dialogHeader.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442332);
            dialogHeader.Size = new Size(726, 50);
            dialogHeader.TabIndex = 0;
            dialogHeader.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442354);
            dialogHeader.TextImage = melveFen.Properties.Resources.Wawi_Lager_Bearbeiten;
            dialogHeader.TextResourceName = "";
            // 
            // WarenLagerBearbeitenHinzufuegen
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(726, 551);
            Controls.Add(btnSpeichern);
            Controls.Add(btnAbbrechen);
            Controls.Add(tabControl);
            Controls.Add(dialogHeader);
            MaximumSize = new Size(742, 589);
            MinimumSize = new Size(742, 589);
            Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442400);
            Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1442466);
            g_LagerbestandsversorgungNeu.ResumeLayout(false);
            g_LagerbestandsversorgungNeu.PerformLayout();
            grpDHL.ResumeLayout(false);
            grpDHL.PerformLayout();
            ((ISupportInitialize)nudLagerPrioHitmeister).EndInit();
            grpTrans.ResumeLayout(false);
            grpTrans.PerformLayout();
            ((ISupportInitialize)nudLagerPrioNetto).EndInit();
            grpSchenker.ResumeLayout(false);
            grpSchenker.PerformLayout();
            ((ISupportInitialize)nudLagerPrioEbay).EndInit();
            grpHoerder.ResumeLayout(false);
            grpHoerder.PerformLayout();
            ((ISupportInitialize)nudLagerPrioAmazon).EndInit();
            tabControl.ResumeLayout(false);
            tabPageAllgemein.ResumeLayout(false);
            tabPageAllgemein.PerformLayout();
            tabPageAdresse.ResumeLayout(false);
            grpLagerKontakt.ResumeLayout(false);
            grpLagerKontakt.PerformLayout();
            grpLagerAdresse.ResumeLayout(false);
            grpLagerAdresse.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Designer container, released in Dispose when it is set.
        /// </summary>
        private IContainer components;
        private cylatroDialogHeader dialogHeader;
        private TextBox tbxLagerName;
        private TextBox tbxLagerKuerzel;
        private TextBox tbxLagerBeschreibung;
        private Label lblLagerName;
        private Label lblLagerKuerzel;
        private Label lblLagerBeschreibung;
        /// <summary>
        /// Type selector. Its index change drives the carrier defaults, and Speichern parses its
        /// item Value as the integer type.
        /// </summary>
        private talteNor.cylatroComboBoxAmazon cylatroCbxLagerTyp;
        private Label lblLagerTyp;
        /// <summary>
        /// Outer group that holds the type box, the sender box and all four carrier rows. Disabling
        /// it in edit mode locks them together.
        /// </summary>
        private GroupBox g_LagerbestandsversorgungNeu;
        private GroupBox grpDHL;
        /// <summary>
        /// Despite the tbx prefix, each of the four pickup fields is the custom combo type, filled
        /// from one shared list.
        /// </summary>
        private talteNor.cylatroComboBoxAmazon tbxDHLAbholzeit;
        private TextBox txbDHLTeilnahmeNr;
        private TextBox txbDHLEkp;
        private GroupBox grpTrans;
        private talteNor.cylatroComboBoxAmazon tbxTransAbholzeit;
        private TextBox txbTransMwSTID;
        private TextBox txbTransKundenNr;
        private GroupBox grpSchenker;
        private talteNor.cylatroComboBoxAmazon tbxSchenkerAbholzeit;
        private TextBox txbSchenkerKundenNr;
        private TextBox txbSchenkerLSP;
        private GroupBox grpHoerder;
        private talteNor.cylatroComboBoxAmazon tbxHoerderAbholzeit;
        private TextBox txbHoerderEmailAdresse;
        private Label lblHoerderEmailAdresse;
        private TextBox txbHoerderMwStId;
        /// <summary>
        /// One of the four carrier switches, which are chained through their CheckedChanged
        /// handlers in the order export, Schenker, Trans, DHL.
        /// </summary>
        private CheckBox chkDHL;
        private CheckBox chkTrans;
        private CheckBox chkSchenker;
        private CheckBox chkExportTab;
        /// <summary>
        /// Priority box inside grpHoerder. Like the other three, it ranges from 1 to 10 and starts
        /// at 1.
        /// </summary>
        private NumericUpDown nudLagerPrioAmazon;
        /// <summary>
        /// Stock-supply switch. When checked, it clears and locks the carrier controls, and
        /// Speichern stores its flag inverted and creates a storage location.
        /// </summary>
        private CheckBox chkLagerbestandsversorgungNeu;
        private Label lblHoerderPrio;
        private Label lblDHLPrio;
        private NumericUpDown nudLagerPrioHitmeister;
        private Label lblDHLTeilnahmeNr;
        private Label lblTransPrio;
        private NumericUpDown nudLagerPrioNetto;
        private Label lblTransMwSTID;
        private Label lblSchenkerPrio;
        private NumericUpDown nudLagerPrioEbay;
        private Label lblSchenkerKundenNr;
        private Label lblDHLAbholzeit;
        private Label lblTransAbholzeit;
        private Label lblSchenkerAbholzeit;
        private Label lblHoerderAbholzeit;
        private TabPage tabPageAllgemein;
        private TabPage tabPageAdresse;
        private Label lblLand;
        private Label lblLanguageKeyEbay;
        private Label lblLanguageKeyAmazon;
        private Label lblLanguageKeyOtto;
        private TextBox txbLanguageKeyAmazon;
        private TextBox txbLanguageKeyEbay;
        private TextBox txbLanguageKeyOtto;
        private GroupBox grpLagerAdresse;
        /// <summary>
        /// Standard DropDownList combo that holds the country names read from dbLand.
        /// </summary>
        private ComboBox cbbComboBoxLand;
        private cylatroTabControl tabControl;
        private TextBox txbTelefonXXNr;
        private Label lblTelefon;
        private GroupBox grpLagerKontakt;
        private TextBox txbLagerKundenNr;
        private Label lblLagerPlz;
        private Label lblLagerKundenNr;
        private TextBox tbxLagerStrasse;
        private TextBox txbLagerPlz;
        private TextBox txbLagerOrt;
        private Label lblLagerSuedWest;
        private TextBox txbLagerPostfach;
        private Label lblLagerPostfach;
        private TextBox txbLagerSuedWest;
        private Label lblLagerAbholzeit;
        /// <summary>
        /// Plain text box, despite its name. It is one of the six fields Speichern requires.
        /// </summary>
        private TextBox tbxLagerAbholzeit;
        private Label lblLagerOrt;
        private Label lblLagerStrasse;
        private Button btnAbbrechen;
        private Button btnSpeichern;
        /// <summary>
        /// Sender number list. Only the type 2 branch of the type handler enables it, yet Speichern
        /// writes its selected Value on every save.
        /// </summary>
        private talteNor.cylatroComboBoxAmazon cbxAmazonFBASendernummer;
        private Label lblAmazonFBASendernummer;
    }
}

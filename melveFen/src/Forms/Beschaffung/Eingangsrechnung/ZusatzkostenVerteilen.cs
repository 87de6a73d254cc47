/*
 * Dialog that shows every additional-cost type as one editable row with net value, currency,
 * foreign amount, VAT and gross, and hands the ticked rows back to its caller. The base
 * constructor builds the columns and one zeroed row per cost type. The invoice and position
 * constructors chain to it, then copy existing values into the matching rows and tick them. The
 * two edit handlers keep the net value and the foreign amount in step through each row's
 * conversion factor. Outside invoice-wide mode they also refuse a currency that differs from what
 * other positions use for the same cost type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using melveFen.Forms.Beschaffung.Eingangsrechnung.Resources;
using melveFen.Forms.Beschaffung.Lieferantenauswahl.Resources;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using privaNix;

namespace melveFen.Forms.Beschaffung.Eingangsrechnung
{
    /// <summary>
    /// Modal editor over lPosZusatzkosten; the footer handlers set DialogResult, and
    /// PositionZusatzkosten exposes the ticked rows.
    /// </summary>
    public class ZusatzkostenVerteilen : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        /// <summary>
        /// Set to true only by the invoice-wide constructor; while true,
        /// lvZusatzkosten_SubItemEndEditing skips its currency consistency check.
        /// </summary>
        private bool bFilledByEingangsrechnung;
        /// <summary>
        /// Holds one row per cost type and serves as the list view's data list; the overload
        /// constructors change these same rows and then rebind them.
        /// </summary>
        private cylatroEingangsrechnungposzusatzkostenList lPosZusatzkosten =
            new cylatroEingangsrechnungposzusatzkostenList();

        /// <summary>
        /// Stays null when only the plain constructor runs; the position constructor takes it from
        /// the position.
        /// </summary>
        private cylatroEingangsrechnung oEingangsrechnung;
        private IContainer components;
        private TableLayoutPanel tlpTableLayoutPanel;
        private cylatroDialogFooter dfFooter;
        private Panel pnPanelMain;
        private cylatroListViewEx lvZusatzkosten;
        private WPF.DialogHeader.DialogHeader ZusatzkostenHeader;

        /// <summary>
        /// The overload constructors run this body first, so every step here, including
        /// InitializeLocalizations, comes before their own code.
        /// </summary>
        public ZusatzkostenVerteilen(bool readOnly = false)
        {
            InitializeComponent();
            InitializeFooterButtons();

            // Removing the OK button means InitializeLocalizations has to look it up with
            // FindButton and cope with null.
            if (readOnly)
            {
                dfFooter.Buttons.RemoveAll(x => x.Type == cylatroFooterType.OK);
                lvZusatzkosten.Enabled = false;
            }

            // Assigned after InitializeComponent, which sets 0, so this value is the one that
            // takes effect.
            lvZusatzkosten.ListViewID = 202;

            ZusatzkostenHeader.HotlinkUrl = "http://guide.example/index.php?title=Eingangsrechnung";

            // Every cost type loaded here becomes both a value-mapping entry in the first column
            // and one row further down.
            var oList = new cylatroEingangsrechnungzusatzkostenList();
            oList.getAllObjects();

            //Listview Headers
            lvZusatzkosten.cylatroObjectType = typeof(cylatroEingangsrechnungposzusatzkosten);

            var oHeaders = new List<cylatroListViewExHeader>();

            // The first constructor argument is the HeaderID that the edit handlers switch on: 2
            // net, 5 currency, 6 foreign amount, 8 gross.
            var oHeader = new cylatroListViewExHeader(1, 0, EingangsrechnungResource.ZusatzkostenVerteilen_ListViewExHeader_Zusatzkosten, "tEingangsrechnungPosZusatzkosten.kZusatzkosten");

            foreach (cylatroEingangsrechnungzusatzkosten oEingangsrechnungzusatzkosten in oList)
            {
                // Maps each cost key to its name, so the first column shows the name instead of
                // kZusatzkosten.
                oHeader.ValueMappings.pushValue(oEingangsrechnungzusatzkosten.kZusatzkosten,
                    oEingangsrechnungzusatzkosten.cName);
            }

            oHeader.Size = 170;

            oHeaders.Add(oHeader);

            // Net value column, HeaderID 2, edited as text and shown rounded to two places; edits
            // land in dWert.
            oHeader = new cylatroListViewExHeader(2, 1, EingangsrechnungResource.ZusatzkostenVerteilen_ListViewExHeader_Netto, "'' AS dWert");
            oHeader.PropertyType = typeof(decimal);
            oHeader.RoundAnzahlStellen = 2;
            oHeader.RoundHeader = true;
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.editTextBox;

            oHeaders.Add(oHeader);

            // Columns 3 and 4 have no edit mode set; they only show the row's nGLD or nPreis, with
            // 0 and 1 displayed as No and Yes.
            oHeader = new cylatroListViewExHeader(3, 2, EingangsrechnungResource.ZusatzkostenVerteilen_ListViewExHeader_Auswirkung_Auf_Durschn_EK, "'' AS nGLD");
            oHeader.ValueMappings.pushValue("0", LieferantenauswahlResources.ZusatzkostenVerteilen_ZusatzkostenVerteilen_Nein);
            oHeader.ValueMappings.pushValue("1", LieferantenauswahlResources.ZusatzkostenVerteilen_ZusatzkostenVerteilen_Ja);
            oHeader.Size = 165;

            oHeaders.Add(oHeader);

            oHeader = new cylatroListViewExHeader(4, 3, EingangsrechnungResource.ZusatzkostenVerteilen_ListViewExHeader_Auswirkung_Auf_Gesamtpreis, "'' AS nPreis");
            oHeader.ValueMappings.pushValue("0", LieferantenauswahlResources.ZusatzkostenVerteilen_ZusatzkostenVerteilen_Nein);
            oHeader.ValueMappings.pushValue("1", LieferantenauswahlResources.ZusatzkostenVerteilen_ZusatzkostenVerteilen_Ja);
            oHeader.Size = 150;

            oHeaders.Add(oHeader);

            // Currency column, HeaderID 5, edited through the currency combo box; both edit
            // handlers treat this ID specially.
            oHeader = new cylatroListViewExHeader(5, 4, EingangsrechnungResource.ZusatzkostenVerteilen_ListViewExHeader_Waehrung, "'' AS cWaehrungISO");

            var comboBox = new cylatroListViewExFilterComboBox();
            oHeader.PropertyType = typeof(string);
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.editComboBox;
            oHeader.ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect.Waehrung;

            oHeader.Size = 70;

            oHeaders.Add(oHeader);

            // Foreign amount column, HeaderID 6; its value lives in the dynamic member
            // fFremdbetrag, set through addOrSetMember and not through a typed property.
            oHeader = new cylatroListViewExHeader(6, 5, EingangsrechnungResource.ZusatzkostenVerteilen_ListViewExHeader_Wert_In_Fremdwaehrung, "'' AS fFremdbetrag");
            oHeader.RoundAnzahlStellen = 2;
            oHeader.RoundHeader = true;
            oHeader.PropertyType = typeof(decimal);
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.editTextBox;
            oHeader.Size = 120;

            oHeaders.Add(oHeader);

            // VAT column, HeaderID 7, has no case in the after-edit switch and only goes through
            // calculateValue(false).
            oHeader = new cylatroListViewExHeader(7, 6, EingangsrechnungResource.ZusatzkostenVerteilen_ListViewExHeader_MWST, "'' AS fMwst");
            oHeader.RoundAnzahlStellen = 2;
            oHeader.RoundHeader = true;
            oHeader.PropertyType = typeof(decimal);
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.editTextBox;
            oHeader.Size = 120;

            oHeaders.Add(oHeader);

            // Gross column, HeaderID 8; editing it is the only case that passes true to
            // calculateValue.
            oHeader = new cylatroListViewExHeader(8, 7, EingangsrechnungResource.ZusatzkostenVerteilen_ListViewExHeader_Brutto, "'' AS fBrutto");
            oHeader.RoundAnzahlStellen = 2;
            oHeader.RoundHeader = true;
            oHeader.PropertyType = typeof(decimal);
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.editTextBox;
            oHeader.Size = 120;

            oHeaders.Add(oHeader);

            lvZusatzkosten.setListViewHeader(oHeaders);

            // Each row starts unticked at zero in the default currency, with nGLD and nPreis
            // copied from the cost type as dynamic members for columns 3 and 4.
            foreach (cylatroEingangsrechnungzusatzkosten oEingangsrechnungzusatzkosten in oList)
            {
                var oPosZusatzkosten = new cylatroEingangsrechnungposzusatzkosten();

                oPosZusatzkosten.kZusatzkosten = oEingangsrechnungzusatzkosten.kZusatzkosten;
                oPosZusatzkosten.dWert = 0.0;
                oPosZusatzkosten.fMwst = 0.0;
                oPosZusatzkosten.Checked = false;
                // fFremdFaktor is not assigned here; if it is still 0.0 when a conversion runs,
                // getWertByFremdwaehrung fetches it from the currency.
                oPosZusatzkosten.cWaehrungISO = cylatroWaehrung.getStdWaehrung().cEAMapping;
                oPosZusatzkosten.addOrSetMember("nGLD", oEingangsrechnungzusatzkosten.nGLD);
                oPosZusatzkosten.addOrSetMember("nPreis", oEingangsrechnungzusatzkosten.nPreis);

                lPosZusatzkosten.Add(oPosZusatzkosten);
            }

            // Binds the fresh rows; each overload constructor binds and refreshes again after
            // changing them.
            lvZusatzkosten.setDataObjectList(lPosZusatzkosten, false);
            lvZusatzkosten.refreshData(false);

            // Runs last in this constructor, so the generic title it sets is then replaced by the
            // overloads' own HeaderTitle.
            InitializeLocalizations();
        }

        /// <summary>
        /// Invoice-wide mode: each row is filled from totals per cost type taken across all
        /// positions of the invoice.
        /// </summary>
        public ZusatzkostenVerteilen(cylatroEingangsrechnung oEingangsrechnung, bool readOnly = false)
            : this(readOnly)
        {
            ZusatzkostenHeader.HeaderTitle = EingangsrechnungResource.ZusatzkostenVerteilen_HeaderTitle_Gesamtzusatzkosten_Der_Eingangsrechnung;

            this.oEingangsrechnung = oEingangsrechnung;

            bFilledByEingangsrechnung = true;

            foreach (cylatroEingangsrechnungposzusatzkosten oPosZusatzkosten in lPosZusatzkosten)
            {
                // Only cost types present in those totals are filled and ticked; the other rows
                // stay zeroed and unticked.
                if (this.oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten()
                    .contains(oPosZusatzkosten.kZusatzkosten))
                {
                    var lZusatzkosten = this.oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten();
                    oPosZusatzkosten.dWert = lZusatzkosten.getZusatzkostenWert(oPosZusatzkosten.kZusatzkosten);
                    oPosZusatzkosten.cWaehrungISO = lZusatzkosten.getPosZusatzkosten(oPosZusatzkosten.kZusatzkosten).cWaehrungISO;
                    oPosZusatzkosten.fFremdFaktor = lZusatzkosten.getPosZusatzkosten(oPosZusatzkosten.kZusatzkosten).fFremdFaktor;
                    oPosZusatzkosten.fMwst = lZusatzkosten.getPosZusatzkosten(oPosZusatzkosten.kZusatzkosten).fMwst;

                    // The foreign amount is rebuilt from net value times factor, for example 200 ×
                    // 1.5 = 300.
                    oPosZusatzkosten.addOrSetMember("fFremdbetrag", oPosZusatzkosten.dWert * oPosZusatzkosten.fFremdFaktor);
                    oPosZusatzkosten.calculateValue(false);

                    // Ticking it here means PositionZusatzkosten returns the row even if the user
                    // never edits it.
                    oPosZusatzkosten.Checked = true;
                }
            }

            lvZusatzkosten.setDataObjectList(lPosZusatzkosten, false);
            lvZusatzkosten.refreshData(false);
        }

        /// <summary>
        /// Single-position mode: rows are filled from that position's own cost entries, and the
        /// invoice comes from the position.
        /// </summary>
        public ZusatzkostenVerteilen(cylatroEingangsrechnungpos oPosition, bool readOnly = false)
            : this(readOnly)
        {
            oEingangsrechnung = oPosition.Eingangsrechnung;

            // Falls back to the position name when the article number is empty.
            ZusatzkostenHeader.HeaderTitle = String.Format(EingangsrechnungResource.ZusatzkostenVerteilen_HeaderTitle_Zusatzkosten_Der_Position,
                oPosition.cArtNr.Length > 0 ? oPosition.cArtNr : oPosition.cName);

            foreach (cylatroEingangsrechnungposzusatzkosten oPosZusatzkosten in lPosZusatzkosten)
            {
                if (oPosition.PosZusatzkosten.contains(oPosZusatzkosten.kZusatzkosten))
                {
                    var lZusatzkosten = oPosition.PosZusatzkosten.getPosZusatzkosten(oPosZusatzkosten.kZusatzkosten);

                    // Only matched rows get this position key; the other rows keep their initial
                    // key, and the currency check below compares against whatever that is.
                    oPosZusatzkosten.kEingangsrechnungPos = oPosition.kEingangsrechnungPos;
                    oPosZusatzkosten.dWert = oPosition.PosZusatzkosten.getZusatzkostenWert(oPosZusatzkosten.kZusatzkosten);
                    oPosZusatzkosten.cWaehrungISO = lZusatzkosten.cWaehrungISO;
                    oPosZusatzkosten.fFremdFaktor = lZusatzkosten.fFremdFaktor;
                    oPosZusatzkosten.fMwst = lZusatzkosten.fMwst;

                    oPosZusatzkosten.addOrSetMember("fFremdbetrag", oPosZusatzkosten.dWert * oPosZusatzkosten.fFremdFaktor);
                    oPosZusatzkosten.calculateValue(false);

                    oPosZusatzkosten.Checked = true;
                }
            }

            lvZusatzkosten.setDataObjectList(lPosZusatzkosten, false);
            lvZusatzkosten.refreshData(false);
        }

        /// <summary>
        /// Converts using the row's factor. bZurueckrechnen true multiplies, taking net to foreign;
        /// false divides, taking foreign to net. With factor 1.1, net 100 gives 110 and 110 gives
        /// back 100. cWaehrungISO is read only when the factor is 0.0, so an existing factor is
        /// kept even if the currency has changed, which is why case 5 below resets the factor
        /// first.
        /// </summary>
        private decimal getWertByFremdwaehrung(cylatroEingangsrechnungposzusatzkosten oPosZusatzkosten, string cWaehrungISO, decimal dValue, bool bZurueckrechnen = false)
        {
            if (oPosZusatzkosten.fFremdFaktor == 0.0)
            {
                oPosZusatzkosten.fFremdFaktor = cylatroWaehrung.GetWaehrungOrThrow(cWaehrungISO).fFaktor;
            }
            return bZurueckrechnen
                ? dValue * (decimal)oPosZusatzkosten.fFremdFaktor
                : dValue / (decimal)oPosZusatzkosten.fFremdFaktor;
        }

        /// <summary>
        /// Runs before an edited value is accepted. It applies only outside invoice-wide mode and
        /// only to a non-empty currency edit.
        /// </summary>
        private void lvZusatzkosten_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            if (lvZusatzkosten.SelectedCYLATROObjects.Count > 0 && !bFilledByEingangsrechnung)
            {
                var oPosZusatzkosten = (cylatroEingangsrechnungposzusatzkosten)lvZusatzkosten.SelectedCYLATROObjects[0];

                if (e.Header.HeaderID == 5 && e.DisplayText.Length > 0)
                {
                    foreach (cylatroEingangsrechnungpos oPos in oEingangsrechnung.Positionen)
                    {
                        // Skips the row's own position and any position without this cost type.
                        if (oPos.kEingangsrechnungPos != oPosZusatzkosten.kEingangsrechnungPos
                            && oPos.PosZusatzkosten.contains(oPosZusatzkosten.kZusatzkosten))
                        {
                            string cWaehrungISO = oPos.PosZusatzkosten
                                .getPosZusatzkosten(oPosZusatzkosten.kZusatzkosten).cWaehrungISO;
                            // Uses the string != operator, an ordinal case-sensitive comparison,
                            // whereas the after-edit handler compares currencies ignoring case.
                            if (cWaehrungISO != e.DisplayText)
                            {
                                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.ZusatzkostenVerteilen_MessageBoxÖNicht_Individuell_Aenderbar, false);
                                // Cancelling keeps the old currency; the return stops at the first
                                // position that conflicts.
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a value is accepted and brings the dependent fields of the first selected row
        /// back into line.
        /// </summary>
        private void lvZusatzkosten_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            if (lvZusatzkosten.SelectedCYLATROObjects.Count > 0)
            {
                var oPosZusatzkosten = (cylatroEingangsrechnungposzusatzkosten)lvZusatzkosten.SelectedCYLATROObjects[0];

                switch (e.Header.HeaderID)
                {
                    // Net value changed: foreign amount = net × factor. Rows with an empty
                    // currency skip the conversion.
                    case 2:
                        if (oPosZusatzkosten.cWaehrungISO.Length > 0)
                        {
                            oPosZusatzkosten.addOrSetMember("fFremdbetrag", getWertByFremdwaehrung(oPosZusatzkosten, oPosZusatzkosten.cWaehrungISO, (decimal)oPosZusatzkosten.dWert, true));
                        }
                        break;
                    // Currency changed: the factor is replaced before converting, because
                    // getWertByFremdwaehrung would otherwise keep the old one.
                    case 5:
                        if (oPosZusatzkosten.cWaehrungISO.Length > 0)
                        {
                            // Fremdfaktor beim Wechsel der Waehrung neu setzen
                            if (string.Equals(oPosZusatzkosten.cWaehrungISO, oEingangsrechnung.Lieferant.cWaehrungISO, StringComparison.OrdinalIgnoreCase)
                                && oEingangsrechnung.fFremdFaktor != 0.0)
                            {
                                // When the currency matches the supplier's currency, the invoice's
                                // own non-zero rate is reused, so these costs convert at the
                                // invoice rate; any other currency takes the table rate.
                                oPosZusatzkosten.fFremdFaktor = oEingangsrechnung.fFremdFaktor;
                            }
                            else
                            {
                                oPosZusatzkosten.fFremdFaktor = cylatroWaehrung.GetWaehrungOrThrow(oPosZusatzkosten.cWaehrungISO).fFaktor;
                            }
                            oPosZusatzkosten.addOrSetMember("fFremdbetrag", getWertByFremdwaehrung(oPosZusatzkosten, oPosZusatzkosten.cWaehrungISO, (decimal)oPosZusatzkosten.dWert, true));
                        }
                        break;
                    // Foreign amount changed: net = foreign ÷ factor. A missing fFremdbetrag
                    // yields the default -1.
                    case 6:
                        if (oPosZusatzkosten.cWaehrungISO.Length > 0)
                        {
                            oPosZusatzkosten.dWert = (double)getWertByFremdwaehrung(oPosZusatzkosten, oPosZusatzkosten.cWaehrungISO, oPosZusatzkosten.GetDecimalOrDefault("fFremdbetrag", -1M) );
                        }
                        break;
                }

                // Runs for every column, including VAT, which has no switch case.
                oPosZusatzkosten.calculateValue(e.Header.HeaderID == 8);
                if (e.Header.HeaderID == 8)
                {
                    // After a gross edit, the foreign amount is recomputed from whatever net value
                    // calculateValue leaves in dWert.
                    oPosZusatzkosten.addOrSetMember("fFremdbetrag", getWertByFremdwaehrung(oPosZusatzkosten, oPosZusatzkosten.cWaehrungISO, (decimal)oPosZusatzkosten.dWert, true));
                }

                // The default currency is filled in only after the conversions above, which were
                // all skipped while the currency was empty.
                if (oPosZusatzkosten.cWaehrungISO.Length == 0)
                {
                    oPosZusatzkosten.cWaehrungISO = cylatroWaehrung.getStdWaehrung().cEAMapping;
                }

                // Any accepted edit ticks the row, so it is returned even if the user never ticked
                // it.
                oPosZusatzkosten.Checked = true;

                lvZusatzkosten.refreshData(false);
            }
        }

        private void dfFooter_ClickedCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Closes with OK straight away when at least one row is ticked.
        /// </summary>
        private void dfFooter_ClickedOK(object sender, EventArgs e)
        {
            // Short-circuits: the warning appears only when nothing is ticked, and the dialog
            // closes only if the user confirms it with OK.
            if (lvZusatzkosten.CheckedCYLATROObjects.Count > 0
                   || (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                           EingangsrechnungResource.ZusatzkostenVerteilen_MessageBox_, null,
                           MessageBoxButton.OkCancel, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.OK))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Builds a new list on every call from the rows ticked at that moment.
        /// </summary>
        public cylatroEingangsrechnungposzusatzkostenList PositionZusatzkosten
        {
            get
            {
                var lZusatzkosten = new cylatroEingangsrechnungposzusatzkostenList();
                foreach (cylatroEingangsrechnungposzusatzkosten oPosZusatzkosten in
                    lvZusatzkosten.CheckedCYLATROObjects)
                {
                    lZusatzkosten.Add(oPosZusatzkosten);
                }

                return lZusatzkosten;
            }
        }

        /// <summary>
        /// Counts every bound row, ticked or not, so it can be larger than
        /// PositionZusatzkosten.Count.
        /// </summary>
        public int Count
        {
            get { return lvZusatzkosten.DataObjectList.Count; }
        }

        #region Implementation of ILocalizable

        public void InitializeLocalizations()
        {
            dfFooter.getButton(cylatroFooterType.Cancel).Text = EingangsrechnungResource.ZusatzkostenVerteilen_Button_Footer_Abbrechen;
            // The OK button is gone in read-only mode, so FindButton may return null here.
            var oOkButton = dfFooter.FindButton(cylatroFooterType.OK);
            if (oOkButton != null)
            {
                oOkButton.Text = EingangsrechnungResource.ZusatzkostenVerteilen_Button_Footer_Verteilen;
            }
            ZusatzkostenHeader.HeaderDescription= EingangsrechnungResource.ZusatzkostenVerteilen_HeaderDescription_Auf_Einzelne_Positionen_Verteilen;
            ZusatzkostenHeader.HeaderTitle =EingangsrechnungResource.ZusatzkostenVerteilen_HeaderTitle_Zusatzkosten_Verteilen;
            ZusatzkostenHeader.HotlinkTitle =EingangsrechnungResource.ZusatzkostenVerteilen_HotlinkTitle_Dokumentation;
            Text = EingangsrechnungResource.ZusatzkostenVerteilen_Header_Fenster_Text_Einkauf_Eingangsrechnung;
        }

        #endregion

        /// <summary>
        /// Clears any designer buttons so exactly one OK and one Cancel exist, which
        /// InitializeLocalizations relabels; a read-only dialog has its OK removed again.
        /// </summary>
        private void InitializeFooterButtons()
        {
            dfFooter.Buttons.Clear();
            dfFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK, Name = "&Verteilen" });
            dfFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container only when disposing is true, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 50-pixel header row, a filling row for the list and a 42-pixel footer row,
        /// and wires the footer and edit events. ListViewID, cylatroObjectType and HotlinkUrl set
        /// here are overwritten by the constructor afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ZusatzkostenVerteilen));
            this.tlpTableLayoutPanel = new TableLayoutPanel();
            this.dfFooter = new cylatroDialogFooter();
            this.pnPanelMain = new Panel();
            this.lvZusatzkosten = new cylatroListViewEx();
            this.ZusatzkostenHeader = new WPF.DialogHeader.DialogHeader();
            this.tlpTableLayoutPanel.SuspendLayout();
            this.pnPanelMain.SuspendLayout();
            this.SuspendLayout();
            //
            // tlpTableLayoutPanel
            //
            this.tlpTableLayoutPanel.ColumnCount = 1;
            this.tlpTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            this.tlpTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20));
            this.tlpTableLayoutPanel.Controls.Add(dfFooter, 0, 2);
            this.tlpTableLayoutPanel.Controls.Add(pnPanelMain, 0, 1);
            this.tlpTableLayoutPanel.Controls.Add(ZusatzkostenHeader, 0, 0);
            this.tlpTableLayoutPanel.Dock = DockStyle.Fill;
            this.tlpTableLayoutPanel.Location = new Point(0, 0);
            this.tlpTableLayoutPanel.Name = "tlpTableLayoutPanel";
            this.tlpTableLayoutPanel.RowCount = 3;
            this.tlpTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50));
            this.tlpTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            this.tlpTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 42));
            this.tlpTableLayoutPanel.Size = new Size(907, 396);
            this.tlpTableLayoutPanel.TabIndex = 0;
            //
            // dfFooter
            //
            this.dfFooter.BackColor = SystemColors.Control;
            this.dfFooter.Dock = DockStyle.Fill;
            this.dfFooter.Location = new Point(3, 357);
            this.dfFooter.Name = "dfFooter";
            this.dfFooter.Size = new Size(901, 36);
            this.dfFooter.TabIndex = 0;
            this.dfFooter.Text = "cylatroDialogFooter1";
            this.dfFooter.ClickedOK += new EventHandler(this.dfFooter_ClickedOK);
            this.dfFooter.ClickedCancel += new EventHandler(this.dfFooter_ClickedCancel);
            //
            // pnPanelMain
            //
            this.pnPanelMain.Controls.Add(lvZusatzkosten);
            this.pnPanelMain.Dock = DockStyle.Fill;
            this.pnPanelMain.Location = new Point(3, 53);
            this.pnPanelMain.Name = "pnPanelMain";
            this.pnPanelMain.Size = new Size(901, 298);
            this.pnPanelMain.TabIndex = 2;
            //
            // lvZusatzkosten
            //
            this.lvZusatzkosten.AllowColumnReorder = true;
            this.lvZusatzkosten.AutoEvents = true;
            this.lvZusatzkosten.AutoResizeLastColumn = false;
            this.lvZusatzkosten.DataCountSummary = string.Empty;
            this.lvZusatzkosten.Dock = DockStyle.Fill;
            this.lvZusatzkosten.DontMoveEditControl = false;
            this.lvZusatzkosten.DontUseNotEditableRows = false;
            this.lvZusatzkosten.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvZusatzkosten.FilterVerunden = true;
            this.lvZusatzkosten.FullRowSelect = true;
            this.lvZusatzkosten.GridLines = true;
            this.lvZusatzkosten.HeaderImageWidth = 16;
            this.lvZusatzkosten.HelpButton = null;
            this.lvZusatzkosten.HelpURL = "http://wiki.example/";
            this.lvZusatzkosten.HelpURLMulti = null;
            this.lvZusatzkosten.HideSelection = false;
            this.lvZusatzkosten.InitalCheckedStatus = true;
            this.lvZusatzkosten.ItemHeight = 16;
            this.lvZusatzkosten.CYLATROCheckBoxes = true;
            this.lvZusatzkosten.cylatroListViewItems = new ListViewItem[0];
            this.lvZusatzkosten.cylatroObjectType = null;
            this.lvZusatzkosten.ListViewID = 0;
            this.lvZusatzkosten.Location = new Point(0, 0);
            this.lvZusatzkosten.Name = "lvZusatzkosten";
            this.lvZusatzkosten.RefreshAllowed = true;
            this.lvZusatzkosten.SaveButton = null;
            this.lvZusatzkosten.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.NoButton;
            this.lvZusatzkosten.ShowEditToolTip = false;
            this.lvZusatzkosten.ShowEditToolTipDuration = 2000;
            this.lvZusatzkosten.Size = new Size(901, 298);
            this.lvZusatzkosten.SQLFrame = null;
            this.lvZusatzkosten.SummaryControl = null;
            this.lvZusatzkosten.TabIndex = 0;
            this.lvZusatzkosten.ToggleWhiteAndGray = false;
            this.lvZusatzkosten.TopConstraintForSqlMode = 0;
            this.lvZusatzkosten.UseCompatibleStateImageBehavior = false;
            this.lvZusatzkosten.View = View.Details;
            this.lvZusatzkosten.VirtualMode = true;
            this.lvZusatzkosten.VisibleRows = 60;
            this.lvZusatzkosten.SubItemEndEditing += new cylatroSubItemEndEditingEventHandler(this.lvZusatzkosten_SubItemEndEditing);
            this.lvZusatzkosten.AfterCylatroSubItemEndEditing += new cylatroSubItemEndEditingEventHandler(this.lvZusatzkosten_AfterCylatroSubItemEndEditing);
            //
            // ZusatzkostenHeader
            //
            this.ZusatzkostenHeader.Dock = DockStyle.Top;
            this.ZusatzkostenHeader.HeaderDescription = "Hier können Sie die Zusatzkosten auf die einzelnen Positionen der Eingangsrechnung verteilen. ";
            this.ZusatzkostenHeader.HeaderTitle = "Zusatzkosten verteilen";
            this.ZusatzkostenHeader.HotlinkTitle = "Dokumentation";
            this.ZusatzkostenHeader.HotlinkUrl = null;
            this.ZusatzkostenHeader.IconImage = Properties.Resources.jtlicon;
            this.ZusatzkostenHeader.Location = new Point(3, 3);
            this.ZusatzkostenHeader.MaximumSize = new Size(4000, 50);
            this.ZusatzkostenHeader.Name = "ZusatzkostenHeader";
            this.ZusatzkostenHeader.Size = new Size(901, 44);
            this.ZusatzkostenHeader.TabIndex = 3;
            //
            // ZusatzkostenVerteilen
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(907, 396);
            this.Controls.Add(tlpTableLayoutPanel);
            this.MinimumSize = new Size(915, 427);
            this.Name = "ZusatzkostenVerteilen";
            this.Text = "Einkauf: Eingangsrechnung";
            this.tlpTableLayoutPanel.ResumeLayout(false);
            this.pnPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

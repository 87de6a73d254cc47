/*
 * Shows a dialog that turns customer order positions into a drop-shipping order at one supplier.
 * On OK it stores the supplier order, a delivery note and their positions, then can print, fax or
 * mail the supplier order, the invoice and the delivery note. The constructor fills the supplier
 * and customer labels, prices every position from the supplier's article data, shows set articles
 * as their components and builds the list columns. checkInserts adds surcharge, freight and
 * discount rows and checkChecked totals the checked rows; the check and edit handlers run both
 * again after each change. OkClicked reads the checked entries of _oLieferPostenOnly, the
 * positions passed in, plus the checked extra rows, not the component rows shown in the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using privaNix;
using talteNor.cylatroForm;

using prireTec;
using prireTec.Attributes;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe.Einstellungen;

using melveFen.Classes;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.solsaTecEx;
using CYLATRO.Ausgabe.Elemente;

using JetBrains.Annotations;

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinDropShippingBestellung : cylatroForm
    {
        #region Fields

        /// <summary>
        /// Collects the positions that OkClicked actually orders. OkClicked only adds to it and
        /// never clears it, and it is exposed through BestelltePosten.
        /// </summary>
        private cylatroLieferscheinposList _oBestelltePosten = new cylatroLieferscheinposList();
        /// <summary>
        /// Holds the positions passed to the constructor. The constructor replaces the empty
        /// initial list with oPosList and marks each entry as checked. OkClicked and the check
        /// handler read the Checked flags from here.
        /// </summary>
        private readonly cylatroLieferscheinposList _oLieferPostenOnly = new cylatroLieferscheinposList();
        /// <summary>
        /// Backing field for Lieferant. checkChecked and checkInserts also read it directly, so
        /// they rely on the constructor having set a supplier.
        /// </summary>
        private cylatroLieferant _oLieferant;
        private cylatroBestellung _oBestellung;
        /// <summary>
        /// The supplier order created by OkClicked. It is reset to null at the start of OkClicked
        /// and stays null when no position is ordered, which also blocks the supplier order output.
        /// </summary>
        private cylatroLieferantenbestellung _lInserted;
        /// <summary>
        /// ID of the editable quantity column. The two edit handlers compare it with the edited
        /// header; the constructor sets it to 3.
        /// </summary>
        private readonly int _iMengeHeaderId;

        #endregion

        #region Properties

        /// <summary>
        /// The constructor does not fill this list. It is filled only inside OkClicked, so it holds
        /// data only after OK has run.
        /// </summary>
        public cylatroLieferscheinposList BestelltePosten
        {
            get => _oBestelltePosten;
            set => _oBestelltePosten = value;
        }

        /// <summary>
        /// Creates an empty supplier object on first read when none is set, so reads through this
        /// property never return null.
        /// </summary>
        [NotNull]
        private cylatroLieferant Lieferant
        {
            get => _oLieferant ?? (_oLieferant = new cylatroLieferant());
            set => _oLieferant = value;
        }

        /// <summary>
        /// Creates an empty order object on first read when none is set. The constructor replaces
        /// it with the order loaded by id.
        /// </summary>
        [NotNull]
        private cylatroBestellung Bestellung
        {
            get => _oBestellung ?? (_oBestellung = new cylatroBestellung());
            set => _oBestellung = value;
        }

        /// <summary>
        /// The combobox data source is the only place the invoice form list is stored; the getter
        /// casts it back to the list type.
        /// </summary>
        private IList<cylatroFormular> RechnungFormulare
        {
            get => (IList<cylatroFormular>)this.cboRechnungVorlage.DataSource;
            // Setting the list also decides whether invoice printing is possible at all.
            set
            {
                this.cboRechnungVorlage.DataSource = value;
                this.cboRechnungVorlage.DisplayMember = @"cName";
                // The print checkbox and the template combobox are enabled only if at least one
                // form has a print template; an empty form list disables both.
                this.chkRechnungDrucken.Enabled = this.cboRechnungVorlage.Enabled = this.RechnungFormulare.Any(c => c.DruckVorlagen.Any());
            }
        }

        /// <summary>
        /// The form currently chosen in the combobox. OkClicked passes it to the output settings.
        /// </summary>
        private cylatroFormular RechnungFormular => (cylatroFormular)this.cboRechnungVorlage.SelectedItem;

        private IList<cylatroFormular> BestellungFormulare
        {
            get => (IList<cylatroFormular>)this.cboBestellungVorlage.DataSource;
            set
            {
                this.cboBestellungVorlage.DataSource = value;
                this.cboBestellungVorlage.DisplayMember = @"cName";
                // Same rule as for invoices: the supplier order can be printed only if some form
                // has a print template.
                this.chkBestellungDrucken.Enabled = this.cboBestellungVorlage.Enabled = this.BestellungFormulare.Any(c => c.DruckVorlagen.Any());
            }
        }

        private cylatroFormular BestellungFormular => (cylatroFormular)this.cboBestellungVorlage.SelectedItem;

        private IList<cylatroFormular> LieferscheinFormulare
        {
            get => (IList<cylatroFormular>)this.cboLieferscheinVorlage.DataSource;
            set
            {
                this.cboLieferscheinVorlage.DataSource = value;
                this.cboLieferscheinVorlage.DisplayMember = @"cName";
                // Same rule for the delivery note: no form with a print template disables both
                // printing and the template choice.
                this.chkLieferscheinDrucken.Enabled = this.cboLieferscheinVorlage.Enabled = this.LieferscheinFormulare.Any(c => c.DruckVorlagen.Any());
            }
        }

        private cylatroFormular LieferscheinFormular => (cylatroFormular)this.cboLieferscheinVorlage.SelectedItem;

        #endregion

        #region Methods

        /// <summary>
        /// Order of steps matters here: the form lists must be set before the fax and email checks
        /// below, because those checks read them back through the properties. kBestellung loads the
        /// customer order whose customer fills the right-hand labels.
        /// </summary>
        public LieferscheinDropShippingBestellung(cylatroLieferant oLieferant, cylatroLieferscheinposList oPosList, int kBestellung)
        {
            // Creates all controls; everything below changes the designer state.
            InitializeComponent();

            // Rechnungsvorlage 
            this.RechnungFormulare = cylatroFormularList.FindByTyp(cylatroFormular.Typen.Rechnung).ToList();
            // Bestellvorlage 
            this.BestellungFormulare = cylatroFormularList.FindByTyp(cylatroFormular.Typen.Lieferantenbestellung).ToList();
            // Lieferscheinvorlage 
            this.LieferscheinFormulare = cylatroFormularList.FindByTyp(cylatroFormular.Typen.Lieferschein).ToList();
            this.dialogHeader.HelpUrl = "https://guide.example/bestellungen/dropshipping/#manuell";
            // Must come before the shipping combobox is filled, because its Init receives the
            // supplier.
            Lieferant = oLieferant;
            Bestellung = new cylatroBestellung(kBestellung);
            // Fills the shipping method combobox for this supplier; the layout keeps it disabled,
            // so it only displays.
            cboVersandart.Init(ComboBoxDataSet.ComboBoxSelect.Versandart, false, null, "cName", null, false, new object[] { Lieferant });
            this.lblLieferantFirma.Text = oLieferant.cFirma;
            this.lblLieferantStrasse.Text = oLieferant.cStrasse;
            // Postcode and town are joined with one space into a single label.
            this.lblLieferantPlzOrt.Text = oLieferant.cPLZ + @" " + oLieferant.cOrt;
            this.lblLieferantTelefon.Text = oLieferant.cTelZentralle;
            this.lblLieferantFax.Text = oLieferant.cFax;
            this.lblLieferantLand.Text = oLieferant.cLand;
            //
            this.lblKundeName.Text = $@"{Bestellung.Kunde.cVorname} {Bestellung.Kunde.cName}";
            this.lblKundeStrasse.Text = Bestellung.Kunde.cStrasse;
            this.lblKundePlzOrt.Text = $@"{Bestellung.Kunde.cPLZ} {Bestellung.Kunde.cOrt}";
            this.lblKundeTelefon.Text = Bestellung.Kunde.cTel;
            this.lblKundeLand.Text = Bestellung.Kunde.cLand;
            // Doubles each ampersand so the WinForms label shows it literally instead of treating
            // it as a mnemonic prefix.
            this.lblKundeFirma.Text = Bestellung.Kunde.cFirma.Replace(@"&", "&&");
            //
            listViewPositionen.ListViewID = (int)cylatroListViewExDataType.DropShippingEinkauf;
            this.listViewPositionen.MultiSelect = false;
            // Turns on the list view's own checkbox handling, which the checked-changed event
            // below and CheckedCYLATROObjects depend on.
            this.listViewPositionen.CYLATROCheckBoxes = true;
            // Both handlers recompute the extra rows and totals after a row is checked or a
            // quantity is edited.
            this.listViewPositionen.cylatroCheckedChangedEvent += this.listViewPositionen_cylatroCheckedChangedEvent;
            this.listViewPositionen.AfterCylatroSubItemEndEditing += this.listViewPositionen_AfterCylatroSubItemEndEditing;
            //
            this.chkBestellungFax.Enabled = (oLieferant.cFax.Length > 0 && this.BestellungFormulare.Any(c => (c.FaxVorlagen.Any())));
            this.chkLieferscheinFax.Enabled = (oLieferant.cFax.Length > 0 && this.LieferscheinFormulare.Any(c => (c.FaxVorlagen.Any())));
            this.chkRechnungFax.Enabled = (Bestellung.FaxNummer.Length > 0 && this.RechnungFormulare.Any(c => (c.FaxVorlagen.Any())));
            this.chkRechnungEmail.Enabled = (Bestellung.cMailEmpfaenger.Length > 0 && this.RechnungFormulare.Any(c => c.EMailVorlagen.Any()));
            this.chkBestellungEmail.Enabled = (oLieferant.cEMail.Length > 0 && this.BestellungFormulare.Any(c => (c.EMailVorlagen.Any())));
            // Rows for the list view. It differs from oPosList because set articles are replaced
            // by their components.
            var oInserted = new cylatroLieferscheinposList();
            //
            foreach (var oPos in oPosList)
            {
                //// Normalen Artikel holen und Menge berechnen der noch nicht bestellt wurde.
                var oLiefArtikel = new cylatroLiefartikel((int)oPos.Artikel.kArtikel, (int)Lieferant.kLieferant);
                //// Offene Menge berechnen
                oPos.set("Offen", ((double)oPos.Auftragsposition.Menge - oPos.getDouble("nOffene", true)).ToString());
                //// Member Artikel
                if (oPos.getMember("Artikel") == null)
                {
                    // Marks the position as article-based (1) or free text (0) by whether the
                    // order line has an article id above zero. checkInserts counts both kinds
                    // toward the minimum order value.
                    oPos.addMember(new cylatroMember("Artikel", (oPos.Auftragsposition.kArtikel.GetValueOrDefault() <= 0 ? 0 : 1).ToString()));
                }
                //// Member Einkaufpreis
                if (oPos.getMember("Einkaufpreis") == null)
                {
                    // Asks the supplier's article data for the net price at this quantity, so
                    // price tiers apply. Each member is added only when missing, so values already
                    // on the position are kept.
                    oPos.addMember(new cylatroMember("Einkaufpreis", oLiefArtikel.getNettoPreis(oPos.fAnzahl).ToString(), SqlDbType.Float));
                }
                //// Member Einkaufpreis gesamt 
                if (oPos.getMember("EinkaufpreisGesammt") == null)
                {
                    // Line total = quantity × unit price, e.g. 3 × 2.50 = 7.5.
                    oPos.addMember(new cylatroMember("EinkaufpreisGesammt", (oPos.fAnzahl * Convert.ToDouble(oPos.getMember("Einkaufpreis").getWertSafe())).ToString()));
                }
                //// Member Einkaufpreis gesamt mit VSt
                if (oPos.getMember("EinkaufpreisVSt") == null)
                {
                    // Gross total = net total × the supplier's tax factor, e.g. 7.5 × 1.19 =
                    // 8.925.
                    oPos.addMember(new cylatroMember("EinkaufpreisVSt", (Convert.ToDouble(oPos.getMember("EinkaufpreisGesammt").getWertSafe()) * oLieferant.VstFaktor).ToString()));
                }
                //// Offene stückliste auflösen und an hintere stelle einfügen.
                if (oPos.Auftragsposition.Artikel.kStueckliste > 0)
                {
                    // The set position is tagged with its article name, and each component becomes
                    // its own row in the list.
                    oPos.addOrSetMember("KomponentenListinsertId", oPos.Artikel.cName, SqlDbType.VarChar);
                    // Each component row shares the set's order line, so the check handler and
                    // OkClicked can link it back to its parent.
                    foreach (var oStueckliste in oPos.Auftragsposition.Komponenten)
                    {
                        var oPosInserted = new cylatroLieferscheinpos();
                        oPosInserted.Auftragsposition = oPos.Auftragsposition;
                        // Looks up the component's article at this supplier; kLiefArtikel stays 0
                        // when the supplier does not carry it.
                        var oArtikelInserted = new cylatroLiefartikel((int)oStueckliste.kArtikel, (int)Lieferant.kLieferant);
                        oPosInserted.fillFromCylatroObject(oStueckliste);
                        // Scales the per-set component quantity by the ordered set quantity, e.g.
                        // 2 per set × 3 sets = 6.
                        oPosInserted.fAnzahl *= (double)oPos.Auftragsposition.Menge;
                        // The article number and id shown are the set's, while the name shown is
                        // the component's.
                        oPosInserted.addOrSetMember("Artikelnummer", oPos.Auftragsposition.Artikel.cArtNr, SqlDbType.VarChar);
                        oPosInserted.addOrSetMember("ArtikelId", oPos.Auftragsposition.Artikel.kArtikel.ToString(), SqlDbType.VarChar);
                        oPosInserted.addOrSetMember("ArtikelString", oStueckliste.cName, SqlDbType.VarChar);
                        // Component rows are marked with type 1.
                        oPosInserted.addOrSetMember("ArtikelTyp", 1.ToString(), SqlDbType.VarChar);
                        // A component the supplier does not carry is priced at 0 instead of
                        // calling the price lookup.
                        oPosInserted.addOrSetMember("Einkaufpreis", (oArtikelInserted.kLiefArtikel > 0 ? oArtikelInserted.getNettoPreis(oPosInserted.fAnzahl).ToString() : @"0"), SqlDbType.Float);
                        // This total multiplies by the component's scaled quantity, not by the
                        // set position's fAnzahl.
                        oPosInserted.addOrSetMember("EinkaufpreisGesammt", (oPosInserted.fAnzahl * Convert.ToDouble(oPosInserted.getMember("Einkaufpreis").getWertSafe())).ToString(), SqlDbType.VarChar);
                        //
                        oPosInserted.addOrSetMember("EinkaufpreisVSt", (Convert.ToDouble(oPosInserted.getMember("EinkaufpreisGesammt").getWertSafe()) * oLieferant.VstFaktor).ToString(), SqlDbType.VarChar);
                        //
                        oInserted.Add(oPosInserted);
                    }
                }
                else
                {
                    // A plain article is shown as the position itself, with the members added
                    // above.
                    oInserted.Add(oPos);
                }
                //
                _oLieferPostenOnly = oPosList;
                // Runs once per input position but does the same every time: all passed positions
                // start as checked.
                foreach (var iPosition in _oLieferPostenOnly)
                {
                    // OkClicked orders only positions whose Checked flag is true.
                    iPosition.Checked = true;
                }
                //
                if (lblRechnungVorhanden.Visible = (Bestellung.Rechnung.kRechnung > 0))
                {
                    // The assignment in the condition shows the hint when an invoice already
                    // exists; then the create-invoice checkbox is hidden and disabled, so
                    // CheckRechnungErstellen never ticks it.
                    chkRechnungErstellen.Visible = chkRechnungErstellen.Enabled = false;
                }
            }

            var listViewHeader = new List<cylatroListViewExHeader>();
            // Column ids are numbered 1 to 6 in the order they are added.
            listViewHeader.Add(new cylatroListViewExHeader(listViewHeader.Count + 1, 0, "Name", "cString") { Clickable = false });
            listViewHeader.Add(new cylatroListViewExHeader(listViewHeader.Count + 1, 0, "Artikelnr", "cArtNr") { Clickable = false });
            // Evaluates to 3, because two headers were added before; the edit handlers compare
            // against this value.
            _iMengeHeaderId = listViewHeader.Count + 1;
            // Only this column is editable, as a decimal. The Member setting names the member that
            // is meant to mark a row's value as editable.
            listViewHeader.Add(new cylatroListViewExHeader(_iMengeHeaderId, 0, "Änderungsmenge", "fAnzahl") { SQLDbType = SqlDbType.Float, RoundHeader = true, RoundAnzahlStellen = 4, EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Decimal, Member = "hasEditableNumericValue", Clickable = false });
            listViewHeader.Add(new cylatroListViewExHeader(listViewHeader.Count + 1, 0, "Einkaufpreis", "Einkaufpreis") { SQLDbType = SqlDbType.Float, RoundHeader = true, RoundAnzahlStellen = 4, Clickable = false });
            listViewHeader.Add(new cylatroListViewExHeader(listViewHeader.Count + 1, 0, "Gesamt", "EinkaufpreisGesammt") { SQLDbType = SqlDbType.Float, Clickable = false, RoundHeader = true, RoundAnzahlStellen = 2 });
            listViewHeader.Add(new cylatroListViewExHeader(listViewHeader.Count + 1, 0, "Gesamt mit VSt", "EinkaufpreisVSt") { SQLDbType = SqlDbType.Float, RoundHeader = true, RoundAnzahlStellen = 4, Clickable = false });
            // Headers must be set before the data so the rows map onto these columns.
            listViewPositionen.setListViewHeader(listViewHeader);
            listViewPositionen.setDataObjectList(oInserted, false);
            // Extra rows are added first so the totals are computed with them in place.
            this.checkInserts();
            this.checkChecked();
        }

        /// <summary>
        /// Returns the invoice to output, or null. An existing invoice always wins; otherwise an
        /// invoice is created only when the create checkbox is ticked. Calling this can therefore
        /// write a new invoice as a side effect.
        /// </summary>
        private cylatroRechnung GetInsertedRechnung()
        {
            cylatroRechnung oRechnung = null;
            if (Bestellung.Rechnung.kRechnung > 0)
            {
                oRechnung = Bestellung.Rechnung;
            }
            else if (this.chkRechnungErstellen.Checked)
            {
                //// Rechnung erstellen wenn nicht vorhanden aber nachträglich der Druck gefordert wird
                var oRechnungEx = new cylatroRechnungEx();
                // The out value is 0 or less when no invoice was created, and then the method
                // returns null.
                oRechnungEx.ErstelleRechnung((int)Bestellung.kBestellung, out int kRechnung, "");
                if (kRechnung > 0)
                {
                    oRechnung = new cylatroRechnung(kRechnung);
                }
            }
            return oRechnung;
        }

        /// <summary>
        /// Ticks the create-invoice checkbox once any invoice output option is chosen, because
        /// output needs an invoice. It never unticks it, and it does nothing when an invoice exists
        /// or the box is disabled.
        /// </summary>
        private void CheckRechnungErstellen()
        {
            if (Bestellung.Rechnung.kRechnung <= 0 && this.chkRechnungErstellen.Enabled && !this.chkRechnungErstellen.Checked)
            {
                // Inside this branch the box is unchecked, so the expression reduces to the OR of
                // the three invoice output boxes. Setting Checked raises NoPrintCheckChange again,
                // but the box is then checked, so nothing repeats.
                this.chkRechnungErstellen.Checked = !this.chkRechnungErstellen.Checked && (this.chkRechnungEmail.Checked || this.chkRechnungDrucken.Checked || this.chkRechnungFax.Checked);
            }
        }

        /// <summary>
        /// Sums net and gross purchase totals over the checked list rows and shows them in the
        /// footer label, with the supplier's currency code.
        /// </summary>
        private void checkChecked()
        {
            var fNetto = 0.00;
            var fBrutto = 0.00;
            foreach (cylatroLieferscheinpos oPos in this.listViewPositionen.CheckedCYLATROObjects)
            {
                // Rows without these members add nothing, so a missing member cannot break the
                // sum.
                if (oPos.getMember("EinkaufpreisGesammt") != null)
                {
                    fNetto += Convert.ToDouble(oPos.getMember("EinkaufpreisGesammt").getWertSafe());
                }
                if (oPos.getMember("EinkaufpreisVSt") != null)
                {
                    fBrutto += Convert.ToDouble(oPos.getMember("EinkaufpreisVSt").getWertSafe());
                }
            }
            // Both sums are rounded to two places with midpoints away from zero, e.g. 10.005
            // becomes 10.01.
            this.lblSumme.Text = string.Format(@"Summe netto: {0} {2}   Summe brutto: {1} {2}",
                                               Math.Round(fNetto, 2, MidpointRounding.AwayFromZero),
                                               Math.Round(fBrutto, 2, MidpointRounding.AwayFromZero),
                                               _oLieferant.cWaehrungISO);
        }

        /// <summary>
        /// Rebuilds the extra rows at the end of the list. It removes existing surcharge, freight
        /// and discount rows, then adds them again based on the checked article rows. It also
        /// enables the OK button only when some row is checked.
        /// </summary>
        private void checkInserts()
        {
            var fEinkaufpreis = 0.00;
            //// Zusatzpositionen am Ende entfernen
            if (this.listViewPositionen.Items.Count > 0)
            {
                // Up to three passes, one per possible extra row type. Each pass looks only at the
                // current last row, so extra rows must stay at the end of the list.
                for (var i = 0; i < 3; i++)
                {
                    if (this.listViewPositionen.Items.Count > 0)
                    {
                        var oLast = (cylatroLieferscheinpos)this.listViewPositionen.Items[this.listViewPositionen.Items.Count - 1].Tag;
                        // Type values 0 and 1 are ordinary rows; any other stored type value marks
                        // an extra row.
                        if (oLast.memberExists("PosTypeInsert") && oLast.getInt("PosTypeInsert", false) != 1 && oLast.getInt("PosTypeInsert", false) != 0)
                        {
                            this.listViewPositionen.RemoveDataObject(this.listViewPositionen.Items.Count - 1);
                        }
                    }
                }
            }
            // With nothing checked the old extra rows are already removed, no new ones are added
            // and OK stays disabled.
            if (this.listViewPositionen.CheckedCYLATROObjects.lObject.Count == 0)
            {
                this.dialogFooter.getButton(cylatroFooterType.OK).Enabled = false;
                return;
            }
            this.dialogFooter.getButton(cylatroFooterType.OK).Enabled = true;
            //// Mindestbestellwert Prüfen
            foreach (cylatroLieferscheinpos oPosition in this.listViewPositionen.CheckedCYLATROObjects)
            {
                // Only rows marked 0 or 1 count toward the order value, so old extra rows never
                // inflate it.
                if (oPosition.memberExists("Artikel"))
                {
                    if (oPosition.getInt("Artikel", false) == 1 || oPosition.getInt("Artikel", false) == 0)
                    {
                        fEinkaufpreis += Convert.ToDouble(oPosition.getMember("EinkaufpreisGesammt").getWertSafe());
                    }
                }
            }
            // Holds the surcharge so that the freight check below includes it.
            var fSonderpreis = 0.00;

            //// Mindestbestellwert Unterschritten
            if (fEinkaufpreis < this.Lieferant.fMindestbestellwert && this.Lieferant.fMindermengenzuschlag > 0)
            {
                var oMindermenge = new cylatroLieferscheinpos();
                oMindermenge.addMember(new cylatroMember("cString", "", SqlDbType.VarChar));
                // The text form of the position type is what OkClicked later compares to tell
                // extra rows apart.
                oMindermenge.addMember(new cylatroMember("PosTypeExtended", cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Mindermengenzuschlag], SqlDbType.VarChar));
                oMindermenge.addMember(new cylatroMember("Einkaufpreis", Lieferant.fMindermengenzuschlag.ToString(), SqlDbType.Float));
                oMindermenge.addMember(new cylatroMember("EinkaufpreisGesammt", Lieferant.fMindermengenzuschlag.ToString(), SqlDbType.Float));
                // The numeric type lets the removal loop above and OkClicked recognise this as an
                // extra row.
                oMindermenge.addOrSetMember("PosTypeInsert", ((int)cylatroLieferantenbestellungpos.Positionstypen.Mindermengenzuschlag).ToString(), SqlDbType.VarChar);
                fSonderpreis = Lieferant.fMindermengenzuschlag;
                oMindermenge.addMember(new cylatroMember("EinkaufpreisVSt", (Convert.ToDouble(oMindermenge.getMember("EinkaufpreisGesammt").getWertSafe()) * _oLieferant.VstFaktor).ToString()));
                oMindermenge.fAnzahl = 1;
                // Appends at the end, which the removal loop relies on.
                this.listViewPositionen.setDataObject(oMindermenge, this.listViewPositionen.Items.Count);
            }
            //// Frachtkosten
            if (fEinkaufpreis + fSonderpreis < Lieferant.fVersandfreiAb && Lieferant.fFrachtkosten > 0)
            {
                var oFracht = new cylatroLieferscheinpos();
                oFracht.addMember(new cylatroMember("cString", "", SqlDbType.VarChar));
                oFracht.addMember(new cylatroMember("PosTypeExtended", cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Versandkosten], SqlDbType.VarChar));
                oFracht.addMember(new cylatroMember("Einkaufpreis", Lieferant.fFrachtkosten.ToString(), SqlDbType.Float));
                oFracht.addMember(new cylatroMember("EinkaufpreisGesammt", Lieferant.fFrachtkosten.ToString(), SqlDbType.Float));
                oFracht.addMember(new cylatroMember("EinkaufpreisVSt", (Convert.ToDouble(oFracht.getMember("EinkaufpreisGesammt").getWertSafe()) * _oLieferant.VstFaktor).ToString()));
                oFracht.addOrSetMember("PosTypeInsert", ((int)cylatroLieferantenbestellungpos.Positionstypen.Versandkosten).ToString(), SqlDbType.VarChar);
                oFracht.fAnzahl = 1;
                this.listViewPositionen.setDataObject(oFracht, this.listViewPositionen.Items.Count);
            }
            //// Wenn Staffelrabatt angewendet wird Staffelrabatt abziehen.
            var fDifferenz = (fEinkaufpreis - Lieferant.getGesamtPreisMitStaffelRabatt(fEinkaufpreis)) * -1;
            if (fDifferenz < 0)
            {
                var oRabatt = new cylatroLieferscheinpos();
                oRabatt.addMember(new cylatroMember("cString", "", SqlDbType.VarChar));
                oRabatt.addMember(new cylatroMember("PosTypeExtended", cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Rabatt], SqlDbType.VarChar));
                oRabatt.addMember(new cylatroMember("Einkaufpreis", fDifferenz.ToString(), SqlDbType.Float));
                oRabatt.addMember(new cylatroMember("EinkaufpreisGesammt", fDifferenz.ToString(), SqlDbType.Float));
                oRabatt.addOrSetMember("PosTypeInsert", ((int)cylatroLieferantenbestellungpos.Positionstypen.Rabatt).ToString(), SqlDbType.VarChar);
                oRabatt.addMember(new cylatroMember("EinkaufpreisVSt", (Convert.ToDouble(oRabatt.getMember("EinkaufpreisGesammt").getWertSafe()) * _oLieferant.VstFaktor).ToString()));
                oRabatt.fAnzahl = 1;
                this.listViewPositionen.setDataObject(oRabatt, this.listViewPositionen.Items.Count);
            }
        }

        /// <summary>
        /// Closing with Abort lets the caller tell a cancel apart from a finished order (OK).
        /// </summary>
        private void CloseClicked(object c, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        /// <summary>
        /// Writes the drop-shipping order and then runs the chosen outputs. Records are written in
        /// dependency order: addresses and supplier snapshot first, then the supplier order that
        /// references them, then the delivery note linked both ways, then the positions. The OK
        /// button is disabled during the run and enabled again only at the normal end.
        /// </summary>
        private void OkClicked(object c, EventArgs e)
        {
            var oButton = this.dialogFooter.getButton(cylatroFooterType.OK);
            oButton.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            // Reset so the output step below can tell whether this run created a supplier order.
            this._lInserted = null;
            cylatroLieferschein lInserted = null;

            //// Artikelschleife
            foreach (var oPosition in this._oLieferPostenOnly.Where(t => t.Checked))
            {
                // A position whose article fails the drop-shipping check for this supplier is
                // ordered only if the user agrees and drop shipping can be set up for its
                // components. Otherwise it is skipped.
                if (!oPosition.Auftragsposition.checkDropshipping((int)Lieferant.kLieferant))
                {
                    const string cHinweisText = "Beim hinzufügen der Komponente \"{0}\" zur Lieferantenbestellung ist ein Fehler aufgetreten\r\n" +
                                                "Der Artikel ist bereits bei einem anderen Dropshipping-Lieferant hinterlegt\r\n" +
                                                "\r\nSoll die Option bei \"{1}\" aktiviert werden?";

                    var sMeldung = string.Format(
                        cHinweisText,
                        oPosition.Artikel.cArtNr,
                        Lieferant.cFirma
                    );

                    // Yes is the default button.
                    var result = cylatroMessageBox.Show(sMeldung, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes)
                    {
                        if (oPosition.Artikel.createDropshippingForKomponenten((int)Lieferant.kLieferant))
                        {
                            // Added only when the setup call returns true; a false result drops
                            // the position without a message.
                            this.BestelltePosten.Add(oPosition);
                        }
                    }
                }
                else
                {
                    this.BestelltePosten.Add(oPosition);
                }
            }
            //// Zusatzpositionen
            var lZusatzpositionen = new cylatroLieferscheinposList();
            // Extra rows exist only in the list view, so they are taken from its checked rows with
            // the same type rule as checkInserts.
            foreach (cylatroLieferscheinpos oExtra in this.listViewPositionen.CheckedCYLATROObjects)
            {
                if (oExtra.memberExists("PosTypeInsert") && oExtra.getInt("PosTypeInsert", false) != 1 && oExtra.getInt("PosTypeInsert", false) != 0)
                {
                    lZusatzpositionen.Add(oExtra);
                }
            }
            //// Wenn Positionen
            if (this.BestelltePosten.lObject.Count > 0)
            {
                //// Lieferanschrift
                var oLieferanschrift = new cylatroLieferantenbestellungla
                {
                    cKundennummer = Bestellung.Lieferadresse.Kunde.cKundenNr,
                    cFirma = Bestellung.Lieferadresse.cFirma,
                    cFirmenZusatz = Bestellung.Lieferadresse.cZusatz,
                    cAnrede = Bestellung.Lieferadresse.cAnrede,
                    cTitel = Bestellung.Lieferadresse.cTitel,
                    cVorname = Bestellung.Lieferadresse.cVorname,
                    cNachname = Bestellung.Lieferadresse.cName,
                    cStrasse = Bestellung.Lieferadresse.cStrasse,
                    cAdresszusatz = Bestellung.Lieferadresse.cAdressZusatz,
                    cPLZ = Bestellung.Lieferadresse.cPLZ,
                    cOrt = Bestellung.Lieferadresse.cOrt,
                    cBundesland = Bestellung.Lieferadresse.cBundesland,
                    cLandISO = cylatroLand.getLandByName(Bestellung.Lieferadresse.cLand).cISO,
                    cTel = Bestellung.Lieferadresse.cTel,
                    cFax = Bestellung.Lieferadresse.cFax,
                    cMobil = Bestellung.Lieferadresse.cMobil,
                    cMail = Bestellung.Lieferadresse.cMail
                };
                // Saved first because the supplier order stores its generated key.
                oLieferanschrift.saveInDB();
                // The billing address on the supplier order is the order's own company, not the
                // customer.
                var oRechnungsanschrift = new cylatroLieferantenbestellungra
                {
                    cFirma = Bestellung.Firma.cName,
                    cStrasse = Bestellung.Firma.cStrasse,
                    cPLZ = Bestellung.Firma.cPLZ,
                    cOrt = Bestellung.Firma.cOrt,
                    cLandISO = Bestellung.Firma.Land.cISO,
                    cTel = Bestellung.Firma.cTel,
                    cFax = Bestellung.Firma.cFax,
                    cMail = Bestellung.Firma.cEMail
                };
                oRechnungsanschrift.saveInDB();
                //// Lieferant
                var oLieferant = new cylatroLieferantenbestellunglieferant
                {
                    kLieferant = (int)Lieferant.kLieferant,
                    cFirma = Lieferant.cFirma,
                    cFirmenZusatz = Lieferant.cFirmenZusatz,
                    cStrasse = Lieferant.cStrasse,
                    cAdresszusatz = Lieferant.cAdresszusatz,
                    cPLZ = Lieferant.cPLZ,
                    cOrt = Lieferant.cOrt,
                    cBundesland = Lieferant.cBundesland,
                    cLandISO = cylatroLand.getLandByName(Lieferant.cLand).cISO,
                    cTel = Lieferant.cTelDurchwahl ?? Lieferant.cTelZentralle,
                    cFax = Lieferant.cFax,
                    cMail = Lieferant.cEMail
                };
                oLieferant.saveInDB();
                //// Lieferantenbestellung

                this._lInserted = new cylatroLieferantenbestellung
                {
                    kLieferant = (int)Lieferant.kLieferant,
                    kSprache = Lieferant.kSprache,
                    cWaehrungISO = Lieferant.cWaehrungISO,
                    nStatus = galviVia.Status.Dropshipping,
                    dErstellt = DateTime.Now,
                    kFirma = Bestellung.kFirma,
                    kKunde = (int)Bestellung.Kunde.kKunde,
                    kLieferantenBestellungLA = oLieferanschrift.kLieferantenBestellungLA,
                    kLieferantenBestellungRA = oRechnungsanschrift.kLieferantenBestellungRA,
                    cEigeneBestellnummer = cylatroLieferantenbestellung.GetLieferantenBestellnummer(Bestellung.kFirma),
                    cBezugsAuftragsNummer = Bestellung.cBestellNr,
                    nDropShipping = 1,
                    kLieferantenBestellungLieferant = oLieferant.kLieferantenBestellungLieferant,
                    kBenutzer = DB.kAngemeldeterBenutzer,
                    fFaktor = Lieferant.WaehrungsFaktor
                };
                this._lInserted.saveInDB();
                //// Lieferschein 
                lInserted = new cylatroLieferschein();
                lInserted.kBestellung = (int)Bestellung.kBestellung;
                lInserted.kBenutzer = (int)Bestellung.tBenutzer_kBenutzer;
                lInserted.cLieferscheinNr = cylatroLieferschein.getLieferscheinNummer((int)Bestellung.kBestellung, false);
                lInserted.dErstellt = DateTime.Now;
                lInserted.nFulfillment = 0;
                lInserted.kLieferantenBestellung = this._lInserted.kLieferantenBestellung;
                // The saved delivery note's id is written back onto the supplier order, so the
                // order is saved a second time.
                this._lInserted.kLieferschein = lInserted.saveInDB();
                this._lInserted.updateInDB();
                //// EK Negotiated Date
                var dLieferdatum = DateTime.MaxValue;
                //// Position hinzufügen
                var oSteuer = new Steuer(Lieferant.cISO);
                // Running sort number shared by all supplier order positions, including each set's
                // components.
                var iSort = 0;
                foreach (var oPosition in this.BestelltePosten.Concat(lZusatzpositionen))
                {
                    // Because && binds tighter than ||, this reads (not surcharge, not freight,
                    // not discount) or a non-empty Rabatt member; such positions are handled as
                    // articles.
                    if (oPosition.getMember("PosTypeExtended").getWert() != cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Versandkosten]
                        && oPosition.getMember("PosTypeExtended").getWert() != cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Mindermengenzuschlag]
                        && oPosition.getMember("PosTypeExtended").getWert() != cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Rabatt]
                        || oPosition.getMember("Rabatt")?.getWert().Length > 0)
                    {
                        var oLiefArtikel = new cylatroLiefartikel((int)oPosition.Artikel.kArtikel, (int)Lieferant.kLieferant);
                        //// Lieferscheinpos
                        var oInsertedPos = new cylatroLieferscheinpos();
                        // The delivery note position starts as a copy of the order position's
                        // members, minus the two name fields.
                        oInsertedPos.copyMemberValues(oPosition, true);
                        oInsertedPos.kLieferschein = lInserted.kLieferschein;
                        oInsertedPos.unset("cBezeichnung");
                        oInsertedPos.unset("cName");
                        oInsertedPos.saveInDB();
                        //// Stückliste auflösen
                        if (oPosition.Auftragsposition.Artikel.kStueckliste > 0)
                        {
                            foreach (var oStueckliste in oPosition.Auftragsposition.Komponenten)
                            {
                                var oLPsteckliste = new cylatroLieferantenbestellungpos();
                                oLPsteckliste.kLieferantenBestellung = this._lInserted.kLieferantenBestellung;
                                var oChildArtikel = new cylatroLiefartikel((int)oStueckliste.kArtikel, (int)Lieferant.kLieferant);
                                oLPsteckliste.kArtikel = (int)oStueckliste.kArtikel;
                                oLPsteckliste.cArtNr = oStueckliste.cArtNr;
                                if (oChildArtikel.kLiefArtikel > 0)
                                {
                                    oLPsteckliste.cLieferantenArtNr = oChildArtikel.cLiefArtNr;
                                    oLPsteckliste.cLieferantenBezeichnung = oChildArtikel.cName;
                                    // The component price is looked up at the set quantity, not at
                                    // the scaled component quantity.
                                    oLPsteckliste.fEKNetto = oChildArtikel.getNettoPreis(oPosition.fAnzahl);
                                    oLPsteckliste.nLiefertage = oChildArtikel.nLieferzeit;
                                    //// Datum ändern
                                    DateTime dCurrentDateChild = DateTime.Now;
                                    // Keeps the earliest expected date over all positions, e.g.
                                    // lead times of 5 and 2 days give now + 2 days.
                                    if (dCurrentDateChild.AddDays(oChildArtikel.nLieferzeit) < dLieferdatum)
                                    {
                                        dLieferdatum = DateTime.Now.AddDays(oChildArtikel.nLieferzeit);
                                    }
                                }
                                oLPsteckliste.cName = oStueckliste.cName;
                                // Tax is 0 for a supplier marked tax-free (1), otherwise the
                                // standard rate for the supplier's country.
                                oLPsteckliste.fUST = (Lieferant.nVSTFrei == 1 ? 0.00 : oSteuer.gibStdSteuersatz());
                                // Quantity = set quantity × the component's fLagerbestand value,
                                // e.g. 2 × 3 = 6.
                                oLPsteckliste.fMenge = oPosition.fAnzahl * oStueckliste.getDouble("fLagerbestand", false);
                                oLPsteckliste.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Artikel;
                                oLPsteckliste.cNameLieferant = Lieferant.cFirma;
                                // Links each component to the one delivery note position written
                                // for the set.
                                oLPsteckliste.kLieferscheinPos = oInsertedPos.kLieferscheinPos;
                                oLPsteckliste.nSort = iSort;
                                iSort++;
                                oLPsteckliste.saveInDB();
                            }
                            continue;
                        }
                        var oLPartikel = new cylatroLieferantenbestellungpos();
                        oLPartikel.kLieferantenBestellung = this._lInserted.kLieferantenBestellung;
                        // An order line without an article gets article id 0.
                        oLPartikel.kArtikel = (int)oPosition.Auftragsposition.kArtikel.GetValueOrDefault();
                        oLPartikel.cArtNr = oPosition.Auftragsposition.cArtNr;
                        oLPartikel.cLieferantenArtNr = oLiefArtikel.cLiefArtNr;
                        oLPartikel.cName = oPosition.Auftragsposition.Bezeichnung;
                        oLPartikel.cLieferantenBezeichnung = oLiefArtikel.cName;
                        oLPartikel.fUST = (Lieferant.nVSTFrei == 1 ? 0.00 : oSteuer.gibStdSteuersatz());
                        oLPartikel.fMenge = oPosition.fAnzahl;
                        oLPartikel.cHinweis = oPosition.Auftragsposition.cHinweis;
                        // The net price again comes from the supplier's tiered price for the
                        // ordered quantity.
                        oLPartikel.fEKNetto = oLiefArtikel.getNettoPreis(oPosition.fAnzahl);
                        oLPartikel.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Artikel;
                        oLPartikel.cNameLieferant = Lieferant.cFirma;
                        oLPartikel.nLiefertage = oLiefArtikel.nLieferzeit;
                        //// Datum ändern
                        DateTime dCurrentDate = DateTime.Now;
                        if (dCurrentDate.AddDays(oLiefArtikel.nLieferzeit) < dLieferdatum)
                        {
                            dLieferdatum = DateTime.Now.AddDays(oLiefArtikel.nLieferzeit);
                        }

                        oLPartikel.kLieferscheinPos = oInsertedPos.kLieferscheinPos;
                        oLPartikel.nSort = iSort;
                        iSort++;
                        oLPartikel.saveInDB();
                    }
                    else
                    {
                        //// Eigenenpos einfügen ohne Lieferant.
                        var oLPartikel = new cylatroLieferantenbestellungpos();
                        oLPartikel.kLieferantenBestellung = this._lInserted.kLieferantenBestellung;
                        oLPartikel.cName = oPosition.getMember("cString").getWertSafe();
                        oLPartikel.fMenge = 1;

                        // The position type is read back from the text written in checkInserts;
                        // text that matches none of the three leaves the default type.
                        if (oPosition.getMember("PosTypeExtended").getWertSafe() == cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Versandkosten])
                        {
                            oLPartikel.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Versandkosten;
                        }
                        if (oPosition.getMember("PosTypeExtended").getWertSafe() == cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Mindermengenzuschlag])
                        {
                            oLPartikel.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Mindermengenzuschlag;
                        }
                        if (oPosition.getMember("PosTypeExtended").getWertSafe() == cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Rabatt])
                        {
                            oLPartikel.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Rabatt;
                        }
                        oLPartikel.fUST = oSteuer.gibStdSteuersatz();
                        oLPartikel.kArtikel = 0;
                        oLPartikel.cNameLieferant = Lieferant.cFirma;
                        oLPartikel.fEKNetto = Convert.ToDouble(oPosition.getMember("Einkaufpreis").getWertSafe());
                        oLPartikel.kLieferscheinPos = oPosition.kLieferscheinPos;
                        oLPartikel.saveInDB();
                    }
                }

                //// Datum anpassen
                if (dLieferdatum < DateTime.MaxValue)
                {
                    this._lInserted.dLieferdatum = dLieferdatum;
                    this._lInserted.updateInDB();
                }
            }
            //// Print
            //// Lieferanten Bestellung
            if (!(this._lInserted is null) && (this.chkBestellungDrucken.Checked || this.chkBestellungEmail.Checked || this.chkBestellungFax.Checked))
            {
                var iModus = 0;
                if (this.chkBestellungDrucken.Checked)
                {
                    // Flags combine, e.g. print plus email gives one output call with both modes.
                    iModus |= (int)AusgabeModus.Drucken;
                }
                if (this.chkBestellungFax.Checked)
                {
                    iModus |= (int)AusgabeModus.Fax;
                }
                if (this.chkBestellungEmail.Checked)
                {
                    iModus |= (int)AusgabeModus.Email;
                }
                var elementBestellung = new LieferantenbestellungAusgabeElement(this._lInserted);
                var oAusgabeEinstellung = new cylatroAusgabeEinstellungen(
                    elementBestellung,
                    (AusgabeModus)iModus,
                    this.BestellungFormular);

                // Runs the output with the form chosen in the supplier order combobox.
                AusgabeController.Instance.Execute(elementBestellung, oAusgabeEinstellung);
            }
            //// Rechnung
            var rExisting = this.GetInsertedRechnung();
            if (rExisting != null)
            {
                var iModus = 0;
                if (this.chkRechnungDrucken.Checked)
                {
                    iModus |= (int)AusgabeModus.Drucken;
                }
                if (this.chkRechnungFax.Checked)
                {
                    iModus |= (int)AusgabeModus.Fax;
                }
                if (this.chkRechnungEmail.Checked)
                {
                    iModus |= (int)AusgabeModus.Email;
                }

                var elementRechnung = new RechnungAusgabeElement(rExisting);
                var oAusgabeEinstellung = new cylatroAusgabeEinstellungen(
                    elementRechnung,
                    (AusgabeModus)iModus,
                    this.RechnungFormular);

                AusgabeController.Instance.Execute(elementRechnung, oAusgabeEinstellung);
            }
            //// Lieferschein
            if (lInserted != null && (chkLieferscheinDrucken.Checked || chkLieferscheinEmail.Checked || chkLieferscheinFax.Checked))
            {
                var iModus = 0;
                if (chkLieferscheinDrucken.Checked)
                {
                    iModus |= (int)AusgabeModus.Drucken;
                }
                if (chkLieferscheinFax.Checked)
                {
                    iModus |= (int)AusgabeModus.Fax;
                }
                if (chkLieferscheinEmail.Checked)
                {
                    iModus |= (int)AusgabeModus.Email;
                }

                var elementLieferschein = new LieferscheinAusgabeElement(lInserted);
                var oAusgabeEinstellung = new cylatroAusgabeEinstellungen(
                    elementLieferschein,
                    (AusgabeModus)iModus,
                    this.LieferscheinFormular);

                // The delivery note mail goes to the supplier's address, not to the customer.
                if (oAusgabeEinstellung.Mailen != null)
                    oAusgabeEinstellung.Mailen.Recipient = Lieferant.cEMail;
                
                AusgabeController.Instance.Execute(elementLieferschein, oAusgabeEinstellung);
            }
            // Closes with OK for the caller once all writes and outputs have run.
            DialogResult = DialogResult.OK;
            oButton.Enabled = true;
            Close();
        }

        /// <summary>
        /// Keeps a set and its components checked together, then recomputes extra rows and totals.
        /// The totals run after every check change, also when the event has no object.
        /// </summary>
        private void listViewPositionen_cylatroCheckedChangedEvent(cylatroItemCheckedEventArgs e)
        {
            if (e != null)
            {
                if (e.Object != null)
                {
                    var oPos = (cylatroLieferscheinpos)e.Object;
                    var kStueckliste = 0;
                    // kStueckliste here holds the row's order position id. It is read with a true
                    // flag, and only a value above 0 triggers the propagation.
                    if ((kStueckliste = oPos.getInt("AuftragspositionId", true)) > 0)
                    {
                        var bCheckedStatus = oPos.Checked;
                        // Gives every row that names this id as its parent the clicked row's check
                        // state.
                        foreach (cylatroLieferscheinpos pos in this.listViewPositionen.DataObjectList.Where(p => p.getInt("AuftragspositionIdParent", false) == kStueckliste))
                        {
                            pos.Checked = bCheckedStatus;
                        }
                        // Also updates the stored input positions whose article id equals this
                        // same value, which decides what OkClicked orders.
                        foreach (var pos in this._oLieferPostenOnly.Where(p => p.Auftragsposition.Artikel.kArtikel == kStueckliste))
                        {
                            pos.Checked = bCheckedStatus;
                        }
                        // Redraws the list so the changed check marks are visible.
                        this.listViewPositionen.refreshData(true);
                    }
                    // Same type test as in OkClicked. The extra rows are rebuilt only when an
                    // ordinary row with both type members changes, not when an extra row itself is
                    // clicked.
                    if (oPos.getMember("PosTypeExtended") != null && oPos.getMember("PosTypeInsert") != null)
                    {
                        if (oPos.getMember("PosTypeExtended").getWert() != cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Versandkosten]
                            && oPos.getMember("PosTypeExtended").getWert() != cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Mindermengenzuschlag]
                            && oPos.getMember("PosTypeExtended").getWert() != cylatroLieferantenbestellungpos.PosTypeList[cylatroLieferantenbestellungpos.Positionstypen.Rabatt]
                            || oPos.getMember("Rabatt")?.getWert().Length > 0)
                        {
                            this.checkInserts();
                        }
                    }
                }
            }
            this.checkChecked();
        }

        /// <summary>
        /// After a quantity edit this reprices the row, limits the quantity to what is still open,
        /// recalculates its totals and then the extra rows and sums. Edits in other columns are
        /// ignored.
        /// </summary>
        private void listViewPositionen_AfterCylatroSubItemEndEditing(object c, cylatroSubItemEndEditingEventArgs e)
        {
            if (e.Object != null)
            {
                if (e.Item != null)
                {
                    if (this._iMengeHeaderId == e.Header.HeaderID)
                    {
                        if (e.Item.Tag is cylatroLieferscheinpos oPos)
                        {
                            //// Einkaufspreis des Lieferantenartikels holen
                            if (oPos.memberExists("kArtikel") == true && oPos.getInt("kArtikel", false) > 0 && this._oLieferant != null)
                            {
                                // Reloads the supplier price for the new quantity so tier prices
                                // follow the edit; rows without a positive article id keep their
                                // price.
                                var oLiefArtikel = new cylatroLiefartikel(oPos.getInt("kArtikel", false), (int)this._oLieferant.kLieferant);
                                oPos.addOrSetMember("Einkaufpreis", oLiefArtikel.getNettoPreis(oPos.getDouble("fAnzahl", false)).ToString(), SqlDbType.VarChar);
                            }
                            //// Angose Steuer Prozent
                            var iTaxpercent = new Steuer(this.Lieferant.cISO).gibStdSteuersatz();
                            //// Wert des Editierten Feldes
                            //// OffeneMenge
                            double fMenge = 0;
                            // The quantity is turned into text and parsed back in the current
                            // culture. If parsing fails, the quantity is set to the full open
                            // quantity.
                            if (double.TryParse(oPos.fAnzahl.ToString(), out fMenge))
                            {
                                // Open quantity = ordered − nOffene. Example: 10 ordered, nOffene
                                // 4 leaves 6; an entry of 8 or −1 becomes 6.
                                if ((double)oPos.Auftragsposition.Menge - oPos.getDouble("nOffene", true) < fMenge || fMenge < 0)
                                {
                                    fMenge = (double)oPos.Auftragsposition.Menge - oPos.getDouble("nOffene", true);
                                }
                            }
                            else
                            {
                                // Reached when parsing fails; the row then gets the full open
                                // quantity.
                                fMenge = (double)oPos.Auftragsposition.Menge - oPos.getDouble("nOffene", true);
                            }
                            //// OffeneMenge setzen
                            if (fMenge != oPos.fAnzahl)
                            {
                                oPos.fAnzahl = fMenge;
                            }
                            oPos.getMember("EinkaufpreisGesammt").setWert((oPos.fAnzahl * Convert.ToDouble(oPos.getMember("Einkaufpreis").getWertSafe())).ToString());
                            // Gross here uses 1 + standard rate / 100 for the supplier's country
                            // instead of the supplier's tax factor used in the constructor.
                            oPos.getMember("EinkaufpreisVSt").setWert((Convert.ToDouble(oPos.getMember("EinkaufpreisGesammt").getWertSafe()) * (1 + (iTaxpercent / 100))).ToString());
                            // false is passed here, while the check handler passes true.
                            this.listViewPositionen.refreshData(false);
                            //// Zusatzpositionen und Summen anpassen
                            this.checkInserts();
                            this.checkChecked();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs before a quantity edit is accepted; it rejects non-integer text for articles that
        /// cannot be split.
        /// </summary>
        private void listViewPositionen_SubItemEndEditing(object c, cylatroSubItemEndEditingEventArgs e)
        {
            if (this.listViewPositionen.SelectedCYLATROObjects.Count > 0 && e.Header.HeaderID == this._iMengeHeaderId)
            {
                // Uses the selected row, which the list's single-selection mode keeps unique.
                var oPos = (cylatroLieferscheinpos)this.listViewPositionen.SelectedCYLATROObjects[0];
                //// Nicht teilbare Artikel nur mit ganzzahliger Menge
                e.Cancel = oPos.Artikel.cTeilbar != @"Y" && !int.TryParse(e.DisplayText, out int iMenge);
            }
        }

        // Controlmethoden

        private void SaleOrderDropShipping_Shown(object c, EventArgs e)
        {
            //// Wenn die Bestellung aus einer Nachnahme stammt, aber nicht auch an Nachnahmelieferanten
            if (this.Bestellung.IstVersandartNachnahme && this.Lieferant.DropshippingBeiNachnahme == false)
            {
                // Stops the dialog right after it is shown when the order uses cash on delivery
                // and the supplier does not take drop shipping for it. Close then ends the dialog
                // without the Abort result that CloseClicked sets.
                cylatroMessageBox.Show(string.Format(@"Da die Bestellung aus einer Nachnahmebestellung stammt, kann der Artikel nicht an den Lieferanten ""{0}"" gehen!", Lieferant.cFirma),
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Information,
                                  MessageBoxDefaultButton.Button1);
                Close();
            }
        }

        /// <summary>
        /// Blocks editing before it starts on rows that carry a Stueckliste value above 0.
        /// </summary>
        private void ChangeAmount_Editing(object c, cylatroSubItemEventArgs e)
        {
            if (e.Object != null)
            {
                //// Wenn Stückliste
                e.Cancel = e.Object.getInt("Stueckliste", false) > 0;
            }
        }

        #region Druckmethoden

        /// <summary>
        /// Wired to the invoice email box; choosing invoice email may tick the create-invoice box.
        /// </summary>
        private void PrintOrderChange(object c, EventArgs e)
        {
            this.CheckRechnungErstellen();
        }

        /// <summary>
        /// Wired to the invoice print box, with the same effect.
        /// </summary>
        private void PrintInvoiceChange(object c, EventArgs e)
        {
            this.CheckRechnungErstellen();
        }

        /// <summary>
        /// Wired to the invoice fax box, with the same effect.
        /// </summary>
        private void PrintDelieveryChange(object c, EventArgs e)
        {
            this.CheckRechnungErstellen();
        }

        /// <summary>
        /// When the user unticks create-invoice, it is ticked again at once if any invoice output
        /// is still chosen, so it can only stay unticked with no invoice output selected.
        /// </summary>
        private void NoPrintCheckChange(object c, EventArgs e)
        {
            if (this.chkRechnungErstellen.Checked == false)
            {
                this.CheckRechnungErstellen();
            }
        }

        /// <summary>
        /// Shows the hint under the delivery note options exactly while the delivery note email box
        /// is ticked.
        /// </summary>
        private void ExportCheckChange(object c, EventArgs e)
        {
            this.lblLieferscheinEmailHinweis.Visible = this.chkLieferscheinEmail.Checked;
        }
        #endregion

        #endregion
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using melveFen.Classes.License;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    public partial class WarenLagerEdit : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Fills the warehouse edit form from this.Warenlager. startSize is used both as the gate
        /// for the warehouse-type combo and as the kFirma value in the stock list query, so a
        /// caller passing a positive value gets a locked type combo and a stock list filtered to
        /// that number.
        /// </summary>
        private void OnShow(int startSize = 0)
        {
            // The warehouse type can only be chosen when startSize is zero or negative; later
            // steps may disable it again but never re-enable it.
            cmbLagerTyp.Enabled = startSize <= 0;

            // Any value other than 1 counts as a warehouse without bin management, so interface,
            // form and bin tabs are removed and only the quantity-model button is shown.
            if (this.Warenlager.nLagerplatzVerwaltung != 1)
            {
                this.xtraTabControl1.TabPages.Remove(SchnittstellenTab);
                this.xtraTabControl1.TabPages.Remove(FormulareTab);
                this.xtraTabControl1.TabPages.Remove(NormalePlaetze);

                this.btnMengenmodell.Visible = true;
            }
            else
            {
                // For each unlicensed module the option text gets a " ({0})" placeholder appended;
                // the matching Checked assignments further down are also ANDed with the licence,
                // so these boxes never load as checked without it.
                if (!Handler.HasLicense(Config.Applications.APP_WMS_RK))
                {
                    this.chkRollendeKommissionierung.Text += " ({0})";
                }
                if (!Handler.HasLicense(Config.Applications.APP_WMS_VB))
                {
                    this.chkVersandbox.Text += " ({0})";
                }
                if (!Handler.HasLicense(Config.Applications.APP_WMS_MDE))
                {
                    this.chkmanuelleMengeErlauben.Text += " ({0})";
                }
                // The same APP_WMS_MHD licence is tested here and for the batch option below, so
                // best-before and batch options depend on one licence.
                if (!Handler.HasLicense(Config.Applications.APP_WMS_MHD))
                {
                    this.chkMHDAktiv.Text += " ({0})";
                }
                if (!Handler.HasLicense(Config.Applications.APP_WMS_MHD))
                {
                    this.chkChargenAktiv.Text += " ({0})";
                }
            }
            
            this.txtName.Text = this.Warenlager.cName;
            this.txtKuerzel.Text = this.Warenlager.cKuerzel;
            this.txtBeschreibung.Text = this.Warenlager.cBeschreibung;
            // isLoad stays true until the end of the method; handlers that check it can tell
            // programmatic changes from user edits. An exception before the end leaves it true.
            isLoad = true;

            // The first matching item wins. A warehouse with fulfilment and bin management both
            // set selects whichever of "KN" or "LP" comes first in the combo; one with neither set
            // and nLagerplatzVerwaltung not 0 selects nothing.
            foreach (cylatroComboBoxFilterItem item in this.cmbLagerTyp.Items)
            {
                if (item.Value == "DE")
                {
                    if (this.Warenlager.nLagerplatzVerwaltung == 0 && this.Warenlager.nFulfillment == 0)
                    {
                        this.cmbLagerTyp.SelectedItem = item;
                        break;
                    }
                }
                else if (item.Value == "KN")
                {
                    if (this.Warenlager.nFulfillment > 0)
                    {
                        this.cmbLagerTyp.SelectedItem = item;
                        break;
                    }
                }
                else if (item.Value == "LP")
                {
                    if (this.Warenlager.nLagerplatzVerwaltung == 1)
                    {
                        this.cmbLagerTyp.SelectedItem = item;
                        break;
                    }
                }
            }
            
            // The fulfilment form record is keyed by the warehouse id, which is assigned again
            // afterwards so a record not found still carries the id for saving.
            this.FulfillmentFormular.fillFromDB(this.Warenlager.kWarenLager);
            this.FulfillmentFormular.kWarenLager = this.Warenlager.kWarenLager;

            // The locked state of the first bin stands for the whole warehouse; with no bins the
            // checkbox keeps its designer value.
            if (this.Warenlager.WarenlagerPlaetze.Count > 0)
            {
                this.chkGesperrt.Checked = this.Warenlager.WarenlagerPlaetze[0].Gesperrt;
            }

            // Repeats the name, abbreviation and description assignment for stored warehouses,
            // adding the status bar caption "Warenlager <name> bearbeiten".
            if (this.Warenlager.FilledFromDB)
            {
                this.txtName.Text = this.Warenlager.cName;
                this.statusStripLblWarenlager.Text = "Warenlager " + this.Warenlager.cName + " bearbeiten";
                this.txtKuerzel.Text = this.Warenlager.cKuerzel;
                this.txtBeschreibung.Text = this.Warenlager.cBeschreibung;
            }

            // Formulare laden
            LoadFormulare();

            // Here only the exact value 1 checks a box; the fulfilment branch below uses "> 0" and
            // so also checks boxes for values such as 2.
            this.chkDruckLieferschein.Checked = this.FulfillmentFormular.nDruckLieferschein == 1;
            this.chkFaxLieferschein.Checked = this.FulfillmentFormular.nFaxLieferschein == 1;
            this.chkMailLieferschein.Checked = this.FulfillmentFormular.nMailLieferschein == 1;

            this.chkDruckFF.Checked = this.FulfillmentFormular.nDruckFF == 1;
            this.chkFaxFF.Checked = this.FulfillmentFormular.nFaxFF == 1;
            this.chkMailFF.Checked = this.FulfillmentFormular.nMailFF == 1;


            this.txtVorname.Text = this.Warenlager.cAnsprechpartnerAnrede;
            this.txtName2.Text = this.Warenlager.cAnsprechpartnerName;
            this.txtVorname2.Text = this.Warenlager.cAnsprechpartnerVorname;
            this.txtTelefon.Text = this.Warenlager.cAnsprechpartnerTel;
            this.txtTelefax.Text = this.Warenlager.cAnsprechpartnerFax;
            this.txtEmail.Text = this.Warenlager.cAnsprechpartnerEMail;
            this.txtAbteilung.Text = this.Warenlager.cAnsprechpartnerAbteilung;

            this.txtStrasse.Text = this.Warenlager.cStrasse;
            this.txtPLZ.Text = this.Warenlager.cPLZ;
            this.txtOrt.Text = this.Warenlager.cOrt;
            this.txtBundesland.Text = this.Warenlager.cBundesland;

            // Countries are loaded with a plain query on tland; the stored country is matched
            // later by display name (item.Name), not by key.
            this.cmbLand.Init(ComboBoxDataSet.ComboBoxSelect.CUSTOM, false, null, "SELECT * FROM tland");

            {
                // The bin overview is added to the bin tab even when that tab was removed above,
                // in which case it is built but not visible.
                var f = new Controls.WarenLagerPlatzUebersicht(startSize)
                {
                    Dock = DockStyle.Fill
                };
                this.NormalePlaetze.Controls.Add(f);
            }

            // Company selection runs before the country loop and independently of it; if kFirma
            // has no item, nothing is selected.
            this.cmbWarenlagerFirma.SelectByValue(this.Warenlager.kFirma);

            foreach (cylatroComboBoxFilterItem item in this.cmbLand.Items)
            {
                if (item.Name == this.Warenlager.cLand)
                {
                    this.cmbLand.SelectedItem = item;
                    break;
                }
            }

            // The stock view lists tvlagerbestand rows whose kFirma equals startSize, with the
            // blocked-bins feature value taken in language 1 via a left join, so articles without
            // that value still appear with an empty cWert.
            this.listViewVLagerbestand.SQLFrame = string.Format("SELECT tvlagerbestand.kArtikel, tvlagerbestand.cArtNr, tvlagerbestand.cBarcode, tvlagerbestand.cName, tvlagerbestand.fVerfuegbarerBestand, tvlagerbestand.nChargenPflichtAktiv, tvlagerbestand.nHabMHD, tvlagerbestand.fMindestbestand, tmerkmalwertsprache.cWert, tvlagerbestand.distributorRef FROM tvlagerbestand LEFT JOIN tmerkmalwertsprache ON tmerkmalwertsprache.kMerkmalWert = tvlagerbestand.kArtikelMerkmalGesperrtePlaetze AND tmerkmalwertsprache.kSprache = 1 WHERE kFirma = {0}", startSize.ToString());
            // The order clause comes first, then the key column twice; the list view reads these
            // entries by position.
            this.listViewVLagerbestand.SQLOverFill.Add(" ORDER BY cArtNr, cBarcode ");
            this.listViewVLagerbestand.SQLOverFill.Add("kArtikel");
            this.listViewVLagerbestand.SQLOverFill.Add("kArtikel");

            // Each header takes a column index and a display position; only minimum stock and
            // blocked bins are editable, both as combo boxes.
            this.listViewVLagerbestand.setListViewHeader(new List<cylatroListViewExHeader>()
                                                             {


                                                                 new cylatroListViewExHeader(1, 0,
                                                                     "Art-Nr.",
                                                                     "cArtNr"),
                                                                 new cylatroListViewExHeader(2, 1,
                                                                     "EAN-Code",
                                                                     "cBarcode"),
                                                                 new cylatroListViewExHeader(3, 2,
                                                                     "Artikelbezeichnung",
                                                                     "cName"),
                                                                 new cylatroListViewExHeader(4, 3,
                                                                     "Verfügbarer Bestand",
                                                                     "fVerfuegbarerBestand"),
                                                                new cylatroListViewExHeader(5, 4, "MHD", "nHabMHD"),
                                                                new cylatroListViewExHeader(6, 5,
                                                                    "Mindestbestand", "fMindestbestand")
                                                                {
                                                                    EditMode =
                                                                        cylatroListViewExHeader.
                                                                        cylatroListViewExHeaderSelect.
                                                                        COMBOBOX
                                                                },
                                                                new cylatroListViewExHeader(7, 6, "Gesperrte Plätze", "cWert")
                                                                {
                                                                    EditMode =
                                                                        cylatroListViewExHeader.
                                                                        cylatroListViewExHeaderSelect.
                                                                        COMBOBOX
                                                                }

                                                             });

            this.listViewVLagerbestand.refreshData(false);



            // Wenn schon Rechnungen verbucht wurden, für dieses Lager, dann Fulfillment Lager und Checkbox sperren :) /

            if (this.Warenlager.nFulfillment > 0)
            {
                // Fulfilment value 2 freezes fulfilment type, user and warehouse type; value 1
                // only selects the first fulfilment entry and leaves everything editable.
                if (this.Warenlager.nFulfillment == 2)
                {
                    this.cmbFulfillment.SelectedIndex = 1;
                    this.cmbFulfillment.Enabled = false;
                    this.cmbUser.SelectByValue(this.Warenlager.kUser);
                    this.cmbUser.Enabled = false;
                    this.cmbLagerTyp.Enabled = false; // Warenlagerdaten dann nicht mehr änderbar!
                }
                else if (this.Warenlager.nFulfillment == 1)
                {
                    this.cmbFulfillment.SelectedIndex = 0;
                }

                // Formulare nochmals laden zur Sicherheit. :) .
                LoadFormulare();

                // Check-Boxen laden nochmals für NOTFALL :  /

                this.chkDruckLieferschein.Checked = this.FulfillmentFormular.nDruckLieferschein > 0;
                // These reload the output checkboxes with "> 0", overriding the "== 1" result from
                // above for fulfilment warehouses.
                this.chkFaxLieferschein.Checked = this.FulfillmentFormular.nFaxLieferschein > 0;
                this.chkMailLieferschein.Checked = this.FulfillmentFormular.nMailLieferschein > 0;

                this.chkDruckFF.Checked = this.FulfillmentFormular.nDruckFF > 0;
                this.chkFaxFF.Checked = this.FulfillmentFormular.nFaxFF > 0;
                this.chkMailFF.Checked = this.FulfillmentFormular.nMailFF > 0;
            }
            else if (this.Warenlager.nLagerplatzVerwaltung > 0)
            {
                // The doubled braces keep {0} in the final string as the table placeholder that
                // fillFromDB fills in, while the warehouse id is formatted in now.
                this.Warenlager.Optionen.fillFromDB(string.Format("SELECT * FROM {{0}} WHERE kWarenLager = {0}", this.Warenlager.kWarenLager), true);

                // With no stored options the new record is tied to this warehouse so that a later
                // save creates it for the right id.
                if (!this.Warenlager.Optionen.FilledFromDB)
                {
                    this.Warenlager.Optionen.kWarenLager = this.Warenlager.kWarenLager;
                }

                // Wenn schon Bestand zum Lager vorhanden ist kann die Option nicht mehr geändert werden
                if (this.Warenlager.kWarenLager > 0)
                {
                    var vlagerPlatz = new cylatroVlagerbestandprolager();
                    vlagerPlatz.fillFromDB(string.Format("SELECT * FROM {{0}} WHERE kWarenLager = {0}", this.Warenlager.kWarenLager), true);
                    if (vlagerPlatz.kWarenlager > 0)
                    {
                        this.cmbLagerTyp.Enabled = false;
                    }
                }

                this.chkmanuelleMengeErlauben.Checked = this.Warenlager.Optionen.nUseScannerImWE == 1;
                this.chkBesondererWEPlatz.Checked =
                    this.Warenlager.Optionen.nBesondereWEPlaetze ==
                    cylatroWarenlageroptionen.Platzarten.HAUPTLAGER;
                // The special goods-in bin option is only usable when manual quantity entry is on,
                // mirroring the dependency in the UI.
                this.chkBesondererWEPlatz.Enabled = this.chkmanuelleMengeErlauben.Checked;
                this.chkNichtZugeordneteArtikelInArtikelanlegen.Checked =
                    this.Warenlager.Optionen.nWENeuenArtikelAnlegen == 1;
                this.chkDirektAuslagerungAusWE.Checked =
                    this.Warenlager.Optionen.nWADirektAusWE1Artikel == 1;
                this.chkModulVersandartenUndIMEINummern.Checked =
                    this.Warenlager.Optionen.nWAVersandartScan == 1;
                this.chkEazyShipGanzeBestellung.Checked =
                    this.Warenlager.Optionen.nGanzeBestellungVerpackenInEazyShip ==
                    1;
                this.chkOffeneBestellungsmengenZeigen.Checked =
                    this.Warenlager.Optionen.nWEOffeneBestellungsmengenZeigen == 1;
                this.chklagerkleinernullimwesetzen.Checked =
                    this.Warenlager.Optionen.nLagerKleinerNullImWESetzen == 1;
                this.chkRollendeKommissionierung.Checked =
                    (this.Warenlager.Optionen.nRollendeKommissionierung == 1)
                    && Handler.HasLicense(Config.Applications.APP_WMS_RK);
                this.chkmhdBeim.Checked =
                    this.Warenlager.Optionen.nAbgelaufenesMHDNichtEinbuchen == 1;
                this.chklieferantenNachfrage.Checked =
                    this.Warenlager.Optionen.istKeineLiefNachfrage;
                // The handler is detached while the stored value is set so loading does not
                // trigger its side effects, then reattached.
                this.chkAnzahlAuseckigerKlammer.CheckedChanged -= chkAnzahlAnzahl_CheckedChanged;
                this.chkAnzahlAuseckigerKlammer.Checked =
                    this.Warenlager.Optionen.nWEMengeInArtField == 1;
                this.chkAnzahlAuseckigerKlammer.CheckedChanged += chkAnzahlAnzahl_CheckedChanged;
                this.chkVersandbox.Checked =
                    this.Warenlager.Optionen.nVersandboxenProzess == 1 && Handler.HasLicense(Config.Applications.APP_WMS_VB);
                this.chkVersandboxenMitRollendeKommi.Checked =
                    this.Warenlager.Optionen.nVersandboxenProzessmitRoKo == 1;
                // Options below form a dependency chain: shipping box enables its sub options,
                // direct removal enables the empty-box option, and that enables multi-box scanning
                // and assigned-only options. Enabled is set from the loaded Checked values, so the
                // order of these assignments matters.
                this.chkVersandboxenMitRollendeKommi.Enabled = this.chkVersandbox.Checked;
                this.chkMehrereArtikelInAuftragBoxScannen.Checked =
                    this.Warenlager.Optionen.nScanInMehrereArtikel == 1;
                this.chkMehrereArtikelInAuftragBoxScannen.Enabled = this.chkVersandbox.Checked;
                this.chkDirektAuslagerung.Checked =
                    this.Warenlager.Optionen.nWADirektAusWE == 1;
                this.chkDirektAuslagerung.Enabled = this.chkVersandbox.Checked;
                this.chkDirektAuslagerungLeereBoxenBelegen.Checked =
                    this.Warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegen ==
                    1;
                this.chkDirektAuslagerungLeereBoxenBelegen.Enabled =
                    this.chkDirektAuslagerung.Checked &&
                    this.chkDirektAuslagerung.Enabled;
                // Enabled is set before Checked here, so a stored 1 still shows checked even when
                // the box is disabled.
                this.chkScanInMehrereBoxen.Enabled = this.chkDirektAuslagerungLeereBoxenBelegen.Checked &&
                                                     this.chkDirektAuslagerungLeereBoxenBelegen.Enabled;
                this.chkScanInMehrereBoxen.Checked =
                    this.Warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegenZulauf ==
                    1;
                this.chkNurZugeordneteArtikelBelegen.Enabled =
                    this.chkDirektAuslagerungLeereBoxenBelegen.Checked &&
                    this.chkDirektAuslagerungLeereBoxenBelegen.Enabled;
                this.chkEazyShipping.Checked =
                    this.Warenlager.Optionen.nEazyShipping == 1;
                this.chkAuftragMitKuerzelDruckt.Checked =
                    this.Warenlager.Optionen.nEinArtikelProzessDirektDruck == 1;
                // The packing-place options depend on EazyShipping; weight and shipping method
                // requirements also need direct printing.
                this.chkAuftragMitKuerzelDruckt.Enabled = this.chkEazyShipping.Checked;
                this.packplatzVersandartPflicht.Checked =
                    this.Warenlager.Optionen.nEinArtikelProzessVersandartPflicht ==
                    1;
                this.packplatzVersandartPflicht.Enabled =
                    this.chkEazyShipping.Checked && this.chkAuftragMitKuerzelDruckt.Checked;
                this.packplatzGewichtPflicht.Checked =
                    this.Warenlager.Optionen.nEinArtikelProzessGewichtPflicht == 1;
                this.packplatzGewichtPflicht.Enabled =
                    this.chkEazyShipping.Checked && this.chkAuftragMitKuerzelDruckt.Checked;
                // These repeat assignments made earlier in this branch; the earlier Checked values
                // are overwritten with the same data, and Enabled is added.
                this.chkDirektAuslagerungAusWE.Checked =
                    this.Warenlager.Optionen.nWADirektAusWE1Artikel == 1;
                this.chkDirektAuslagerungAusWE.Enabled = this.chkEazyShipping.Checked;
                this.chkModulVersandartenUndIMEINummern.Checked =
                    this.Warenlager.Optionen.nWAVersandartScan == 1;
                this.chkModulVersandartenUndIMEINummern.Enabled = this.chkEazyShipping.Checked;
                this.chkEazyShipGanzeBestellung.Checked =
                    this.Warenlager.Optionen.nGanzeBestellungVerpackenInEazyShip ==
                    1;
                this.chkEazyShipGanzeBestellung.Enabled = this.chkEazyShipping.Checked;
                this.chkmehrmengeneigeben.Checked =
                    this.Warenlager.Optionen.nVerpackenMehrMengeErlaubt == 1;
                this.chkmehrmengeneigeben.Enabled = this.chkEazyShipping.Checked;
                this.chkanmerkungeigeben.Checked =
                    this.Warenlager.Optionen.nVerpackenAnmerkung == 1;
                this.chkbestellnummer.Checked =
                    this.Warenlager.Optionen.nVerpackenBestellhinweis == 1;
                this.chkhinweisvorverpacken.Checked =
                    this.Warenlager.Optionen.nPackHinweisVorVerpacken == 1;

                this.chkChargenAktiv.Checked =
                    this.Warenlager.Optionen.nChargen == 1 && Handler.HasLicense(Config.Applications.APP_WMS_MHD);
                this.chkMHDAktiv.Checked =
                    this.Warenlager.Optionen.nMHD == 1 && Handler.HasLicense(Config.Applications.APP_WMS_MHD);

                // The goods-in bin list is filtered with type 3 and this warehouse id; the
                // placeholder item inserted at index 0 stands for assigning stock to bins during
                // goods-in.
                this.cmbLagerplatzEingang.Init(ComboBoxDataSet.ComboBoxSelect.WARENLAGERPLATZ, true, "Verwendeter Warenlagerplatz für Eingang", "Platz des 2. Rechnungskreises", null, false, new object[] { 3, this.Warenlager.kWarenLager });
                var itemLagerplatzEingang = new talteNor.cylatroListViewEx.cylatroComboBoxFilterItem(
                            " (im WE zuzuweisender Lagerplatz)",
                            "Bei dieser Option kann im WE der Bestand in Lagerplätze zugeweisen werden, bevor weitere Prozesse stattfinden.");

                this.cmbLagerplatzEingang.Items.Insert(0, itemLagerplatzEingang);
                // Selection runs after the insert so a stored id can match either a real bin or
                // the placeholder item.
                this.cmbLagerplatzEingang.SelectByValue(this.Warenlager.Optionen.kWarenLagerPlatzEingang);

                this.cmbKategorieNeuerArtikel.Init(ComboBoxDataSet.ComboBoxSelect.CATEGORY, true, "Kategoriezweig neue Artikel", "Ihre Angabe wird mit <GET_ARTICLENUMBER> ersetzt und mit <GET_ARTICLENAME> der Name des Artikels.");

                var lagerplatzCategoryItem = new talteNor.cylatroListViewEx.cylatroComboBoxFilterItem(
                            " (ohne Kategorie)",
                            "Ist keine Kategorie gewählt, muss diese im Artikelstamm zugewiesen werden.");

                // Index 0 becomes the no-category item; the combo is only enabled when creating
                // unassigned articles is allowed.
                this.cmbKategorieNeuerArtikel.Items.Insert(0, lagerplatzCategoryItem);
                this.cmbKategorieNeuerArtikel.SelectByValue(this.Warenlager.Optionen.kKategorieNeuerArtikel);
                this.cmbKategorieNeuerArtikel.Enabled = this.chkNichtZugeordneteArtikelInArtikelanlegen.Checked;

                // Overdelivery off leaves both radio buttons as designed; when on, a nonzero ask
                // flag selects asking, otherwise free storage.
                if (this.Warenlager.Optionen.nUeberlieferung > 0)
                {
                    if (this.Warenlager.Optionen.nUeberlieferungNachfragen > 0)
                    {
                        this.rbuArticleOverdeliveryAsk.Checked = true;
                    }
                    else
                    {
                        this.rbuFreeArticleStorage.Checked = true;
                    }
                }

                this.chkbestaetigen.Checked = this.Warenlager.Optionen.istMengeBestaetigen;
                this.chkPickenOhneScan.Checked =
                    this.Warenlager.Optionen.nPickenOhneScan == 1;
                this.chkModulVersandartenUndIMEINummern.Checked =
                    this.Warenlager.Optionen.nWAVersandartScan == 1;

                // Dimensionen Laden

                if (!string.IsNullOrEmpty(this.Warenlager.cDimension1Name))
                {
                    this.chkDimension1.Checked = true;
                    this.cmbnDimension1Name.SelectByValue(this.Warenlager.cDimension1Name);
                    this.edtDimension1Trennzeichen.Text = this.Warenlager.cDimension1Trennzeichen;
                    this.edtDimension1Laenge.Value = this.Warenlager.nDimension1Laenge;
                    this.cmbDimension1Typ.SelectByValue(this.Warenlager.nDimension1Typ);
                }

                if (!string.IsNullOrEmpty(this.Warenlager.cDimension2Name))
                {
                    this.chkDimension2.Checked = true;
                    this.cmbDimension2Name.SelectByValue(this.Warenlager.cDimension2Name);
                    this.edtDimension2Trennzeichen.Text = this.Warenlager.cDimension2Trennzeichen;
                    this.edtDimension2Laenge.Value = this.Warenlager.nDimension2Laenge;
                    this.cmbDimension2Typ.SelectByValue(this.Warenlager.nDimension2Typ);
                }

                if (!string.IsNullOrEmpty(this.Warenlager.cDimension3Name))
                {
                    this.chkDimension3.Checked = true;
                    this.cmbDimension3Name.SelectByValue(this.Warenlager.cDimension3Name);
                    this.edtDimension3Trennzeichen.Text = this.Warenlager.cDimension3Trennzeichen;
                    this.edtDimension3Laenge.Value = this.Warenlager.nDimension3Laenge;
                    this.cmbDimension3Typ.SelectByValue(this.Warenlager.nDimension3Typ);
                }

                if (!string.IsNullOrEmpty(this.Warenlager.cDimension4Name))
                {
                    this.chkDimension4.Checked = true;
                    this.cmbDimension4Name.SelectByValue(this.Warenlager.cDimension4Name);
                    this.edtDimension4Trennzeichen.Text = this.Warenlager.cDimension4Trennzeichen;
                    this.edtDimension4Laenge.Value = this.Warenlager.nDimension4Laenge;
                    this.cmbDimension4Typ.SelectByValue(this.Warenlager.nDimension4Typ);
                }

                if (!string.IsNullOrEmpty(this.Warenlager.cDimension5Name))
                {
                    this.chkDimension5.Checked = true;
                    this.cmbDimension5Name.SelectByValue(this.Warenlager.cDimension5Name);
                    this.edtDimension5Trennzeichen.Text = this.Warenlager.cDimension5Trennzeichen;
                    this.edtDimension5Laenge.Value = this.Warenlager.nDimension5Laenge;
                    this.cmbDimension5Typ.SelectByValue(this.Warenlager.nDimension5Typ);
                }
            }

            // Freie Boxen Prozent
            this.edtBoxenBelegenProzentFrei.Value =
                this.Warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegenFreiProzent;
            // Shows the percentage as text, e.g. a value of 25 becomes "25%".
            this.txtBoxenBelegenProzentFrei.Text =
                this.edtBoxenBelegenProzentFrei.Value.ToString() + "%";

            isLoad = false;
        }

        private void LoadFormulare()
        {
            // Uses the stored form when its key is positive, otherwise the first available form,
            // otherwise an empty form. Both lists are fetched twice when non-empty.
            fillFormulare(this.FulfillmentFormular.FulfillmentFormular.kFormular > 0
                                ? this.FulfillmentFormular.FulfillmentFormular
                                : this.GetAvailableFulfillForms().Any()
                                    ? this.GetAvailableFulfillForms()[0]
                                    : new cylatroFormular());

            fillLSFormulare(this.FulfillmentFormular.LieferscheinFormular.kFormular > 0
                                ? this.FulfillmentFormular.LieferscheinFormular
                                : this.GetAvailableLSForms().Any()
                                    ? this.GetAvailableLSForms()[0]
                                    : new cylatroFormular());
        }
    }
}

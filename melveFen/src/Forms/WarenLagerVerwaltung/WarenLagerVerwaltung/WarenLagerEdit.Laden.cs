/*
 * Loads the warehouse held in this.warenlager into the edit form's controls when the form is
 * shown. OnShow first adapts tabs and captions to the bin-management flag and the WMS licenses,
 * then fills name, type, contact, address, country, company, the bin overview and the stock list.
 * After that it takes one of two branches: a fulfillment branch that may lock the type and user
 * combos, or a bin-managed branch that loads the warehouse options and sets many dependent option
 * checkboxes. LoadFormulare picks the fulfillment and delivery-note forms and is called from
 * OnShow. The isLoad flag is true for most of this filling.
 */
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
        /// Fills the warehouse edit form from this.warenlager. startSize is used both as the gate
        /// for the warehouse-type combo and as the kFirma value in the stock list query, so a
        /// caller passing a positive value gets a locked type combo and a stock list filtered to
        /// that number.
        /// </summary>
        private void OnShow(int startSize = 0)
        {
            // Only a startSize of 0 or less leaves the type combo enabled. Later steps can disable
            // it again (nFulfillment == 2, or stock already in the warehouse), but nothing below
            // enables it.
            cmbLagerTyp.Enabled = startSize <= 0;

            // Any nLagerplatzVerwaltung other than 1 (for example 0 or 2) removes the interface,
            // forms and normal-bins tabs and shows the quantity-model button. A value of 1 keeps
            // the tabs and only adjusts captions for unlicensed features.
            if (this.warenlager.nLagerplatzVerwaltung != 1)
            {
                this.xtraTabControl1.TabPages.Remove(SchnittstellenTab);
                this.xtraTabControl1.TabPages.Remove(FormulareTab);
                this.xtraTabControl1.TabPages.Remove(NormalePlaetze);

                this.btnMengenmodell.Visible = true;
            }
            else
            {
                // Each unlicensed WMS feature gets a " ({0})" suffix on its checkbox caption. The
                // Checked assignments further down AND in the same license check, so such a box
                // loads unchecked whatever the stored option says.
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
                if (!Handler.HasLicense(Config.Applications.APP_WMS_MHD))
                {
                    this.chkMHDAktiv.Text += " ({0})";
                }
                // The batch checkbox depends on the APP_WMS_MHD license, the same one as the
                // best-before checkbox above. Its Checked value below uses that license as well.
                if (!Handler.HasLicense(Config.Applications.APP_WMS_MHD))
                {
                    this.chkChargenAktiv.Text += " ({0})";
                }
            }
            
            // These three text fields are filled for every record, before isLoad is set. For
            // records loaded from the database they are written again further down.
            this.txtName.Text = this.warenlager.cName;
            this.txtKuerzel.Text = this.warenlager.cKuerzel;
            this.txtBeschreibung.Text = this.warenlager.cBeschreibung;
            // isLoad stays true from here until the last line of OnShow. It therefore covers the
            // combo selections and checkbox assignments in between.
            isLoad = true;

            // The first item whose rule matches is selected and the loop stops. STD needs both
            // flags 0, FF needs nFulfillment > 0, and WMS needs nLagerplatzVerwaltung == 1.
            // Example: nLagerplatzVerwaltung 1 with nFulfillment 1 matches both FF and WMS, so the
            // item order decides. With nLagerplatzVerwaltung 2 and nFulfillment 0 nothing matches
            // and the selection is left unchanged.
            foreach (cylatroComboBoxFilterItem item in this.cmbLagerTyp.Items)
            {
                if (item.Value == "STD")
                {
                    if (this.warenlager.nLagerplatzVerwaltung == 0 && this.warenlager.nFulfillment == 0)
                    {
                        this.cmbLagerTyp.SelectedItem = item;
                        break;
                    }
                }
                else if (item.Value == "FF")
                {
                    if (this.warenlager.nFulfillment > 0)
                    {
                        this.cmbLagerTyp.SelectedItem = item;
                        break;
                    }
                }
                else if (item.Value == "WMS")
                {
                    if (this.warenlager.nLagerplatzVerwaltung == 1)
                    {
                        this.cmbLagerTyp.SelectedItem = item;
                        break;
                    }
                }
            }
            
            // The fulfillment provider is loaded by this warehouse's key. kWarenLager is then
            // assigned explicitly, so the provider carries the key whatever the load found.
            this.fulfillmentDienstleister.fillFromDB(this.warenlager.kWarenLager);
            this.fulfillmentDienstleister.kWarenLager = this.warenlager.kWarenLager;

            // Only the first bin's Gesperrt flag drives chkGesperrt. With an empty bin list the
            // checkbox keeps its designer state.
            if (this.warenlager.WarenlagerPlaetze.Count > 0)
            {
                this.chkGesperrt.Checked = this.warenlager.WarenlagerPlaetze[0].Gesperrt;
            }

            // Only records loaded from the database change the status strip, to "Warenlager <name>
            // bearbeiten". New records keep its default text.
            if (this.warenlager.FilledFromDB)
            {
                this.txtName.Text = this.warenlager.cName;
                this.statusStripLblWarenlager.Text = "Warenlager " + this.warenlager.cName + " bearbeiten";
                this.txtKuerzel.Text = this.warenlager.cKuerzel;
                this.txtBeschreibung.Text = this.warenlager.cBeschreibung;
            }

            // Formulare laden
            LoadFormulare();

            // Here the output flags count as checked only when they equal exactly 1. For
            // fulfillment warehouses they are reread below with > 0, so a stored 2 ends up checked
            // there but unchecked in every other case.
            this.chkDruckLieferschein.Checked = this.fulfillmentDienstleister.nDruckLieferschein == 1;
            this.chkFaxLieferschein.Checked = this.fulfillmentDienstleister.nFaxLieferschein == 1;
            this.chkMailLieferschein.Checked = this.fulfillmentDienstleister.nMailLieferschein == 1;

            this.chkDruckFF.Checked = this.fulfillmentDienstleister.nDruckFF == 1;
            this.chkFaxFF.Checked = this.fulfillmentDienstleister.nFaxFF == 1;
            this.chkMailFF.Checked = this.fulfillmentDienstleister.nMailFF == 1;


            // The mapping is as written: the salutation goes into txtVorname, the surname into
            // txtName2 and the first name into txtVorname2.
            this.txtVorname.Text = this.warenlager.cAnsprechpartnerAnrede;
            this.txtName2.Text = this.warenlager.cAnsprechpartnerName;
            this.txtVorname2.Text = this.warenlager.cAnsprechpartnerVorname;
            this.txtTelefon.Text = this.warenlager.cAnsprechpartnerTel;
            this.txtTelefax.Text = this.warenlager.cAnsprechpartnerFax;
            this.txtEmail.Text = this.warenlager.cAnsprechpartnerEMail;
            this.txtAbteilung.Text = this.warenlager.cAnsprechpartnerAbteilung;

            this.txtStrasse.Text = this.warenlager.cStrasse;
            this.txtPLZ.Text = this.warenlager.cPLZ;
            this.txtOrt.Text = this.warenlager.cOrt;
            this.txtBundesland.Text = this.warenlager.cBundesland;

            // The country combo must be filled from tland before the loop further down, which
            // selects by name from these items.
            this.cmbLand.Init(ComboBoxDataSet.ComboBoxSelect.Land, false, null, "SELECT * FROM tland");

            {
                // The bin overview control receives the same startSize and fills its tab page. The
                // page is filled even when it was removed from the tab control above.
                var f = new Controls.WarenLagerPlatzUebersicht(startSize)
                {
                    Dock = DockStyle.Fill
                };
                this.NormalePlaetze.Controls.Add(f);
            }

            // The company combo is selected by the warehouse's kFirma. The stock list below is
            // filtered by startSize instead.
            this.cmbWarenlagerFirma.SelectByValue(this.warenlager.kFirma);

            // The country is matched on the item's Name against cLand, and the first equal name is
            // selected. With no match the combo keeps its current selection.
            foreach (cylatroComboBoxFilterItem item in this.cmbLand.Items)
            {
                if (item.Name == this.warenlager.cLand)
                {
                    this.cmbLand.SelectedItem = item;
                    break;
                }
            }

            // The stock query filters on kFirma = startSize, so startSize 0 gives "WHERE kFirma =
            // 0". The LEFT JOIN keeps articles that have no locked-bins attribute value; cWert is
            // then null. Attribute texts are taken only for kSprache 1.
            this.listViewVLagerbestand.SQLFrame = string.Format("SELECT tvlagerbestand.kArtikel, tvlagerbestand.cArtNr, tvlagerbestand.cBarcode, tvlagerbestand.cName, tvlagerbestand.fVerfuegbarerBestand, tvlagerbestand.nChargenPflichtAktiv, tvlagerbestand.nHabMHD, tvlagerbestand.fMindestbestand, tmerkmalwertsprache.cWert, tvlagerbestand.distributorRef FROM tvlagerbestand LEFT JOIN tmerkmalwertsprache ON tmerkmalwertsprache.kMerkmalWert = tvlagerbestand.kArtikelMerkmalGesperrtePlaetze AND tmerkmalwertsprache.kSprache = 1 WHERE kFirma = {0}", startSize.ToString());
            // The ORDER BY clause and kArtikel twice are handed to the list view in this order.
            // How each position is used is up to the list view.
            this.listViewVLagerbestand.SQLOverFill.Add(" ORDER BY cArtNr, cBarcode ");
            this.listViewVLagerbestand.SQLOverFill.Add("kArtikel");
            this.listViewVLagerbestand.SQLOverFill.Add("kArtikel");

            // Headers are listed in column order. kArtikel, nChargenPflichtAktiv and
            // distributorRef are selected but get no header. The last two columns, minimum stock
            // and locked bins, use ComboBox edit mode.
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
                                                                        ComboBox
                                                                },
                                                                new cylatroListViewExHeader(7, 6, "Gesperrte Plätze", "cWert")
                                                                {
                                                                    EditMode =
                                                                        cylatroListViewExHeader.
                                                                        cylatroListViewExHeaderSelect.
                                                                        ComboBox
                                                                }

                                                             });

            // The list is refreshed only after the SQL frame, the extra clauses and the headers
            // have all been set.
            this.listViewVLagerbestand.refreshData(false);



            // Wenn schon Rechnungen verbucht wurden, für dieses Lager, dann Fulfillment Lager und Checkbox sperren :) /

            if (this.warenlager.nFulfillment > 0)
            {
                // nFulfillment 2 selects the second fulfillment entry and the stored user, then
                // locks the fulfillment, user and type combos. nFulfillment 1 selects the first
                // entry and leaves everything editable. Other positive values select nothing here
                // but still reload forms and checkboxes.
                if (this.warenlager.nFulfillment == 2)
                {
                    this.cmbFulfillment.SelectedIndex = 1;
                    this.cmbFulfillment.Enabled = false;
                    this.cmbUser.SelectByValue(this.warenlager.kUser);
                    this.cmbUser.Enabled = false;
                    this.cmbLagerTyp.Enabled = false; // Warenlagerdaten dann nicht mehr änderbar!
                }
                else if (this.warenlager.nFulfillment == 1)
                {
                    this.cmbFulfillment.SelectedIndex = 0;
                }

                // Formulare nochmals laden zur Sicherheit. :) .
                LoadFormulare();

                // Check-Boxen laden nochmals für NOTFALL :  /

                this.chkDruckLieferschein.Checked = this.fulfillmentDienstleister.nDruckLieferschein > 0;
                // In this branch the delivery-note and fulfillment output flags are read with > 0.
                // This overrides the == 1 result from above for values such as 2.
                this.chkFaxLieferschein.Checked = this.fulfillmentDienstleister.nFaxLieferschein > 0;
                this.chkMailLieferschein.Checked = this.fulfillmentDienstleister.nMailLieferschein > 0;

                this.chkDruckFF.Checked = this.fulfillmentDienstleister.nDruckFF > 0;
                this.chkFaxFF.Checked = this.fulfillmentDienstleister.nFaxFF > 0;
                this.chkMailFF.Checked = this.fulfillmentDienstleister.nMailFF > 0;
            }
            else if (this.warenlager.nLagerplatzVerwaltung > 0)
            {
                // The doubled braces survive string.Format as a literal "{0}" table placeholder
                // for fillFromDB. Example: kWarenLager 12 gives "SELECT * FROM {0} WHERE
                // kWarenLager = 12".
                this.warenlager.Optionen.fillFromDB(string.Format("SELECT * FROM {{0}} WHERE kWarenLager = {0}", this.warenlager.kWarenLager), true);

                // When no options row exists, the fresh options object still gets this warehouse's
                // key.
                if (!this.warenlager.Optionen.FilledFromDB)
                {
                    this.warenlager.Optionen.kWarenLager = this.warenlager.kWarenLager;
                }

                // Wenn schon Bestand zum Lager vorhanden ist kann die Option nicht mehr geändert werden
                if (this.warenlager.kWarenLager > 0)
                {
                    // For an existing warehouse, the stock-per-warehouse record is queried. A
                    // positive kWarenlager on the result means a row was found, and the type combo
                    // is then locked.
                    var vlagerPlatz = new cylatroVlagerbestandprolager();
                    vlagerPlatz.fillFromDB(string.Format("SELECT * FROM {{0}} WHERE kWarenLager = {0}", this.warenlager.kWarenLager), true);
                    if (vlagerPlatz.kWarenlager > 0)
                    {
                        this.cmbLagerTyp.Enabled = false;
                    }
                }

                // Each option stored as 1 checks its box. The special goods-in bin box needs the
                // Platzarten.EingangAusgang value and is enabled only while manual quantity entry
                // is checked.
                this.chkmanuelleMengeErlauben.Checked = this.warenlager.Optionen.nUseScannerImWE == 1;
                this.chkBesondererWEPlatz.Checked =
                    this.warenlager.Optionen.nBesondereWEPlaetze ==
                    (int)cylatroWarenlageroptionen.Platzarten.EingangAusgang;
                this.chkBesondererWEPlatz.Enabled = this.chkmanuelleMengeErlauben.Checked;
                this.chkNichtZugeordneteArtikelInArtikelanlegen.Checked =
                    this.warenlager.Optionen.nWENeuenArtikelAnlegen == 1;
                this.chkDirektAuslagerungAusWE.Checked =
                    this.warenlager.Optionen.nWADirektAusWE1Artikel == 1;
                this.chkModulVersandartenUndIMEINummern.Checked =
                    this.warenlager.Optionen.nWAVersandartScan == 1;
                this.chkEazyShipGanzeBestellung.Checked =
                    this.warenlager.Optionen.nGanzeBestellungVerpackenInEazyShip ==
                    1;
                this.chkOffeneBestellungsmengenZeigen.Checked =
                    this.warenlager.Optionen.nWEOffeneBestellungsmengenZeigen == 1;
                this.chklagerkleinernullimwesetzen.Checked =
                    this.warenlager.Optionen.nLagerKleinerNullImWESetzen == 1;
                // Rolling picking loads checked only when it is stored as 1 and the APP_WMS_RK
                // license is present.
                this.chkRollendeKommissionierung.Checked =
                    (this.warenlager.Optionen.nRollendeKommissionierung == 1)
                    && Handler.HasLicense(Config.Applications.APP_WMS_RK);
                this.chkmhdBeim.Checked =
                    this.warenlager.Optionen.nAbgelaufenesMHDNichtEinbuchen == 1;
                this.chklieferantenNachfrage.Checked =
                    this.warenlager.Optionen.istKeineLiefNachfrage;
                // Checker is detached while Checked is set from the stored value and attached
                // again afterwards. The load therefore does not run Checker for this checkbox.
                this.chkAnzahlAuseckigerKlammer.CheckedChanged -= Checker;
                this.chkAnzahlAuseckigerKlammer.Checked =
                    this.warenlager.Optionen.nWEMengeInArtField == 1;
                this.chkAnzahlAuseckigerKlammer.CheckedChanged += Checker;
                this.chkVersandbox.Checked =
                    this.warenlager.Optionen.nVersandboxenProzess == 1 && Handler.HasLicense(Config.Applications.APP_WMS_VB);
                this.chkVersandboxenMitRollendeKommi.Checked =
                    this.warenlager.Optionen.nVersandboxenProzessmitRoKo == 1;
                // This is a chain of Enabled dependencies. The shipping-box box enables rolling
                // picking with boxes, multi-article scanning and direct outsourcing. Direct
                // outsourcing, when checked and enabled, enables filling empty boxes, and that in
                // turn enables scanning into several boxes and assigned-articles-only. Example:
                // shipping boxes unchecked disables direct outsourcing, which disables everything
                // after it even if those options are stored as 1.
                this.chkVersandboxenMitRollendeKommi.Enabled = this.chkVersandbox.Checked;
                this.chkMehrereArtikelInAuftragBoxScannen.Checked =
                    this.warenlager.Optionen.nScanInMehrereArtikel == 1;
                this.chkMehrereArtikelInAuftragBoxScannen.Enabled = this.chkVersandbox.Checked;
                this.chkDirektAuslagerung.Checked =
                    this.warenlager.Optionen.nWADirektAusWE == 1;
                this.chkDirektAuslagerung.Enabled = this.chkVersandbox.Checked;
                this.chkDirektAuslagerungLeereBoxenBelegen.Checked =
                    this.warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegen ==
                    1;
                this.chkDirektAuslagerungLeereBoxenBelegen.Enabled =
                    this.chkDirektAuslagerung.Checked &&
                    this.chkDirektAuslagerung.Enabled;
                this.chkScanInMehrereBoxen.Enabled = this.chkDirektAuslagerungLeereBoxenBelegen.Checked &&
                                                     this.chkDirektAuslagerungLeereBoxenBelegen.Enabled;
                this.chkScanInMehrereBoxen.Checked =
                    this.warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegenZulauf ==
                    1;
                this.chkNurZugeordneteArtikelBelegen.Enabled =
                    this.chkDirektAuslagerungLeereBoxenBelegen.Checked &&
                    this.chkDirektAuslagerungLeereBoxenBelegen.Enabled;
                // EazyShipping enables direct printing by short code. The shipping-method and
                // weight requirements need both EazyShipping and direct printing to be checked.
                this.chkEazyShipping.Checked =
                    this.warenlager.Optionen.nEazyShipping == 1;
                this.chkAuftragMitKuerzelDruckt.Checked =
                    this.warenlager.Optionen.nEinArtikelProzessDirektDruck == 1;
                this.chkAuftragMitKuerzelDruckt.Enabled = this.chkEazyShipping.Checked;
                this.packplatzVersandartPflicht.Checked =
                    this.warenlager.Optionen.nEinArtikelProzessVersandartPflicht ==
                    1;
                this.packplatzVersandartPflicht.Enabled =
                    this.chkEazyShipping.Checked && this.chkAuftragMitKuerzelDruckt.Checked;
                this.packplatzGewichtPflicht.Checked =
                    this.warenlager.Optionen.nEinArtikelProzessGewichtPflicht == 1;
                this.packplatzGewichtPflicht.Enabled =
                    this.chkEazyShipping.Checked && this.chkAuftragMitKuerzelDruckt.Checked;
                // These three checkboxes receive the same stored values as earlier. Here they are
                // also enabled only while EazyShipping is checked.
                this.chkDirektAuslagerungAusWE.Checked =
                    this.warenlager.Optionen.nWADirektAusWE1Artikel == 1;
                this.chkDirektAuslagerungAusWE.Enabled = this.chkEazyShipping.Checked;
                this.chkModulVersandartenUndIMEINummern.Checked =
                    this.warenlager.Optionen.nWAVersandartScan == 1;
                this.chkModulVersandartenUndIMEINummern.Enabled = this.chkEazyShipping.Checked;
                this.chkEazyShipGanzeBestellung.Checked =
                    this.warenlager.Optionen.nGanzeBestellungVerpackenInEazyShip ==
                    1;
                this.chkEazyShipGanzeBestellung.Enabled = this.chkEazyShipping.Checked;
                this.chkmehrmengeneigeben.Checked =
                    this.warenlager.Optionen.nVerpackenMehrMengeErlaubt == 1;
                // Extra quantity is gated on EazyShipping. Notes, order number and the pre-packing
                // hint are set without any Enabled dependency.
                this.chkmehrmengeneigeben.Enabled = this.chkEazyShipping.Checked;
                this.chkanmerkungeigeben.Checked =
                    this.warenlager.Optionen.nVerpackenAnmerkung == 1;
                this.chkbestellnummer.Checked =
                    this.warenlager.Optionen.nVerpackenBestellhinweis == 1;
                this.chkhinweisvorverpacken.Checked =
                    this.warenlager.Optionen.nPackHinweisVorVerpacken == 1;

                // Batches and best-before dates each need their stored flag equal to 1 and the
                // APP_WMS_MHD license.
                this.chkChargenAktiv.Checked =
                    this.warenlager.Optionen.nChargen == 1 && Handler.HasLicense(Config.Applications.APP_WMS_MHD);
                this.chkMHDAktiv.Checked =
                    this.warenlager.Optionen.nMHD == 1 && Handler.HasLicense(Config.Applications.APP_WMS_MHD);

                // The goods-in bin list is filtered with type 3 and this warehouse id; the
                // placeholder item inserted at index 0 stands for assigning stock to bins during
                // goods-in.
                // The combo box's Init takes no caption and description ("Verwendeter Warenlagerplatz für Eingang", "Platz des 2.
                // Rechnungskreises"; "Kategoriezweig neue Artikel" below): in their place it reads a filter condition.
                this.cmbLagerplatzEingang.Init(ComboBoxDataSet.ComboBoxSelect.WarenlagerPlatz, true, args: new object[] { 3, this.warenlager.kWarenLager });
                // The placeholder is inserted at index 0 after Init has filled the items, so it
                // appears first. SelectByValue runs only after the insertion.
                var itemLagerplatzEingang = new talteNor.cylatroListViewEx.cylatroComboBoxFilterItem(
                            " (im WE zuzuweisender Lagerplatz)",
                            "Bei dieser Option kann im WE der Bestand in Lagerplätze zugeweisen werden, bevor weitere Prozesse stattfinden.");

                this.cmbLagerplatzEingang.Items.Insert(0, itemLagerplatzEingang);
                this.cmbLagerplatzEingang.SelectByValue(this.warenlager.Optionen.kWarenLagerPlatzEingang);

                // The category combo gets the same treatment: Init first, then the " (ohne
                // Kategorie)" placeholder at index 0, then selection of the stored category. It is
                // enabled only while creating unassigned articles is checked.
                this.cmbKategorieNeuerArtikel.Init(ComboBoxDataSet.ComboBoxSelect.Kategorie, true);

                var lagerplatzCategoryItem = new talteNor.cylatroListViewEx.cylatroComboBoxFilterItem(
                            " (ohne Kategorie)",
                            "Ist keine Kategorie gewählt, muss diese im Artikelstamm zugewiesen werden.");

                this.cmbKategorieNeuerArtikel.Items.Insert(0, lagerplatzCategoryItem);
                this.cmbKategorieNeuerArtikel.SelectByValue(this.warenlager.Optionen.kKategorieNeuerArtikel);
                this.cmbKategorieNeuerArtikel.Enabled = this.chkNichtZugeordneteArtikelInArtikelanlegen.Checked;

                // Overdelivery sets at most one radio button. nUeberlieferung > 0 with
                // nUeberlieferungNachfragen > 0 selects "ask", and nUeberlieferung > 0 with
                // nUeberlieferungNachfragen 0 selects "free storage". With nUeberlieferung 0
                // neither is touched here.
                if (this.warenlager.Optionen.nUeberlieferung > 0)
                {
                    if (this.warenlager.Optionen.nUeberlieferungNachfragen > 0)
                    {
                        this.rbuArticleOverdeliveryAsk.Checked = true;
                    }
                    else
                    {
                        this.rbuFreeArticleStorage.Checked = true;
                    }
                }

                this.chkbestaetigen.Checked = this.warenlager.Optionen.istMengeBestaetigen;
                this.chkPickenOhneScan.Checked =
                    this.warenlager.Optionen.nPickenOhneScan == 1;
                // The shipping-method scan box is assigned a third time from the same stored
                // value. Its Enabled state from the EazyShipping step stays.
                this.chkModulVersandartenUndIMEINummern.Checked =
                    this.warenlager.Optionen.nWAVersandartScan == 1;

                // Dimensionen Laden

                if (!string.IsNullOrEmpty(this.warenlager.cDimension1Name))
                {
                    // The five dimension slots are handled the same way, each independently. A
                    // slot is loaded only when its name is neither null nor empty. Example: an
                    // empty cDimension2Name skips slot 2 even when slot 3 has a name, and the
                    // skipped slot keeps its control defaults.
                    this.chkDimension1.Checked = true;
                    this.cmbnDimension1Name.SelectByValue(this.warenlager.cDimension1Name);
                    this.edtDimension1Trennzeichen.Text = this.warenlager.cDimension1Trennzeichen;
                    this.edtDimension1Laenge.Value = this.warenlager.nDimension1Laenge;
                    this.cmbDimension1Typ.SelectByValue(this.warenlager.nDimension1Typ);
                }

                if (!string.IsNullOrEmpty(this.warenlager.cDimension2Name))
                {
                    this.chkDimension2.Checked = true;
                    this.cmbDimension2Name.SelectByValue(this.warenlager.cDimension2Name);
                    this.edtDimension2Trennzeichen.Text = this.warenlager.cDimension2Trennzeichen;
                    this.edtDimension2Laenge.Value = this.warenlager.nDimension2Laenge;
                    this.cmbDimension2Typ.SelectByValue(this.warenlager.nDimension2Typ);
                }

                if (!string.IsNullOrEmpty(this.warenlager.cDimension3Name))
                {
                    this.chkDimension3.Checked = true;
                    this.cmbDimension3Name.SelectByValue(this.warenlager.cDimension3Name);
                    this.edtDimension3Trennzeichen.Text = this.warenlager.cDimension3Trennzeichen;
                    this.edtDimension3Laenge.Value = this.warenlager.nDimension3Laenge;
                    this.cmbDimension3Typ.SelectByValue(this.warenlager.nDimension3Typ);
                }

                if (!string.IsNullOrEmpty(this.warenlager.cDimension4Name))
                {
                    this.chkDimension4.Checked = true;
                    this.cmbDimension4Name.SelectByValue(this.warenlager.cDimension4Name);
                    this.edtDimension4Trennzeichen.Text = this.warenlager.cDimension4Trennzeichen;
                    this.edtDimension4Laenge.Value = this.warenlager.nDimension4Laenge;
                    this.cmbDimension4Typ.SelectByValue(this.warenlager.nDimension4Typ);
                }

                if (!string.IsNullOrEmpty(this.warenlager.cDimension5Name))
                {
                    this.chkDimension5.Checked = true;
                    this.cmbDimension5Name.SelectByValue(this.warenlager.cDimension5Name);
                    this.edtDimension5Trennzeichen.Text = this.warenlager.cDimension5Trennzeichen;
                    this.edtDimension5Laenge.Value = this.warenlager.nDimension5Laenge;
                    this.cmbDimension5Typ.SelectByValue(this.warenlager.nDimension5Typ);
                }
            }

            // Freie Boxen Prozent
            this.edtBoxenBelegenProzentFrei.Value =
                this.warenlager.Optionen.nWADirektAusWEAuchLeereBoxenBelegenFreiProzent;
            // The free-box percentage is loaded for every warehouse type, outside both branches.
            // The text shows the numeric value plus "%", so 20 becomes "20%".
            this.txtBoxenBelegenProzentFrei.Text =
                this.edtBoxenBelegenProzentFrei.Value.ToString() + "%";

            // Resetting isLoad here ends the loading phase that began after the basic text fields
            // were written.
            isLoad = false;
        }

        /// <summary>
        /// Each form type is resolved the same way: the provider's saved form if its kFormular &gt;
        /// 0, else the first available form, else a new empty cylatroFormular. Example: kFormular 0
        /// with available forms [A, B] fills A. With no saved and no available form, an empty
        /// formular is passed on.
        /// </summary>
        private void LoadFormulare()
        {
            fillFormulare(this.fulfillmentDienstleister.FulfillmentFormular.kFormular > 0
                                ? this.fulfillmentDienstleister.FulfillmentFormular
                                : this.GetAvailableFulfillForms().Any()
                                    ? this.GetAvailableFulfillForms()[0]
                                    : new cylatroFormular());

            fillLSFormulare(this.fulfillmentDienstleister.LieferscheinFormular.kFormular > 0
                                ? this.fulfillmentDienstleister.LieferscheinFormular
                                : this.GetAvailableLSForms().Any()
                                    ? this.GetAvailableLSForms()[0]
                                    : new cylatroFormular());
        }
    }
}

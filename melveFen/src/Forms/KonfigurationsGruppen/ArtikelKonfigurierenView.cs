/*
 * Shows a configurable article as a checkable list of component positions grouped by configuration
 * group, lets the user edit quantity, gross price and net price, and writes the checked components
 * back to the configurator object passed in. The constructor copies the parent position and all
 * passed-in components into BestellPos objects in LoadData, then adds any group items that are not
 * yet present. When the form is shown, Init calls ReloadList, which builds the list groups and
 * items; each item's Tag holds its BestellPos, and edits change that object directly. Checking or
 * editing recalculates the total label, and OK turns the checked items back into configurator
 * positions before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.solsaTecOLD;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Forms.KonfigurationsGruppen.Resources;
using CYLATRO.Data.Contracts.Extensions.Verkauf;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.CoreConnector.Contracts.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.KonfigurationsGruppen
{
    public class ArtikelKonfigurierenView : cylatroForm, ILocalizable
    {
        /// <summary>
        /// Both the input and the result: OK replaces its Positionen with the checked list items,
        /// and both footer buttons set IstNeu.
        /// </summary>
        private readonly VerkaufArtikelkonfigurator _konfiguration;
        private readonly dbKonfiggruppe dboKonfiggruppe;
        private readonly dbKonfigitem dboKonfigitem;
        /// <summary>
        /// Resolved on first use only, so the tax service is fetched when the first price is
        /// computed rather than at construction.
        /// </summary>
        private readonly Lazy<ISteuerermittlungService> _steuerermittlungService = new Lazy<ISteuerermittlungService>(() => ObjectExtensions.DefaultDependencyResolver.GetInstance<ISteuerermittlungService>());
        /// <summary>
        /// Component positions collected by LoadData; ReloadList creates one list item per entry.
        /// </summary>
        private readonly System.Collections.Generic.List<BestellPos> oBestellPos_arr;
        /// <summary>
        /// True when the configurator arrived with no positions; only then does ReloadList skip
        /// adding the group items that are missing from the list.
        /// </summary>
        private bool bNew;
        /// <summary>
        /// The parent position; AddPosition never lists it, but CalculateTotal always adds its
        /// gross amount to the sum.
        /// </summary>
        private BestellPos oMasterPos;
        /// <summary>
        /// Found by the configurator's ISO code; it may be null, in which case the total label gets
        /// no currency text.
        /// </summary>
        private cylatroWaehrung _waehrung;

        #region designer

        private System.ComponentModel.IContainer components;
        private cylatroDialogHeader DialogHeader;
        private ListViewEx lvPositions;
        private ColumnHeader colName;
        private cylatroDialogFooter Footer;
        private ColumnHeader colAnzahl;
        private ColumnHeader colVKNetto;
        private ColumnHeader colVKBrutto;
        private ColumnHeader colAvailable;
        private ColumnHeader colAktBrutto;
        private Label lblSum;
        private ColumnHeader colGesamtBrutto;
        private ColumnHeader colGesamtNetto;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order set here fixes the sub-item indexes 2 to 7 used by the editing
        /// handlers, and the Shown event is wired to Init, so the list is filled only once the form
        /// appears.
        /// </summary>
        private void InitializeComponent()
        {
            DialogHeader = new cylatroDialogHeader();
            lvPositions = new ListViewEx();
            colName = new ColumnHeader();
            colAvailable = new ColumnHeader();
            colAnzahl = new ColumnHeader();
            colAktBrutto = new ColumnHeader();
            colVKBrutto = new ColumnHeader();
            colVKNetto = new ColumnHeader();
            colGesamtBrutto = new ColumnHeader();
            colGesamtNetto = new ColumnHeader();
            Footer = new cylatroDialogFooter();
            lblSum = new Label();
            SuspendLayout();
            // 
            // DialogHeader
            // 
            DialogHeader.BackColor = Color.White;
            DialogHeader.Description = "Platzhalter + Platzhalter + Platzhalter + Platzhalter + Platzhalter";
            DialogHeader.Dock = DockStyle.Top;
            DialogHeader.HelpText = "Dokumentation";
            DialogHeader.HelpUrl = string.Empty;
            DialogHeader.Location = new Point(0, 0);
            DialogHeader.Margin = new Padding(0);
            DialogHeader.Name = "DialogHeader";
            DialogHeader.Size = new Size(1217, 47);
            DialogHeader.TabIndex = 0;
            DialogHeader.Text = "Artikel konfigurieren";
            // 
            // lvPositions
            // 
            lvPositions.AllowColumnReorder = true;
            lvPositions.Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvPositions.CheckBoxes = true;
            lvPositions.Columns.AddRange(new[] { colName, colAvailable, colAnzahl, colAktBrutto, colVKBrutto, colVKNetto, colGesamtBrutto, colGesamtNetto });
            lvPositions.DoubleClickActivation = true;
            lvPositions.FullRowSelect = true;
            lvPositions.Location = new Point(12, 71);
            lvPositions.MultiSelect = false;
            lvPositions.Name = "lvPositions";
            lvPositions.Size = new Size(1193, 555);
            lvPositions.TabIndex = 23;
            lvPositions.UseCompatibleStateImageBehavior = false;
            lvPositions.View = View.Details;
            lvPositions.SubItemClicked += lvPositions_SubItemClicked;
            lvPositions.SubItemEndEditing += lvPositions_SubItemEndEditing;
            lvPositions.ItemChecked += lvPositions_ItemChecked;
            // 
            // colName
            // 
            colName.Text = "Name";
            colName.Width = 269;
            // 
            // colAvailable
            // 
            colAvailable.Text = "Verfügbar";
            colAvailable.Width = 85;
            // 
            // colAnzahl
            // 
            colAnzahl.Text = "Anzahl";
            colAnzahl.Width = 85;
            // 
            // colAktBrutto
            // 
            colAktBrutto.Text = "Akt. Brutto";
            colAktBrutto.Width = 150;
            // 
            // colVKBrutto
            // 
            colVKBrutto.Text = "VK-Brutto";
            colVKBrutto.Width = 150;
            // 
            // colVKNetto
            // 
            colVKNetto.Text = "VK-Netto";
            colVKNetto.Width = 150;
            // 
            // colGesamtBrutto
            // 
            colGesamtBrutto.Text = "Gesamt Brutto";
            colGesamtBrutto.Width = 150;
            // 
            // colGesamtNetto
            // 
            colGesamtNetto.Text = "Gesamt Netto";
            colGesamtNetto.Width = 150;
            // 
            // Footer
            // 
            Footer.BackColor = SystemColors.Control;
            Footer.Dock = DockStyle.Bottom;
            Footer.Location = new Point(0, 632);
            Footer.Name = "Footer";
            Footer.Size = new Size(1217, 44);
            Footer.TabIndex = 24;
            Footer.Text = "cylatroDialogFooter1";
            Footer.ClickedOK += HandleFooterClickedOk;
            Footer.ClickedCancel += HandleFooterClickedCancel;
            // 
            // lblSum
            // 
            lblSum.Anchor =  AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblSum.Location = new Point(12, 50);
            lblSum.Name = "lblSum";
            lblSum.Size = new Size(1193, 18);
            lblSum.TabIndex = 25;
            lblSum.Text = "Gesamtsumme: 0.000";
            lblSum.TextAlign = ContentAlignment.BottomRight;
            // 
            // ArtikelKonfigurierenView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1217, 676);
            Controls.Add(lblSum);
            Controls.Add(Footer);
            Controls.Add(lvPositions);
            Controls.Add(DialogHeader);
            Name = "ArtikelKonfigurierenView";
            Text = "Artikel konfigurieren";
            Shown += Init;
            ResumeLayout(false);
        }

        #endregion designer

        #region Ctor

        /// <summary>
        /// Order matters here: the controls must exist before the footer buttons are added, and the
        /// list and db helper fields must be created before LoadData uses them.
        /// </summary>
        public ArtikelKonfigurierenView(VerkaufArtikelkonfigurator konfiguration)
        {
            _konfiguration = konfiguration;

            _waehrung = cylatroWaehrungList.FindByEAMapping(_konfiguration.WaehrungIso).FirstOrDefault();

            bNew = !_konfiguration.Positionen.Any();
            InitializeComponent();

            Global.SetExtendedForm(this);
            Footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK });
            Footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });

            oMasterPos = new BestellPos();
            oBestellPos_arr = new System.Collections.Generic.List<BestellPos>();
            dboKonfigitem = new dbKonfigitem();
            dboKonfiggruppe = new dbKonfiggruppe();
            LoadData();
            InitializeLocalizations();
        }

        #endregion Ctor

        #region Methoden

        /// <summary>
        /// Replaces the footer buttons added in the constructor and sets the resource texts; the
        /// total starts at zero until CalculateTotal runs.
        /// </summary>
        public void InitializeLocalizations()
        {
            Footer.Buttons.Clear();
            Footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK, Name = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_Dialog_Footer_Button_OK });
            Footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_Dialog_Footer_Button_Cancel });

            DialogHeader.Description = string.Format(KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_Dialog_Header_Subtitle, string.Empty);
            DialogHeader.HelpUrl = string.Empty;
            DialogHeader.Text = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_Dialog_Header_Title;
            DialogHeader.HelpText = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_Dialog_Header_Dokumentation_Title;

            this.colName.Text = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_ListView_Columns_Header_Name;
            this.colAvailable.Text = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_ListView_Columns_Header_Verfuegbar;
            this.colAnzahl.Text = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_ListView_Columns_Header_Anzahl;
            this.colAktBrutto.Text = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_ListView_Columns_Header_AktBrutto;
            this.colVKBrutto.Text = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_ListView_Columns_Header_VkBrutto;
            this.colVKNetto.Text = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_ListView_Columns_Header_VkNetto;
            this.colGesamtBrutto.Text = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_ListView_Columns_Header_GesamtBrutto;
            this.colGesamtNetto.Text = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_ListView_Columns_Header_GesamtNetto;

            this.lblSum.Text = string.Format(KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_Label_GesamtSummeOben, 0d);
            this.Text = KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_Dialog_Window_Title;
        }

        /// <summary>
        /// Returns the same instance passed to the constructor, so its contents reflect OK only
        /// after ErstelleTransferdaten has run.
        /// </summary>
        public VerkaufArtikelkonfigurator GetCurrentKonfiguration()
        {
            return _konfiguration;
        }

        protected override void WndProc(ref Message message)
        {
            // Message (WM_PAINT), die u. a. jedes Mal kommt, wenn die Position des Scrollers verändert wird.
            // Hier prüfen wir, ob eine vertikale ScrollBar vorhanden ist und wir im Details-View sind und setzen die letzte Spalte dynamisch.
            if (message.Msg == 15 && this.lvPositions.View == View.Details && this.lvPositions.Columns.Count > 0)
            {
                // A width of -2 makes the WinForms ListView size the last column to fill the
                // remaining width of the control.
                this.lvPositions.Columns[this.lvPositions.Columns.Count - 1].Width = -2;

                // After the resize the property reports the real pixel width, so this branch runs
                // and takes one pixel off, leaving the column one pixel short of the right edge.
                if (this.lvPositions.Columns[this.lvPositions.Columns.Count - 1].Width != -2)
                {
                    this.lvPositions.Columns[this.lvPositions.Columns.Count - 1].Width -= 1;
                }
            }

            base.WndProc(ref message);
        }

        #endregion Methoden

        #region Innere Methoden

        /// <summary>
        /// On any exception the error message is shown and the form is closed, so a partly filled
        /// list is not used further.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // Master-Position aus dem Vertrieb übernehmen
                oMasterPos = FillBestellPos(_konfiguration.Vaterposition);

                // Alle aus dem Vertrieb übergebenen Komponenten-Positionen übernehmen
                foreach (var position in _konfiguration.Positionen)
                {
                    var pos = FillBestellPos(position);
                    oBestellPos_arr.Add(pos);
                }
                // Alle nicht vorhandenen Positionen aus der Artikelkonfigurationsgruppe auf das Formular hinzufügen
                if (oMasterPos.tArtikel_kArtikel > 0)
                {
                    // Only runs for a parent with a real article key; every configuration group
                    // linked to that article is read and its items are compared with the passed-in
                    // positions.
                    foreach (dbArtikelkonfiggruppe oKonfiggruppenVerbindung in new dbArtikelkonfiggruppe().fetchAll(oMasterPos.tArtikel_kArtikel, 0))
                    {
                        // This local shadows the field of the same name, so the field used by
                        // GetPositionsGroup is left unchanged here.
                        var dboKonfiggruppe = new dbKonfiggruppe();
                        dboKonfiggruppe.select(oKonfiggruppenVerbindung.getInt("kKonfiggruppe"), false);
                        foreach (var konfigitem in dboKonfigitem.fetchAll(dboKonfiggruppe.getInt("kKonfiggruppe"), _konfiguration.Sprache.kSprache))
                        {
                            var oPos = ConvertDBObject(konfigitem);
                            // Items whose configuration item key is already among the passed-in
                            // positions are skipped, so values edited earlier are kept instead of
                            // the group defaults.
                            if (!_konfiguration.Positionen.Any(p => p.Konfigitem == oPos.kKonfigitem))
                            {
                                // Lagerbestand holen, dieser ist nur aktuell und besitzt keinen Datenbankwert in Wawi
                                oPos.nLagerbestand = GetLagerbestand(oPos.tArtikel_kArtikel);

                                // An item with key 0 stands for the parent and replaces
                                // oMasterPos; all other items are added as components.
                                if (oPos.kKonfigitem == 0)
                                {
                                    oMasterPos = oPos;
                                }
                                else
                                {
                                    // Anzahl der konfigurierenden Komponenten mit der Anzahl des Parents multiplizieren
                                    oPos.fAnzahl *= oMasterPos.fAnzahl;
                                    oBestellPos_arr.Add(oPos);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(ex.Message, "Wawi", MessageBoxButton.OK, MessageBoxIcon.Error, false);
                Close();
            }
        }

        #region Hilfsmethoden

        /// <summary>
        /// Copies one configurator position into a new BestellPos that starts checked; if a step
        /// throws, the error is shown and the partly filled object is still returned.
        /// </summary>
        private BestellPos FillBestellPos(VerkaufArtikelkonfiguratorPosition position)
        {
            var oPos = new BestellPos();
            oPos.bChecked = true;
            try
            {
                oPos.kBestellPos = 0;
                oPos.tArtikel_kArtikel = position.Artikel?.kArtikel ?? 0;
                oPos.fVKPreis = (double)position.VkPreis;
                oPos.fMwSt = (double)position.MwSt;
                var dblAnzahl = (double)position.Anzahl;
                // For an article that cannot be split, the quantity is truncated toward zero, so
                // 2.7 becomes 2; positions without an article keep the fractional value.
                oPos.fAnzahl = oPos.tArtikel_kArtikel != 0 && !new jallaZa(oPos.tArtikel_kArtikel).IstTeilbar ? (int)dblAnzahl : dblAnzahl;
                oPos.fRabatt = (double)position.Rabatt;
                oPos.cString = position.Artikelname;
                oPos.fVKNetto = (double)position.VkNetto;
                oPos.cArtNr = position.Artikelnummer;
                oPos.nType = (int)position.Positionstyp;
                oPos.cHinweis = position.Hinweis;
                oPos.kKonfigitem = position.Konfigitem;
                oPos.nLagerbestand = GetLagerbestand(oPos.tArtikel_kArtikel);
            }
            catch (Exception exc)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(exc, null, null);
            }
            return oPos;
        }

        /// <summary>
        /// Runs on the Shown event, so the subtitle uses the parent name that LoadData set and the
        /// list is built only after loading.
        /// </summary>
        private void Init(object sender, EventArgs e)
        {
            DialogHeader.Description = string.Format(KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_Dialog_Header_Subtitle, oMasterPos.cString);
            ReloadList();
        }

        /// <summary>
        /// Reads the current stock from the article record; a key of 0 or less gives 0 without a
        /// database read.
        /// </summary>
        private double GetLagerbestand(int kArtikel)
        {
            var lagerbestand = 0.0;
            if (kArtikel > 0)
            {
                var dboArtikel = new dbArtikel();
                dboArtikel.holeArtikel(kArtikel);
                lagerbestand = dboArtikel.getDouble("nLagerbestand");
            }

            return lagerbestand;
        }

        /// <summary>
        /// Finds the list group whose Name is the group key as text, or creates one; the loop does
        /// not stop early, so the last match wins.
        /// </summary>
        private ListViewGroup GetPositionsGroup(int kKonfiggruppe)
        {
            ListViewGroup group = null;
            foreach (ListViewGroup grp in lvPositions.Groups)
            {
                try
                {
                    if (grp.Name == kKonfiggruppe.ToString())
                    {
                        group = grp;
                    }
                }
                catch
                {
                    // do nothing. this try-catch is necessary to take care of groups without names
                }
            }

            if (group == null)
            {
                group = new ListViewGroup();
                group.Name = kKonfiggruppe.ToString();
                // The header comes from the dboKonfiggruppe field, so the caller must load the
                // matching group into it first; a group named A with comment B gets the header "A
                // (B)".
                if (dboKonfiggruppe.get("cKommentar") is string cKommentar && cKommentar.Length > 0)
                {
                    group.Header = dboKonfiggruppe.Name + " (" + cKommentar + ")";
                }
                else
                {
                    group.Header = dboKonfiggruppe.Name;
                }
                lvPositions.Groups.Add(group);
            }
            return group;
        }

        /// <summary>
        /// Adds one row whose sub-items follow the column order; the pink cells (quantity, VK
        /// gross, VK net) are exactly the ones lvPositions_SubItemClicked opens for editing, and
        /// the blue cells are computed.
        /// </summary>
        private void AddPosition(BestellPos oPos, int kKonfiggruppe)
        {
            // Key 0 marks the parent position, which is shown only through the total label.
            if (oPos.kKonfigitem == 0)
            {
                return;
            }

            var rosaRGB = Color.FromArgb(255, 222, 222);
            var blauRGB = Color.FromArgb(224, 224, 255);

            var item = lvPositions.Items.Add(oPos.cString);
            item.UseItemStyleForSubItems = false;

            var steuerermittlung = _steuerermittlungService.Value.CreateSteuerermittlungForCurrentUser();
            var steuerklasse = steuerermittlung.GetSteuerklasseForNewArtikel((decimal)oPos.fMwSt);
            decimal steuersatz = steuerermittlung.GetSteuersatzOnly(steuerklasse) ?? 0;

            // Line totals are unit price times quantity; for example a net price of 5 with
            // quantity 3 gives a net total of 15.
            var brutto = oPos.fVKNetto.ToBrutto(steuersatz);
            var bruttoSum = (brutto * oPos.fAnzahl);
            var nettoSum = oPos.fVKNetto * oPos.fAnzahl;
            item.SubItems.Add(oPos.nLagerbestand.ToString());
            item.SubItems.Add(oPos.fAnzahl.ToString()).BackColor = rosaRGB;
            item.SubItems.Add(GetAktBrutto(oPos).ToString("0.0000")).BackColor = blauRGB;
            item.SubItems.Add(brutto.ToString("0.0000")).BackColor = rosaRGB;
            item.SubItems.Add(oPos.fVKNetto.ToString("0.0000")).BackColor = rosaRGB;
            item.SubItems.Add(bruttoSum.ToString("0.0000")).BackColor = blauRGB;
            item.SubItems.Add(nettoSum.ToString("0.0000")).BackColor = blauRGB;
            item.Checked = oPos.bChecked;
            item.Tag = oPos;
            // The item is placed in its group last, after the tag holds the position that later
            // edits and the transfer read.
            item.Group = GetPositionsGroup(kKonfiggruppe);
        }

        /// <summary>
        /// Raises the position's discount to the largest of its own value, the article's category
        /// discount for the customer group and shop, and the customer's best discount; for example
        /// 5, 3 and 8 give 8, and an existing discount is never lowered.
        /// </summary>
        private void SetzeRabatt(BestellPos oPos)
        {
            if (oPos is null)
            {
                return;
            }

            var rabatt = 0.0;
            var kArtikel = oPos.tArtikel_kArtikel;
            if (kArtikel > 0)
            {
                var dboArtikel = new dbArtikel();
                dboArtikel.holeArtikel(kArtikel);
                rabatt = dboArtikel.gibKategorieRabatt(_konfiguration.Kundengruppe.kKundenGruppe, _konfiguration.Shop);
            }

            if (_konfiguration.Kunde?.kKunde > 0)
            {
                rabatt = Math.Max(rabatt, ErmittleMaxRabattKunde());
            }

            oPos.fRabatt = Math.Max(oPos.fRabatt, rabatt);
        }

        /// <summary>
        /// Takes the larger of the customer's own discount and the customer group's discount;
        /// callers check first that a customer key is set.
        /// </summary>
        private double ErmittleMaxRabattKunde()
        {
            var customer = new cylatroKunde(_konfiguration.Kunde.kKunde);
            return Math.Max(customer.fRabatt, customer.Kundengruppe.fRabatt);
        }

        /// <summary>
        /// Computes the current gross unit price after the same discount lookup as SetzeRabatt, but
        /// without storing the discount on the position; null gives 0.
        /// </summary>
        private double GetAktBrutto(BestellPos oPos)
        {
            if (oPos == null)
            {
                return 0;
            }

            var steuerermittlung = _steuerermittlungService.Value.CreateSteuerermittlungForCurrentUser();
            var steuerklasse = steuerermittlung.GetSteuerklasseForNewArtikel((decimal)oPos.fMwSt);
            decimal steuersatz = steuerermittlung.GetSteuersatzOnly(steuerklasse) ?? 0;

            var rabatt = 0.0;
            var preis = oPos.fVKNetto.ToBrutto(steuersatz);
            var kArtikel = oPos.tArtikel_kArtikel;
            if (kArtikel > 0)
            {
                var dboArtikel = new dbArtikel();
                dboArtikel.holeArtikel(kArtikel);
                rabatt = dboArtikel.gibKategorieRabatt(_konfiguration.Kundengruppe.kKundenGruppe, _konfiguration.Shop);
            }

            if (_konfiguration.Kunde?.kKunde > 0)
            {
                rabatt = Math.Max(rabatt, ErmittleMaxRabattKunde());
            }

            if (rabatt > 0)
            {
                // The percentage is applied to the gross price: if ToBrutto gives 11.90 and the
                // discount is 10, the result is 11.90 * 90 / 100 = 10.71.
                preis *= (100 - rabatt) / 100;
            }

            return preis;
        }

        #endregion Hilfsmethoden

        /// <summary>
        /// Builds a new, unchecked-by-default position from a configuration item record; bChecked
        /// keeps the default of BestellPos, so AddPosition shows it with that state.
        /// </summary>
        private BestellPos ConvertDBObject(dbKonfigitem dboKonfigitem)
        {
            var konfigitem = new BestellPos();
            konfigitem.kBestellPos = 0;
            konfigitem.fRabatt = 0;
            konfigitem.nType = 0;
            konfigitem.cArtNr = string.Empty;
            konfigitem.cHinweis = string.Empty;
            konfigitem.tArtikel_kArtikel = dboKonfigitem.getInt("kArtikel");
            konfigitem.cString = dboKonfigitem.getName();

            // The item price is asked for as discountable unless the parent has a tax rate of 0.
            var bRabattierbar = oMasterPos == null || oMasterPos.fMwSt != 0;
            decimal steuersatz = _steuerermittlungService.Value.CreateSteuerermittlungForCurrentUser().GetSteuersatzOnly(new SteuerklasseKey(dboKonfigitem.getSteuerklasse())) ?? 0;

            konfigitem.fVKNetto = dboKonfigitem.getPreis(_konfiguration.Kundengruppe.kKundenGruppe, _konfiguration.Shop, bRabattierbar);
            konfigitem.fMwSt = (double)steuersatz;
            konfigitem.fVKPreis = konfigitem.fVKNetto.ToBrutto(steuersatz);
            konfigitem.kKonfigitem = dboKonfigitem.getInt("kKonfigitem");
            // The initial quantity is read as an integer value from the item record.
            konfigitem.fAnzahl = dboKonfigitem.getInt("fInitial");
            int kArtikel = dboKonfigitem.getInt("kArtikel");
            if (kArtikel > 0)
            {
                var artikel = new jallaZa();
                artikel.fillFromDB(kArtikel);
                konfigitem.cArtNr = artikel.cArtNr;
            }
            return konfigitem;
        }

        #endregion Innere Methoden

        #region Listview Bearbeitung

        /// <summary>
        /// Clears and rebuilds all rows; for each position the item and its group are loaded into
        /// the shared db fields before AddPosition, because GetPositionsGroup reads the group name
        /// from dboKonfiggruppe.
        /// </summary>
        private void ReloadList()
        {
            lvPositions.Items.Clear();
            lvPositions.Groups.Clear();
            var tmpInt = cylatroSpracheusedList.Standard.kSprache;
            var sprache = tmpInt;

            foreach (var oPos in oBestellPos_arr)
            {
                dboKonfigitem.getFromDB(oPos.kKonfigitem, sprache);
                var kKonfiggruppe = dboKonfigitem.getInt("kKonfiggruppe");
                dboKonfiggruppe.getFromDB(kKonfiggruppe);
                AddPosition(oPos, kKonfiggruppe);
            }

            // For an existing configuration, every group already shown is filled up with its items
            // that are not yet among the positions; these groups already exist, so AddPosition
            // adds no new group while the collection is being enumerated.
            if (bNew is false)
            {
                foreach (ListViewGroup group in lvPositions.Groups)
                {
                    var kKonfiggruppe = Convert.ToInt32(group.Name);
                    foreach (var konfigitem in dboKonfigitem.fetchAll(kKonfiggruppe, sprache))
                    {
                        var oPos = ConvertDBObject(konfigitem);
                        var istHinzugefuegt = false;
                        foreach (var oBestellPos in oBestellPos_arr)
                        {
                            if (oBestellPos.kKonfigitem == oPos.kKonfigitem)
                            {
                                istHinzugefuegt = true;
                            }
                        }
                        if (istHinzugefuegt == false)
                        {
                            AddPosition(oPos, kKonfiggruppe);
                        }
                    }
                }
            }
        }

        #endregion Listview Bearbeitung

        #region Formularbuttons

        /// <summary>
        /// Builds the transfer positions before closing, so the caller sees the new list together
        /// with IstNeu set to true.
        /// </summary>
        private void HandleFooterClickedOk(object sender, EventArgs e)
        {
            ErstelleTransferdaten();
            _konfiguration.IstNeu = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Leaves the configurator positions as they were; only IstNeu is set to false.
        /// </summary>
        private void HandleFooterClickedCancel(object sender, EventArgs e)
        {
            _konfiguration.IstNeu = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Clears the configurator's positions and rebuilds them from checked rows only; rows of
        /// the parent key 0 are skipped, and SetzeRabatt runs first so the stored discount is the
        /// largest one found.
        /// </summary>
        private void ErstelleTransferdaten()
        {
            _konfiguration.Positionen.Clear();
            foreach (ListViewItem item in lvPositions.Items)
            {
                if (item.Checked)
                {
                    var pos = (BestellPos)item.Tag;
                    if (pos.kKonfigitem != 0)
                    {
                        SetzeRabatt(pos);

                        var posTransfer = new VerkaufArtikelkonfiguratorPosition
                        {
                            Artikel = new ArtikelKey(pos.tArtikel_kArtikel),
                            VkPreis = Convert.ToDecimal(pos.fVKPreis),
                            MwSt = Convert.ToDecimal(pos.fMwSt),
                            Anzahl = Convert.ToDecimal(pos.fAnzahl),
                            Rabatt = Convert.ToDecimal(pos.fRabatt),
                            Artikelname = pos.cString,
                            VkNetto = Convert.ToDecimal(pos.fVKNetto),
                            Artikelnummer = pos.cArtNr,
                            Positionstyp = (Positionstyp)pos.nType,
                            Hinweis = pos.cHinweis,
                            Konfigitem = pos.kKonfigitem
                        };
                        _konfiguration.Positionen.Add(posTransfer);
                    }
                }
            }
        }

        #endregion Formularbuttons

        #region Eventhandler fürs Editieren

        /// <summary>
        /// Only quantity, VK gross and VK net (sub-items 2, 4 and 5) are editable; other cells do
        /// nothing on click.
        /// </summary>
        private void lvPositions_SubItemClicked(object sender, SubItemEventArgs e)
        {
            if (e.SubItem == 2 || e.SubItem == 4 || e.SubItem == 5)
            {
                var editingControl = new talteNor.MultilineTextBox();
                editingControl.Parent = this;
                lvPositions.StartEditing(editingControl, e.Item, e.SubItem, true);
                // Inverts the row's check state, which raises ItemChecked and so recalculates the
                // total.
                e.Item.Checked = !e.Item.Checked;
            }
        }

        private void lvPositions_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            double valDouble = 0;
            var oPos = (BestellPos)e.Item.Tag;
            // The tax rate for edits is found through the company of the order that the position's
            // key points to.
            var kFirma = new cylatroAuftragposition(oPos.kBestellPos).Auftrag.kFirma;
            var steuerermittlung = _steuerermittlungService.Value.CreateSteuerermittlungForCompany(new FirmaKey(kFirma));
            var steuerklasse = steuerermittlung.GetSteuerklasseForNewArtikel((decimal)oPos.fMwSt);
            decimal steuersatz = steuerermittlung.GetSteuersatzOnly(steuerklasse) ?? 0;

            // Input is trimmed and dots become commas before parsing, so "12.5" is read as "12,5";
            // text that cannot be parsed counts as 0.
            e.DisplayText = e.DisplayText.Trim();
            e.DisplayText = e.DisplayText.Replace(".", ",");
            if (prireTec.cylatroLocalizer.TryParseDouble(e.DisplayText, out valDouble) == false)
            {
                valDouble = 0;
            }

            if (e.SubItem == 2)
            {
                oPos.fAnzahl = Convert.ToDouble(valDouble);
                e.DisplayText = oPos.fAnzahl.ToString();
            }
            else if (e.SubItem == 4)
            {
                // A gross entry is turned into net, and the stored gross is rebuilt from that net
                // so both prices stay consistent with the same rate.
                oPos.fVKNetto = valDouble.ToNetto(steuersatz);
                oPos.fVKPreis = oPos.fVKNetto.ToBrutto(steuersatz);
                e.Item.SubItems[5].Text =  (oPos.fVKNetto).ToString("0.0000");
                e.Item.SubItems[3].Text = GetAktBrutto(oPos).ToString("0.0000");
                e.DisplayText = valDouble.ToString("0.0000");
            }
            else if (e.SubItem == 5)
            {
                var tmpBrutto = oPos.fVKNetto.ToBrutto(steuersatz);
                oPos.fVKNetto = valDouble;
                oPos.fVKPreis = tmpBrutto;
                e.Item.SubItems[4].Text = (tmpBrutto).ToString("0.0000");
                e.Item.SubItems[3].Text = GetAktBrutto(oPos).ToString("0.0000");
                e.DisplayText = oPos.fVKNetto.ToString("0.0000");
            }
            // Whatever cell was edited, both line totals are recomputed from net price and
            // quantity before the grand total is updated.
            var brutto = oPos.fVKNetto.ToBrutto(steuersatz) * oPos.fAnzahl;
            var netto = oPos.fVKNetto * oPos.fAnzahl;
            e.Item.SubItems[6].Text = (brutto).ToString("0.0000");
            e.Item.SubItems[7].Text = netto.ToString("0.0000");
            CalculateTotal();
        }

        private void lvPositions_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            CalculateTotal();
        }

        /// <summary>
        /// Adds current gross times quantity for every checked row, then the parent's amount
        /// whether or not anything is checked; both values are rounded to two places with midpoints
        /// away from zero, so 0.125 shows as 0.13.
        /// </summary>
        private void CalculateTotal()
        {
            var sum = 0.0;
            foreach (ListViewItem item in lvPositions.Items)
            {
                if (item.Checked)
                {
                    var oPos = (BestellPos)item.Tag;
                    if (oPos != null)
                    {
                        sum += GetAktBrutto(oPos) * oPos.fAnzahl;
                    }
                }
            }
            var bruttoMaster = GetAktBrutto(oMasterPos) * oMasterPos.fAnzahl;
            sum += bruttoMaster;

            lblSum.Text = string.Format(KonfigurationsGruppenVerwaltungResources.ArtikelKonfigurierenView_Label_SummenOben, Math.Round(bruttoMaster, 2, MidpointRounding.AwayFromZero), Math.Round(sum, 2, MidpointRounding.AwayFromZero), _waehrung?.cEAMapping);
        }

        #endregion Eventhandler fürs Editieren
    }
}

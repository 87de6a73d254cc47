using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Classes.Serialization.Settings;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.BusinessLayer;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models;
using prireTec.DbaLayer.Einkaufsverwaltung.Entity;
using mellaRel.Statics;
using mellaRel.StructsAndEnums;
using lanvaFen;
using lanvaFen.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.UserManagement.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using EinkaufResources = melveFen.Forms.Beschaffungsverwaltung.Resources.EinkaufResources;

namespace melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Forms
{
    /// <summary>
    /// Dialog form whose constructor decides which set of fields and handlers is in use:
    /// _lieferantenArtikel with the combo box warehouse, or _dArtikel with each row's own
    /// warehouse. The fields belonging to the other mode are never assigned and stay null.
    /// </summary>
    public class ArtikelEinkaufslisteBestellen : cylatroForm
    {
        /// <summary>
        /// Purchase list rows per supplier ID, held as the caller's dictionary itself. The
        /// constructor removes keys -1 and 0 from it and appends freight lines to its lists, and
        /// later the order code and the positions view read the lists by the supplier ID stored in
        /// each row.
        /// </summary>
        private readonly Dictionary<int, List<Models.LieferArtikelEinkausliste>> _lieferantenArtikel;
        /// <summary>
        /// Holds the last warehouse used for orders; SetLastWarenlager reads it to preselect the
        /// combo box, and it is written back only after orders were created successfully.
        /// </summary>
        private readonly EinkaufWarenlagerauswahlUserSettings _einkaufWarenlagerauswahlUserSettings;
        /// <summary>
        /// Suppliers loaded from the database for the dictionary's positive keys; the first
        /// constructor takes each row's company, minimum order value, free-shipping limit and
        /// freight cost from here.
        /// </summary>
        private readonly cylatroLieferantList _lieferantList;

        /// <summary>
        /// Keyed by supplier and warehouse (the rows' own warehouse, as <see cref="EinkaufslisteController.BestellungZuWarenlager"/>
        /// holds it), when the purchase list orders by each row's warehouse; null in the form keyed by supplier alone.
        /// </summary>
        private readonly Dictionary<EinkaufslisteController.BestellungZuWarenlager, List<Models.LieferArtikelEinkausliste>>
            _dArtikel;

        /// <summary>
        /// Container for components added in InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private cylatroDialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.Button cylatroCancelButton1;
        private System.Windows.Forms.Button cylatroOkButton1;
        /// <summary>
        /// Warehouse choice for the supplier-keyed mode; each item's Value holds the warehouse ID
        /// as text, parsed with Int32.TryParse when ordering and when saving the choice.
        /// </summary>
        private cylatroComboBoxAmazon jtlcbWarenlager;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// When checked, orders are created as price inquiries: they get a price-inquiry number and
        /// status, are not dispatched, and no purchase list or article data is changed afterwards.
        /// </summary>
        private System.Windows.Forms.CheckBox jPreisanfrage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Upper list with one checkable row per supplier (or per supplier and warehouse). Each row
        /// carries hidden members, kLieferant and, in the warehouse mode, kWarenlager, which the
        /// order code reads back.
        /// </summary>
        private cylatroListViewEx cylatroListView4;
        /// <summary>
        /// Lower list showing the positions of the supplier row selected above, refilled on every
        /// selection change.
        /// </summary>
        private cylatroListViewEx cylatroListView3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Checked by default. In the supplier-keyed mode it sends each order to the supplier's
        /// standard warehouse where one is set (nStandardLager &gt; 0) instead of to the combo box
        /// warehouse.
        /// </summary>
        private System.Windows.Forms.CheckBox lagerMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// Holds the warehouse label, the combo box and lagerMode; hidden in the warehouse-keyed
        /// mode, where the warehouse comes from each row.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Builds the supplier-keyed form: restores the last warehouse, loads the suppliers named
        /// by the dictionary's keys, adds one summary row per found supplier, appends freight lines
        /// and prepares the position columns. The dictionary must not be null and is changed in
        /// place.
        /// </summary>
        public ArtikelEinkaufslisteBestellen(Dictionary<int, List<Models.LieferArtikelEinkausliste>> dArtikel)
        {
            _einkaufWarenlagerauswahlUserSettings = new EinkaufWarenlagerauswahlUserSettings();
            _lieferantList    = new cylatroLieferantList();

            this.InitializeComponent();

            // The reference is stored, not copied, so the removals and the freight lines added
            // below are also seen later through _lieferantenArtikel.
            this._lieferantenArtikel = dArtikel;

            // The combo box has to be filled before SetLastWarenlager runs, because that method
            // searches its items for the saved warehouse.
            jtlcbWarenlager.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.RefreshOnly);

            SetLastWarenlager();
                     
            this.cylatroDialogHeader1.HelpUrl = cylatroPhrasesHelper.GetPhrase(1940116);

            // Only IDs above 0 are loaded as suppliers, so entries under keys -1 and 0 could never
            // match one; they are dropped from the shared dictionary before anything else uses it.
            if (dArtikel.ContainsKey( -1))
            {
                dArtikel.Remove( -1);
            }
            if (dArtikel.ContainsKey(0))
            {
                dArtikel.Remove(0);
            }

            // Supplier rows get checkboxes, and CheckedCYLATROObjects is what the OK handler
            // orders from; users cannot choose columns here (SettingsColumn.forbidden).
            this.cylatroListView4.ListViewID              = 0;
            this.cylatroListView4.SettingsColumnAvailable = SettingsColumn.forbidden;
            this.cylatroListView4.CYLATROCheckBoxes           = true;
            List<cylatroListViewExHeader> header          = new List<cylatroListViewExHeader>();
            // Each header's Member names the row-object member it displays; the rows built below
            // set these same names, plus kLieferant, which has no column.
            cylatroListViewExHeader       headerrow       = new cylatroListViewExHeader(1, 0, cylatroPhrasesHelper.GetPhrase(482560))
            {
                Member = "cFirma"
            };

            header.Add(headerrow);
            headerrow = new cylatroListViewExHeader(2,                     0, cylatroPhrasesHelper.GetPhrase(1950596))
            {
                Member       = "fBestellmenge",
                RoundHeader  = true,
                RoundAnzahlStellen = 2
            };

            header.Add(headerrow);
            headerrow = new cylatroListViewExHeader(3,                             0, cylatroPhrasesHelper.GetPhrase(1950636))
            {
                Member       = "fGesamtbetrag",
                RoundHeader  = true,
                RoundAnzahlStellen = 2
            };

            header.Add(headerrow);
            headerrow = new cylatroListViewExHeader(4,                                     0, cylatroPhrasesHelper.GetPhrase(1950680))
            {
                Member       = "fMindestbestellwert",
                RoundHeader  = true,
                RoundAnzahlStellen = 2
            };

            header.Add(headerrow);
            headerrow = new cylatroListViewExHeader(5,                           0, cylatroPhrasesHelper.GetPhrase(1950762))
            {
                Member       = "fVersandfreiAb",
                RoundHeader  = true,
                RoundAnzahlStellen = 2
            };

            header.Add(headerrow);
            headerrow = new cylatroListViewExHeader(6, 0, cylatroPhrasesHelper.GetPhrase(602756))
            {
                Member = "cName"
            };

            header.Add(headerrow);

            this.cylatroListView4.setListViewHeader(header);
            // Supplier IDs to load from the database; when there is none, the query is skipped and
            // _lieferantList stays empty.
            var liefList = dArtikel.Where(art => art.Key > 0).Select(art => art.Key)
                .Distinct().ToList();

            if (liefList.Any())
            {
                // One parameter is created per supplier ID and their names are joined into the IN
                // list, so the IDs reach the query as parameters rather than as text.
                pelriTix[] paraitems = DB
                    .CreateAnonymousParameters(@" and `kLieferant` IN (@param)", liefList)
                    .ToArray();

                string strsql = string.Format(@" and `kLieferant` IN ({0})",
                    string.Join<string>(",", paraitems.Select(dbparam => dbparam.oParameter.ParameterName)));

                this._lieferantList.fillListFromDB(strsql, true, paraitems);
            }

            //einkaufspreise je lieferanten kalk. und deren lieferant an die listview schicken
            foreach (var lieferantenartikel in dArtikel)
            {
                // Placeholder used when no loaded supplier has this key; the kLieferant check
                // below then decides whether the entry is skipped.
                var jlieferant = new prireTec.classes.solsaTec.cylatroLieferant();

                foreach (cylatroLieferant jLief in this._lieferantList)
                {
                    if (jLief.kLieferant == lieferantenartikel.Key)
                    {
                        jlieferant = jLief;
                        break;
                    }
                }

                // An entry whose supplier was not found, or has no positive ID, gets no row and no
                // freight line but stays in the dictionary.
                if (jlieferant.kLieferant <= 0)
                    continue;

                // Quantity and net value summed over the entry's rows. For example, rows 2 × 10.00
                // and 3 × 4.50 give quantity 5 and value 33.50. The freight line is appended only
                // afterwards, so it is not part of these totals.
                double dAnzahl = 0;
                double dGesamt = 0;

                foreach (Models.LieferArtikelEinkausliste liefart in lieferantenartikel.Value)
                {
                    dAnzahl += (double) liefart.Anzahl;
                    dGesamt += (double) (liefart.Anzahl * liefart.EKNettoAktuell);
                }

                // The row object carries kLieferant without a column; the OK handler and the
                // selection handler read it back to find the supplier.
                var jerglobject = new prireTec.cylatroObject();
                jerglobject.addOrSetMember("cFirma", jlieferant.cFirma);
                jerglobject.addOrSetMember("fBestellmenge", dAnzahl);
                jerglobject.addOrSetMember("fGesamtbetrag", dGesamt);
                jerglobject.addOrSetMember("fMindestbestellwert", jlieferant.fMindestbestellwert);
                jerglobject.addOrSetMember("fVersandfreiAb", jlieferant.fVersandfreiAb);
                jerglobject.addOrSetMember("kLieferant", lieferantenartikel.Key);
                jerglobject.addOrSetMember("cName", jlieferant.GetValueOrDefault("cName", null));
                cylatroListView4.setDataObject(jerglobject, cylatroListView4.Items.Count);

                // No freight line is added when the supplier has no positive freight cost.
                if (jlieferant.fFrachtkosten <= 0) continue;

                // A free-shipping limit of 0 means there is none, so freight is added at any
                // total. For example, with freight 5.90 and limit 100, a total of 80 adds a 5.90
                // line and a total of 120 adds none.
                if ((jlieferant.fVersandfreiAb != 0) && (dGesamt >= jlieferant.fVersandfreiAb))
                    continue;

                // Freight line with quantity 1 at the supplier's freight cost. Its name Fracht is
                // what onCallCylatroLieferantBestellungInsert compares to give such a line the
                // highest VAT rate of the order.
                var ejpositem = new EinkaufslisteEntity()
                {
                    cName           = "Fracht",
                    fAnzahl         = 1,
                    fEKNettoAktuell = (decimal)jlieferant.fFrachtkosten
                };

                // Appended to this supplier's list, since jlieferant.kLieferant equals the entry's
                // key here, so it is ordered and shown with the supplier's articles. Changing a
                // list value does not change the dictionary being enumerated.
                dArtikel[jlieferant.kLieferant].Add(new Models.LieferArtikelEinkausliste(ejpositem)
                {
                    Positionstyp = cylatroLieferantenbestellungpos.Positionstypen.Sonderposition
                });
            }

            // Lower list setup with a fixed set of position columns;
            // cylatroListView4_SelectedIndexChanged fills the kSteuerklasse and fRabatt columns
            // with null.
            this.cylatroListView3.ListViewID              = 0;
            this.cylatroListView3.SettingsColumnAvailable = SettingsColumn.forbidden;

            cylatroListViewExHeader header3 = new cylatroListViewExHeader(1, 0, cylatroPhrasesHelper.GetPhrase(601316))
            {
                Member = "cArtNr"
            };
            var header2 = new cylatroListViewExHeader(2, 0, cylatroPhrasesHelper.GetPhrase(87962), "cName")
            {
                Member = "cName"
            };

            var header4 = new cylatroListViewExHeader(3, 0, cylatroPhrasesHelper.GetPhrase(1951236))
            {
                Member       = "cLiefArtNr"
            };

            cylatroListViewExHeader header5 = new cylatroListViewExHeader(4, 0, cylatroPhrasesHelper.GetPhrase(613032))
            {
                Member       = "fEKNetto",
                RoundHeader  = true,
                RoundAnzahlStellen = 2,
                PropertyType = typeof (double)
            };

            cylatroListViewExHeader header7 = new cylatroListViewExHeader(5, 0, cylatroPhrasesHelper.GetPhrase(553068))
            {
                Member       = "fAnzahl",
                PropertyType = typeof (double),
                RoundHeader  = true,
                RoundAnzahlStellen = 4
            };

            var header8 = new cylatroListViewExHeader(6, 0, cylatroPhrasesHelper.GetPhrase(1951272))
            {
                Member = "kSteuerklasse"
            };

            var header9 = new cylatroListViewExHeader(7, 0, cylatroPhrasesHelper.GetPhrase(1951342))
            {
                Member = "fRabatt"
            };

            List<cylatroListViewExHeader> header10 = new List<cylatroListViewExHeader>();
            header10.Add(header3);
            header10.Add(header2);
            header10.Add(header4);
            header10.Add(header5);
            header10.Add(header7);
            header10.Add(header8);
            header10.Add(header9);

            // Set headers to listview
            this.cylatroListView3.setListViewHeader(header10);
        }


        /// <summary>
        /// The purchase list's rows grouped by supplier and warehouse: one order for each checked row (a supplier and a warehouse),
        /// delivered to that warehouse, which the row's column Ziellager shows. The designer joins the buttons and the supplier list
        /// to the form keyed by supplier alone; here the order button and the supplier list's selection are those of the grouping by
        /// warehouse, and the one warehouse for all orders (or each supplier's standard one) is not chosen here.
        /// </summary>
        public ArtikelEinkaufslisteBestellen(Dictionary<EinkaufslisteController.BestellungZuWarenlager, List<Models.LieferArtikelEinkausliste>> dArtikel)
        {
            // _dArtikel is also kept by reference; the freight lines added below go into its lists
            // and are read back when ordering.
            InitializeComponent();
            _dArtikel = dArtikel;

            // The warehouse choice and lagerMode do not apply here, because each row already names
            // its warehouse.
            flowLayoutPanel1.Visible = false;
            // InitializeComponent wires the OK button and the selection to the supplier-keyed
            // handlers, which use _lieferantenArtikel and the combo box. Here _lieferantenArtikel
            // stays null and the combo box is not filled, so both events are moved to the
            // warehouse-keyed handlers.
            cylatroOkButton1.Click -= cylatroOkButton1_Click;
            cylatroOkButton1.Click += btnOrder_Click;
            cylatroListView4.SelectedIndexChanged -= cylatroListView4_SelectedIndexChanged;
            cylatroListView4.SelectedIndexChanged += lvLieferanten_SelectedIndexChanged;

            cylatroDialogHeader1.HelpUrl =
                "http://guide.example/index.php?title=Kategorie:Wawi:Bestellverwaltung:Einleitung#Ordner:_Einkaufsliste";

            cylatroListView4.ListViewID = 0;
            // Unlike the supplier-keyed mode, users may choose which columns are shown.
            cylatroListView4.SettingsColumnAvailable = SettingsColumn.Select_Columns_Only;
            cylatroListView4.CYLATROCheckBoxes = true;
            var lvLieferantenHeader = new List<cylatroListViewExHeader>
            {
                new(1, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Lieferant,
                    string.Empty) { Member = "LieferantName" },
                new(2, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Gesamtbestellmenge,
                    string.Empty)
                    { Member = "nAnzahl", RoundHeader = true, RoundAnzahlStellen = 2 },
                new(3, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_EK_Gesamt,
                    string.Empty)
                    { Member = "fEKGesamt", RoundHeader = true, RoundAnzahlStellen = 2 },
                new(4, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Mindestbestellwert,
                    string.Empty)
                    { Member = "fMindestbestellwert", RoundHeader = true, RoundAnzahlStellen = 2 },
                new(5, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Versandfrei_ab,
                    string.Empty)
                    { Member = "fVersandfreiAb", RoundHeader = true, RoundAnzahlStellen = 2 }
            };
            // Ziellager column: value mappings display the row's kWarenlager as the warehouse
            // name, and an ID of 0 maps to an empty cell.
            var warenlagerHeader = new cylatroListViewExHeader(6, 0,
                EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Ziellager,
                string.Empty)
            {
                Member = "kWarenlager"
            };
            foreach (var w in cylatroWarenlagerList.FindAll())
                warenlagerHeader.ValueMappings.pushValue(w.kWarenLager, w.cName);
            warenlagerHeader.ValueMappings.pushValue(0, string.Empty);
            lvLieferantenHeader.Add(warenlagerHeader);

            cylatroListView4.setListViewHeader(lvLieferantenHeader);

            // Lieferanten und zugehörige Warenlager aus dArtikel füllen
            foreach (var kvp in dArtikel)
            {
                // Each supplier is loaded on its own by ID; if the loaded object's kLieferant is
                // not positive, the entry gets no row.
                var oAktuellerLieferant = new cylatroLieferant(kvp.Key.kLieferant);
                if (oAktuellerLieferant.kLieferant <= 0)
                    continue;

                // Totals are computed as in the first constructor, before any freight line; for
                // example, 4 × 12.50 gives quantity 4 and value 50.
                double gesamtbestellWert = 0.0;
                double gesamtbestellMenge = 0.0;
                foreach (var lieferArtikel in kvp.Value)
                {
                    gesamtbestellMenge += (double)lieferArtikel.Anzahl;
                    gesamtbestellWert += (double)(lieferArtikel.Anzahl * lieferArtikel.EKNettoAktuell);
                }

                var newLieferantenObj = new cylatroObject();
                newLieferantenObj.addOrSetMember("LieferantName", oAktuellerLieferant.cFirma);
                newLieferantenObj.addOrSetMember("nAnzahl", gesamtbestellMenge);
                newLieferantenObj.addOrSetMember("fEKGesamt", gesamtbestellWert);
                newLieferantenObj.addOrSetMember("fMindestbestellwert", oAktuellerLieferant.fMindestbestellwert);
                newLieferantenObj.addOrSetMember("fVersandfreiAb", oAktuellerLieferant.fVersandfreiAb);
                // kLieferant and kWarenlager are the group key that BestellungAbschicken reads
                // from each checked row.
                newLieferantenObj.addOrSetMember("kLieferant", kvp.Key.kLieferant);
                newLieferantenObj.addOrSetMember("cName", oAktuellerLieferant.GetValueOrDefault("cName", null));
                newLieferantenObj.addOrSetMember("kWarenlager", kvp.Key.kWarenlager);

                cylatroListView4.setDataObject(newLieferantenObj, cylatroListView4.Items.Count);

                // Add Frachtkosten list item to the supplier's articles if the order value is below fVersandfreiAb
                if (oAktuellerLieferant.fFrachtkosten > 0 && (oAktuellerLieferant.fVersandfreiAb == 0 ||
                                                              gesamtbestellWert < oAktuellerLieferant.fVersandfreiAb))
                {
                    // Added under the same rule as in the first constructor. For example, with
                    // limit 150, total 90 and freight 6, a 6.00 line is added, named Frachtkosten
                    // with type Versandkosten. CreateBestellPositionen matches that name to give
                    // the line the highest VAT rate of the order.
                    var frachtFee = new EinkaufslisteEntity()
                    {
                        cName = "Frachtkosten",
                        fAnzahl = 1,
                        fEKNettoAktuell = (decimal)oAktuellerLieferant.fFrachtkosten,
                    };
                    // Finds by supplier and warehouse the entry the freight line belongs to; First
                    // always finds a match, because kvp itself has these values.
                    dArtikel.Where(o => o.Key.kLieferant == oAktuellerLieferant.kLieferant &&
                                        o.Key.kWarenlager == kvp.Key.kWarenlager).First().Value.Add(
                            new Models.LieferArtikelEinkausliste(frachtFee)
                            {
                                Positionstyp = cylatroLieferantenbestellungpos.Positionstypen.Versandkosten
                            });
                }
            }

            // Lower list for this mode: positions merged per article, plus the current and next
            // price tier as text columns that lvLieferanten_SelectedIndexChanged fills.
            cylatroListView3.ListViewID = 0;
            cylatroListView3.SettingsColumnAvailable = SettingsColumn.Select_Columns_Only;

            var lvPositionenHeader = new List<cylatroListViewExHeader>
            {
                new(1, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_ArtNr_,
                    string.Empty)
                    { Member = "cArtNr" },
                new(2, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Name, "cName")
                    { Member = "cName" },
                new(3, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Lieferant_ArtNr_,
                    string.Empty)
                    { Member = "cLiefArtNr" },
                new(4, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_EK_Netto,
                    string.Empty)
                    { Member = "fEKNettoAktuell", RoundHeader = true, RoundAnzahlStellen = 2, PropertyType = typeof(double) },
                new(5, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Menge,
                    string.Empty)
                    { Member = "fAnzahl", PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 4 },
                new(6, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Aktuelle_Staffel,
                    string.Empty)
                    { Member = "cStaffelAktuell" },
                new(7, 0,
                    EinkaufResources.ArtikelEinkaufslisteBestellen_ArtikelEinkaufslisteBestellen_Nächste_Staffel,
                    string.Empty)
                    { Member = "cStaffelNaechste" }
            };
            cylatroListView3.setListViewHeader(lvPositionenHeader);
        }

        #region BTN EVENTS ########################################################################################

        /// <summary>
        /// Closes the dialog with DialogResult.Abort; nothing is written.
        /// </summary>
        private void cylatroCancelButton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// OK button for the supplier-keyed mode: it needs at least one checked supplier row. On
        /// success the warehouse choice is saved and the dialog closes with OK; on failure it stays
        /// open.
        /// </summary>
        private void cylatroOkButton1_Click(object sender, EventArgs e)
        {
            if (this.cylatroListView4.CheckedCYLATROObjects.Count > 0)
            {
                if (onCylatroOkButton1())
                {
                    SaveWarenlagerAuswahlToSettings();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                cylatroMessageBox.Show(cylatroPhrasesHelper.GetPhrase(1951412), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion ########################################################################################

        #region ACTIONS ########################################################################################

        /// <summary>
        /// Creates one order, or price inquiry, per distinct checked supplier. It returns false
        /// before writing anything when the warehouse cannot be parsed or a checked row has no
        /// valid supplier ID.
        /// </summary>
        private bool onCylatroOkButton1()
        {
            int kWarenlager;

            // The selected combo item's Value must parse as an integer warehouse ID.
            if (!Int32.TryParse(((talteNor.cylatroComboBoxItemAmazon)this.jtlcbWarenlager.SelectedItem).Value, out kWarenlager))
            {
                cylatroMessageBox.Show(cylatroPhrasesHelper.GetPhrase(1951588), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }

            // A row without kLieferant yields -1, which the check below catches.
            var kLieferantIds = this.cylatroListView4.CheckedCYLATROObjects.Select(lief => lief.GetInt32OrDefault("kLieferant",-1))
                .ToList();

            // Any checked row without a positive supplier ID aborts the whole run before any order
            // is written.
            if (kLieferantIds.Any(lieferantid => lieferantid <= 0))
            {
                cylatroMessageBox.Show(cylatroPhrasesHelper.GetPhrase(1951780), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }

            // Distinct makes two rows of the same supplier give one order. The suppliers are
            // loaded lazily, once each, as the loop enumerates them.
            var liefIds = kLieferantIds.Distinct().Select(liefId => new cylatroLieferant(liefId));

            // The combo box warehouse, loaded once and used for every supplier when lagerMode is
            // off or the supplier has no standard warehouse.
            cylatroWarenlager QWarenlager = new cylatroWarenlager(kWarenlager);
            List<int>     warenlagerid = new List<int>();

            //einkaufspreise berechnen und preisrabatte usw beachten!
            foreach (var jLief in liefIds)
            {
                // For example, with lagerMode on and a standard warehouse of 3, the order goes to
                // warehouse 3. With lagerMode on but nStandardLager 0, or with lagerMode off, it
                // goes to the combo box warehouse.
                var jwarenlager = this.lagerMode.Checked && jLief.nStandardLager > 0
                    ? new cylatroWarenlager(jLief.nStandardLager)
                    : QWarenlager;

                // The order header uses the supplier's standard firm, and the invoice address
                // below is built from that same firm.
                var jbestellung = this.onCreateNewCylatroLieferantenbestellung(jLief, jLief.nStandardFirma, jwarenlager.kWarenLager);
                var libestellung = this.onCreateNewCylatroLieferantenbestellungLieferant(jLief);
                var lalager = onCreateNewCylatroLieferantenbestellungLager(jwarenlager);
                var rabholung = onCreateNewCylatroLieferantenbestellungRechnungsadresse(new prireTec.classes.solsaTec.cylatroFirma(jLief.nStandardFirma));
                
                // The supplier, delivery and invoice address records are inserted first because
                // the order stores their IDs; SpLieferantenBestellungErstellen then writes the
                // order with those IDs.
                jbestellung.kLieferantenBestellungLieferant = (int)libestellung.insertInDB();
                
                jbestellung.kLieferantenBestellungLA = (int)lalager.insertInDB();
                                
                jbestellung.kLieferantenBestellungRA = (int)rabholung.insertInDB();


                StoredProcedures.SpLieferantenBestellungErstellen(jbestellung);

                // Positions reference jbestellung.kLieferantenBestellung, so they are written only
                // after the order itself. The returned article IDs are collected for the stamp
                // below.
                var additionalIds = this.onCallCylatroLieferantBestellungInsert(jLief, jbestellung);
                warenlagerid.AddRange(additionalIds);

                // Price inquiries are not dispatched; real orders get their created-status
                // dispatch once all their positions exist.
                if (!jPreisanfrage.Checked)
                {
                    jbestellung.DispatchStatusErstellt();
                }
            }
            
            // Runs only for real orders and only when IDs were collected, so the IN list is never
            // empty. The IDs are ints from the rows joined with commas, and only articles with
            // kStueckliste=0 are stamped.
            if (!this.jPreisanfrage.Checked 
                && warenlagerid.Any())
            {
                DB.executeCommandSQL(string.Format(@"UPDATE tArtikel SET dWarenlagerEingestellt=NOW() WHERE kStueckliste=0 AND kArtikel IN ({0})", 
                            string.Join<int>(",", warenlagerid.ToArray())));
            }
            return true;
        }


        /// <summary>
        /// Writes the positions of one order from the supplier's rows in _lieferantenArtikel,
        /// numbered from 1 in list order, then adds a discount tier line and a small-quantity
        /// surcharge line where they apply. It returns the distinct article IDs of those rows.
        /// </summary>
        private IEnumerable<int> onCallCylatroLieferantBestellungInsert(cylatroLieferant jLiferUse, cylatroLieferantenbestellung jBestelling)
        {
            //artikelliste des lieferanten holen
            var jlistArtikeloneBestellNummer = this._lieferantenArtikel[jLiferUse.kLieferant];
            // Tax rates are looked up for the supplier's country (cISO).
            var jsteuer = new prireTec.classes.Steuer(jLiferUse.cISO);
            // dGesamtbetrag sums price × quantity over every row, freight line included. dUST
            // keeps the highest VAT rate seen so far, which freight and surcharge lines receive.
            double dGesamtbetrag = 0;
            double dUST = 0;
            int   nSort    = 1;

            foreach (var lieferantenArtikel in jlistArtikeloneBestellNummer)
            {
                cylatroLieferantenbestellungpos jbpos = new cylatroLieferantenbestellungpos();
                jbpos.kLieferantenBestellung                   = jBestelling.kLieferantenBestellung;
                jbpos.kArtikel                                 = lieferantenArtikel.ArtikelId;
                jbpos.cArtNr                                   = lieferantenArtikel.ArtNr;
                jbpos.cLieferantenArtNr                        = lieferantenArtikel.EinkaufslisteEntity.cLiefArtNr;
                jbpos.cName                                    = lieferantenArtikel.Name;
                jbpos.nSort                                    = nSort++;


                // When the article has a name in the supplier's language, that name replaces the
                // purchase list name on the position.
                if (!string.IsNullOrEmpty(jbpos.Artikel_Alt.GetArtikelNameSprache(jLiferUse.kSprache, 1)))
                {
                    jbpos.cName = jbpos.Artikel_Alt.GetArtikelNameSprache(jLiferUse.kSprache, 1);
                }


                jbpos.cLieferantenBezeichnung     = lieferantenArtikel.EinkaufslisteEntity.cNameBeimLieferanten;
                jbpos.cNameLieferant              = jLiferUse.cFirma;


                // A supplier whose nVSTFrei is not 0 gets 0 VAT on every position; otherwise the
                // rate comes from the row's tax class.
                if (jLiferUse.nVSTFrei == 0)
                {
                    jbpos.fUST = jsteuer.GibSteuersatz(0, lieferantenArtikel.EinkaufslisteEntity.kSteuerklasse);
                    if (jbpos.fUST > dUST)
                        dUST = jbpos.fUST;
                }
                else
                {
                    jbpos.fUST = 0;
                }

                jbpos.fMenge = (double)lieferantenArtikel.Anzahl;
                jbpos.cHinweis = lieferantenArtikel.Hinweis;
                jbpos.fEKNetto                                 = (double)lieferantenArtikel.EKNettoAktuell;


                // Delivery days fall back from the row's lead time to the supplier's, then to 0;
                // for example, a row with 0 and a supplier with 5 gives 5 days.
                if (lieferantenArtikel.Lieferzeit > 0)
                {
                    jbpos.nLiefertage = lieferantenArtikel.Lieferzeit;
                }
                else if (jLiferUse.nLieferzeit > 0)
                {
                    jbpos.nLiefertage = jLiferUse.nLieferzeit;
                }
                else
                {
                    jbpos.nLiefertage = 0;
                }

                jbpos.nPosTyp = lieferantenArtikel.Positionstyp;

                // Freight lines take the highest rate among the rows before them. The constructor
                // appends freight at the end of each list, so this maximum covers all articles of
                // the order.
                if (jbpos.cName == "Fracht" || jbpos.cName == "Versandkostenpauschale")
                {
                    jbpos.fUST = dUST;
                }

                // Packaging unit and amount are copied from the supplier article only when a unit
                // is set; the ordered quantity stays as it is.
                if (!string.IsNullOrWhiteSpace(jbpos.Lieferantenartikel.cVPEEinheit))
                {
                    jbpos.cVPEEinheit = jbpos.Lieferantenartikel.cVPEEinheit;
                    jbpos.nVPEMenge = jbpos.Lieferantenartikel.nVPEMenge;
                    jbpos.fMenge = jbpos.fMenge;
                }

                jbpos.setLieferdatum();
                StoredProcedures.SpLieferantenBestellungPosErstellen(jBestelling, jbpos);

                // For example, 3 × 12.00 plus a freight line of 1 × 5.90 gives a total of 41.90.
                dGesamtbetrag += jbpos.fEKNetto * jbpos.fMenge;
            }

            // The chosen tier is the last one in list order whose threshold fAb is strictly below
            // the total, so a total exactly equal to fAb does not qualify for that tier.
            if (jLiferUse.RabattStaffelExists)
            {
                var jrabattstaffel = null as cylatroLieferantrabattstaffel;

                foreach (cylatroLieferantrabattstaffel jrabatt in (List<cylatroLieferantrabattstaffel>)jLiferUse.RabattStaffel)
                {
                    if (jrabatt.fAb < dGesamtbetrag)
                    {
                        jrabattstaffel = jrabatt;
                    }
                }

                if (jrabattstaffel != null)
                {
                    cylatroLieferantenbestellungpos jbpos = new cylatroLieferantenbestellungpos();
                    jbpos.kLieferantenBestellung                   = jBestelling.kLieferantenBestellung;
                    jbpos.cName                                    = "Rabatt";
                    jbpos.kArtikel                                 = 0;
                    jbpos.fMenge                                   = 1;
                    // Negative line worth fRabatt percent of the total at quantity 1; for example,
                    // a total of 500 at fRabatt 3 gives 500 / 100 × -3 = -15.00.
                    jbpos.fEKNetto                                 = (dGesamtbetrag / 100) * -jrabattstaffel.fRabatt;
                    // The note joins rate, total and currency by string concatenation, so the
                    // numbers use the current culture's default format.
                    jbpos.cHinweis                                 = "Mehr als " + jrabattstaffel.fRabatt + "% Rabatt bei einer Bestellung über " + dGesamtbetrag + " " + jLiferUse.cWaehrungISO;
                    jbpos.nPosTyp                                  = cylatroLieferantenbestellungpos.Positionstypen.Rabatt;

                    StoredProcedures.SpLieferantenBestellungPosErstellen(jBestelling, jbpos);
                }
            }

            // A surcharge line is added only when the total, freight included, is below the
            // minimum order value and a positive surcharge is set. For example, minimum 100, total
            // 80 and surcharge 7.50 give one 7.50 line with the highest VAT rate, numbered after
            // the articles.
            if ((dGesamtbetrag < jLiferUse.fMindestbestellwert) && (jLiferUse.fMindermengenzuschlag > 0))
            {
                cylatroLieferantenbestellungpos jbpos = new cylatroLieferantenbestellungpos();
                jbpos.cName                                    = "Mindermengenzuschlag";
                jbpos.kArtikel                                 = 0;
                jbpos.fMenge                                   = 1;
                jbpos.fUST                                     = dUST;
                jbpos.fEKNetto                                 = jLiferUse.fMindermengenzuschlag;
                jbpos.nPosTyp                                  = cylatroLieferantenbestellungpos.Positionstypen.Mindermengenzuschlag;
                jbpos.nSort                                    = nSort++;
                StoredProcedures.SpLieferantenBestellungPosErstellen(jBestelling, jbpos);
            }
            
            // Distinct article IDs of all the supplier's rows, used for the stamp in
            // onCylatroOkButton1.
            return jlistArtikeloneBestellNummer.Select(lieferant => lieferant.ArtikelId).Distinct().ToList();
        }


        /// <summary>
        /// Copies the supplier's master address into a per-order supplier record, using the central
        /// phone number as the phone.
        /// </summary>
        private cylatroLieferantenbestellunglieferant onCreateNewCylatroLieferantenbestellungLieferant(cylatroLieferant Lieferant)
        {
            cylatroLieferantenbestellunglieferant jBestellungLieferant = new cylatroLieferantenbestellunglieferant();
            jBestellungLieferant.kLieferant                = Lieferant.kLieferant;
            jBestellungLieferant.cFirma                    = Lieferant.cFirma;
            jBestellungLieferant.cFirmenZusatz             = Lieferant.cFirmenZusatz;
            jBestellungLieferant.cStrasse                  = Lieferant.cStrasse;
            jBestellungLieferant.cAdresszusatz             = Lieferant.cAdresszusatz;
            jBestellungLieferant.cPLZ                      = Lieferant.cPLZ;
            jBestellungLieferant.cOrt                      = Lieferant.cOrt;
            jBestellungLieferant.cBundesland               = Lieferant.cBundesland;
            jBestellungLieferant.cLandISO                  = Lieferant.cISO;
            jBestellungLieferant.cTel                      = Lieferant.cTelZentralle;
            jBestellungLieferant.cFax                      = Lieferant.cFax;
            jBestellungLieferant.cMail                     = Lieferant.cEMail;
            
            return jBestellungLieferant;
        }

        /// <summary>
        /// Builds the delivery address from the warehouse's recipient company and contact person
        /// data.
        /// </summary>
        private cylatroLieferantenbestellungla onCreateNewCylatroLieferantenbestellungLager(cylatroWarenlager warenlager)
        {
            cylatroLieferantenbestellungla jBestellungLager = new cylatroLieferantenbestellungla();
            jBestellungLager.cKundennummer                 = "";
            jBestellungLager.cFirma                        = warenlager.cEmpfaengerFirma;
            jBestellungLager.cAnrede                       = warenlager.cAnsprechpartnerAnrede;
            jBestellungLager.cVorname                      = warenlager.cAnsprechpartnerVorname;
            jBestellungLager.cNachname                     = warenlager.cAnsprechpartnerName;
            jBestellungLager.cStrasse                      = warenlager.cStrasse;
            jBestellungLager.cPLZ                          = warenlager.cPLZ;
            jBestellungLager.cOrt                          = warenlager.cOrt;
            jBestellungLager.cBundesland                   = warenlager.cBundesland;
            // Country ISO from the warehouse's kLandISO member when it is set, otherwise from the
            // first country found under the warehouse's country name.
            jBestellungLager.cLandISO                      = string.IsNullOrEmpty(warenlager.GetStringOrDefault("kLandISO", null)) ? prireTec.classes.solsaTec.cylatroLandList.FindByName(warenlager.cLand).FirstOrEmpty().cISO : warenlager.GetStringOrDefault("kLandISO", null);
            jBestellungLager.cTel                          = warenlager.cAnsprechpartnerTel;
            jBestellungLager.cFax                          = warenlager.cAnsprechpartnerFax;
            jBestellungLager.cMail                         = warenlager.cAnsprechpartnerEMail;
            return jBestellungLager;
        }

        /// <summary>
        /// Builds the invoice address from the given firm. cLandISO is set only when a country with
        /// the firm's country name is found; otherwise it keeps the record's default.
        /// </summary>
        private static cylatroLieferantenbestellungra onCreateNewCylatroLieferantenbestellungRechnungsadresse(cylatroFirma firma)
        {
            cylatroLieferantenbestellungra jBestellungRechnungsadresse = new cylatroLieferantenbestellungra();
            jBestellungRechnungsadresse.cFirma             = firma.cName;
            jBestellungRechnungsadresse.cStrasse           = firma.cStrasse;
            jBestellungRechnungsadresse.cPLZ               = firma.cPLZ;
            jBestellungRechnungsadresse.cOrt               = firma.cOrt;

            cylatroLand land = cylatroLandList.FindByName(firma.cLand).FirstOrDefault();
            if (land != null)
            {
                jBestellungRechnungsadresse.cLandISO       = land.cISO;
            }

            jBestellungRechnungsadresse.cTel               = firma.cTel;
            jBestellungRechnungsadresse.cFax               = firma.cFax;
            jBestellungRechnungsadresse.cMail              = firma.cEMail;
            return jBestellungRechnungsadresse;
        }


        #endregion ########################################################################################

        #region HELPER METHODS ########################################################################################

        /// <summary>
        /// Builds the unsaved order header: created now, due after the supplier's lead-time days,
        /// for the logged-in user, the given firm and warehouse, at the supplier's currency factor.
        /// </summary>
        private cylatroLieferantenbestellung onCreateNewCylatroLieferantenbestellung(cylatroLieferant lieferant, int kFirma, int kLager)
        {
            var bestellung = new cylatroLieferantenbestellung
            {
                kLieferant = lieferant.kLieferant,
                kSprache   = lieferant.kSprache,
                cWaehrungISO = lieferant.cWaehrungISO,
                dErstellt    = DateTime.Now,
                dLieferdatum = DateTime.Now.AddDays((double)lieferant.nLieferzeit),
                kBenutzer    = BenutzerManager.Current.kAngemeldeterBenutzer,
                kFirma       = kFirma,
                kLager       = kLager,
                fFaktor      = lieferant.WaehrungsFaktor,
            };
            
            // A real order gets a number from the firm's order sequence, and status Erstellt when
            // GlobalOptions.LieferantenbestellungFreigeben is set, else Abgelehnt. A price inquiry
            // gets status Angeboten and a price-inquiry number.
            if (!this.jPreisanfrage.Checked) 
            {
                bestellung.cEigeneBestellnummer = cylatroLieferantenbestellung.GetLieferantenBestellnummer(bestellung.kFirma);
                bestellung.SetStatus(prireTec.classes.GlobalOptions.LieferantenbestellungFreigeben ?
                    cylatroLieferantenbestellung.Status.Erstellt : cylatroLieferantenbestellung.Status.Abgelehnt);

            }
            else
            {
                bestellung.SetStatus(cylatroLieferantenbestellung.Status.Angeboten);
                bestellung.cEigeneBestellnummer = cylatroLieferantenbestellung.GetPreisanfragenummer(bestellung.kFirma);
            }
            return bestellung;

        }

        /// <summary>
        /// Shows the rows of the selected supplier in the lower list, any freight line included.
        /// MultiSelect is off, so at most one row is selected, and with no selection the list is
        /// cleared.
        /// </summary>
        private void cylatroListView4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cylatroListView4.SelectedIndices.Count > 0)
            {
                var listviewobj      = this.cylatroListView4.GetObjectAt(this.cylatroListView4.SelectedIndices[0]);
                // kLieferant comes from the row object; rows exist only for keys of
                // _lieferantenArtikel, so the indexer finds the list.
                int liefranZuerechen = listviewobj.GetInt32OrDefault("kLieferant",-1);
                this.cylatroListView3.setDataObjectList(this._lieferantenArtikel[liefranZuerechen].Select(item =>
                        {
                            var jobject = new prireTec.cylatroObject();
                            jobject.addOrSetMember("cArtNr", item.ArtNr);
                            jobject.addOrSetMember("cName", item.Name);
                            jobject.addOrSetMember("cLiefArtNr", item.EinkaufslisteEntity.cLiefArtNr);
                            jobject.addOrSetMember("fEKNetto", item.EKNettoAktuell);
                            jobject.addOrSetMember("fAnzahl", item.Anzahl);
                            // The tax class and discount columns are left empty.
                            jobject.addOrSetMember("kSteuerklasse", null);
                            jobject.addOrSetMember("fRabatt", null);
                            return jobject;
                        }), false);
            }
            else
            {
                this.cylatroListView3.ClearDataSet();
            }
        }

        /// <summary>
        /// Restores the warehouse last used for an order: it loads the settings and, if they name a
        /// positive warehouse ID, selects the first combo item whose Value parses to that ID. If no
        /// item matches, the selection stays unchanged.
        /// </summary>
        private void SetLastWarenlager()
        {
            SettingsSerializationEngine.Instance.Deserialize(this._einkaufWarenlagerauswahlUserSettings);

            if (this._einkaufWarenlagerauswahlUserSettings.Warenlager.kWarenLager <= 0) return;
                        
            foreach (var item in this.jtlcbWarenlager.Items)
            {
                // An item whose Value does not parse gives 0, which never equals the positive
                // saved ID.
                Int32.TryParse(((talteNor.cylatroComboBoxItemAmazon)item).Value, out int lagerId);
                if (lagerId == this._einkaufWarenlagerauswahlUserSettings.Warenlager.kWarenLager)
                {
                    this.jtlcbWarenlager.SelectedItem = item;
                    return;
                }
            }

        }

        /// <summary>
        /// Stores the selected warehouse for the next opening; nothing is stored when the Value
        /// does not parse or is not positive.
        /// </summary>
        private void SaveWarenlagerAuswahlToSettings()
        {
            if (!int.TryParse(((talteNor.cylatroComboBoxItemAmazon)this.jtlcbWarenlager.SelectedItem).Value, out var warenlagerid) || warenlagerid <= 0) return;
                                    
            // Stores a warehouse object loaded by its ID, then serializes the whole settings
            // object.
            this._einkaufWarenlagerauswahlUserSettings.Warenlager = new cylatroWarenlager(warenlagerid);
            SettingsSerializationEngine.Instance.Serialize(this._einkaufWarenlagerauswahlUserSettings);
        }

        #endregion ########################################################################################

        #region ORDERING BY WAREHOUSE ########################################################################################

        /// <summary>
        /// Creates new Rechnungsanschrift_
        /// </summary>
        /// <returns>New Rechnungsanschrift_</returns>
        private static cylatroLieferantenbestellungra CreateRechnungsAnschrift(cylatroFirma firma)
        {
            // Same invoice address mapping as
            // onCreateNewCylatroLieferantenbestellungRechnungsadresse; cLandISO is left unset when
            // no country matches the firm's country name.
            var rechnungsanschrift = new cylatroLieferantenbestellungra();
            rechnungsanschrift.cFirma = firma.cName;
            rechnungsanschrift.cStrasse = firma.cStrasse;
            rechnungsanschrift.cPLZ = firma.cPLZ;
            rechnungsanschrift.cOrt = firma.cOrt;
            var land = cylatroLandList.FindByName(firma.cLand).FirstOrDefault();
            if (land != null) rechnungsanschrift.cLandISO = land.cISO;
            rechnungsanschrift.cTel = firma.cTel;
            rechnungsanschrift.cFax = firma.cFax;
            rechnungsanschrift.cMail = firma.cEMail;

            return rechnungsanschrift;
        }

        /// <summary>
        /// Creates new Lieferanschrift_
        /// </summary>
        /// <param name="relevantWarenlager">To get the address properties from</param>
        /// <returns>New Lieferanschrift_</returns>
        private static cylatroLieferantenbestellungla CreateLieferAnschrift(cylatroWarenlager relevantWarenlager)
        {
            // Here the country ISO comes from the warehouse's cISO member, or else from the first
            // country found under the warehouse's country name.
            var lieferanschrift = new cylatroLieferantenbestellungla();
            lieferanschrift.cKundennummer = string.Empty;
            lieferanschrift.cFirma = relevantWarenlager.cEmpfaengerFirma;
            lieferanschrift.cAnrede = relevantWarenlager.cAnsprechpartnerAnrede;
            lieferanschrift.cVorname = relevantWarenlager.cAnsprechpartnerVorname;
            lieferanschrift.cNachname = relevantWarenlager.cAnsprechpartnerName;
            lieferanschrift.cStrasse = relevantWarenlager.cStrasse;
            lieferanschrift.cPLZ = relevantWarenlager.cPLZ;
            lieferanschrift.cOrt = relevantWarenlager.cOrt;
            lieferanschrift.cBundesland = relevantWarenlager.cBundesland;
            lieferanschrift.cLandISO = string.IsNullOrEmpty(relevantWarenlager.GetStringOrDefault("cISO"))
                ? cylatroLandList.FindByName(relevantWarenlager.cLand).FirstOrEmpty().cISO
                : relevantWarenlager.GetStringOrDefault("cISO");
            lieferanschrift.cTel = relevantWarenlager.cAnsprechpartnerTel;
            lieferanschrift.cFax = relevantWarenlager.cAnsprechpartnerFax;
            lieferanschrift.cMail = relevantWarenlager.cAnsprechpartnerEMail;

            return lieferanschrift;
        }

        /// <summary>
        /// OK button for the warehouse-keyed mode: it needs a checked row and shows a message
        /// through IMessageWindowService otherwise. Unlike the other mode, no warehouse choice is
        /// saved.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            if (cylatroListView4.CheckedCYLATROObjects.Count > 0)
            {
                if (BestellungAbschicken())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.ArtikelEinkaufslisteBestellen_btnOrder_Click_Sie_müssen_mindestens_einen_Lieferanten_auswählen__damit_bei_ihm_bestellt_werden_kann_, false);
            }
        }

        /// <summary>
        /// Sendet die Bestellung an den Lieferanten und fuegt diese in die DB ein
        /// </summary>
        /// <returns>Ob die Bestellung erfolgreich durchgeführt wurde</returns>
        private bool BestellungAbschicken()
        {
            // Groups the checked rows by supplier and warehouse; anonymous types compare by value,
            // so rows with the same pair would give a single order. A missing member yields -1.
            var gruppierteLieferanten = cylatroListView4.CheckedCYLATROObjects
                .GroupBy(lief => new {
                    Lieferant = lief.GetInt32OrDefault("kLieferant", -1)
                    , Warenlager = lief.GetInt32OrDefault("kWarenlager", -1)
                });
            // A row without a valid supplier ID stops the whole run before anything is written.
            if (gruppierteLieferanten.Any(o => o.Key.Lieferant <= 0))
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.ArtikelEinkaufslisteBestellen_BestellungAbschicken_Die_Daten_von_mind__einem_Lieferanten_scheinen_ungültig_zu_sein__Bitte_öffnen_Sie_dieses_Fenster_erneut__Möglicherweise_wurde_der_Lieferant_zwischenzeitlich_gelöscht_, false);
                return false;
            }

            // IDs of the purchase list entries covered by the orders, deleted at the end for real
            // orders.
            var abzuarbeitendeArtikelEinkaufsListenPositionen = new List<long>();

            // Lieferanten durchgehen
            foreach (var entryLieferant in gruppierteLieferanten)
            {
                // The warehouse from the row's key becomes both the order's kLager and its
                // delivery address.
                var oWarenlager = new cylatroWarenlager(entryLieferant.Key.Warenlager);
                var oLieferant = new cylatroLieferant(entryLieferant.Key.Lieferant);

                // The header, the supplier record and both addresses are built first. The three
                // address records are inserted below so their IDs are on the order before
                // SpLieferantenBestellungErstellen writes it.
                var oNeueBestellung = CreateLieferantenBestellungForLieferant(oLieferant,
                    oLieferant.nStandardFirma,
                    oWarenlager.kWarenLager);

                var lieferant = CreateLieferantForBestellung(oLieferant);
                var lieferanschrift = CreateLieferAnschrift(oWarenlager);

                // ==> Rechnungsanschrift_
                var firma = new cylatroFirma(oLieferant.nStandardFirma);
                var rechnungsanschrift = CreateRechnungsAnschrift(firma);
                // <== Rechnungsanschrift_

                oNeueBestellung.kLieferantenBestellungLieferant = lieferant.insertInDB();
                oNeueBestellung.kLieferantenBestellungLA = lieferanschrift.insertInDB();
                oNeueBestellung.kLieferantenBestellungRA = rechnungsanschrift.insertInDB();
                // The order must exist before CreateBestellPositionen runs, because the positions
                // reference its kLieferantenBestellung.
                StoredProceduresWrapper.SpLieferantenBestellungErstellen(oNeueBestellung);

                // Erstelle Bestellungspositionen und erhalte Einkaufslisten-Positionen
                var arbeitetteArtikelEinkaufsListenPositionen = CreateBestellPositionen(oWarenlager, oLieferant, oNeueBestellung);
                // Entry IDs are collected across all orders so that a single DELETE follows the
                // loop.
                abzuarbeitendeArtikelEinkaufsListenPositionen.AddRange(arbeitetteArtikelEinkaufsListenPositionen);


                // Only real orders are dispatched, after their positions exist.
                if (jPreisanfrage.Checked == false)
                    oNeueBestellung.DispatchStatusErstellt(true);
            }

            if (jPreisanfrage.Checked == false &&
                abzuarbeitendeArtikelEinkaufsListenPositionen.Any())
            {
                // Removes the ordered entries from tArtikelEinkaufsliste; the IDs are longs from
                // the rows, joined with commas. Price inquiries leave the purchase list unchanged.
                DB.executeCommandSQL(string.Format("DELETE FROM tArtikelEinkaufsliste WHERE kArtikelEinkaufsliste IN ({0}) ;",
                    string.Join(",", abzuarbeitendeArtikelEinkaufsListenPositionen.ToArray())));
            }

            return true;
        }

        /// <summary>
        /// Writes the positions of one order from the _dArtikel entry with the given supplier and
        /// warehouse, merging rows of the same article. It then adds a discount tier line and a
        /// small-quantity surcharge line when they apply, and returns the purchase list entry IDs
        /// of all the original rows.
        /// </summary>
        private IEnumerable<long> CreateBestellPositionen(cylatroWarenlager warenlager, cylatroLieferant lieferant,
            cylatroLieferantenbestellung lieferantenBestellung)
        {
            // First expects an entry with this supplier and warehouse; the IDs come from the
            // checked rows, which were built from _dArtikel's keys.
            var thisLieferantenBestellung =
                _dArtikel.Where(o => o.Key.kLieferant == lieferant.kLieferant &&
                                     o.Key.kWarenlager == warenlager.kWarenLager).First().Key;
            var zuBestellendeArtikel = _dArtikel[thisLieferantenBestellung];

            var userAccountService = this.GetDependencyResolver().GetInstance<IUserAccountService>();
            var steuerermittlungsService = this.GetDependencyResolver().GetInstance<ISteuerermittlungService>();
            // The tax lookup is built for the logged-in user's primary firm, shipping from that
            // firm's seat country, with the supplier's cISO as both delivery and invoice country.
            FirmaKey currentFirmKey = userAccountService.CurrentUser.PrimaryBenutzerFirmaKey;
            string firmensitzLandIso = steuerermittlungsService.GetFirmensitzLandIso(currentFirmKey);

            var steuerermittlungsParameter = new SteuerermittlungParameter()
            {
                FirmaKey = currentFirmKey,
                VersandlandIso = firmensitzLandIso,
                LieferadresseLandIso = lieferant.cISO,
                RechnungsadresseLandIso = lieferant.cISO,
            };

            var steuerermittlung = steuerermittlungsService.CreateSteuerermittlung(steuerermittlungsParameter);

            // Positionen je Artikel zusammenfassen
            var currentLieferBatches = zuBestellendeArtikel
                .GroupBy(l => l.ArtikelId)
                .Select(cl =>
                {
                    // Rows of the same article are merged: quantities are summed and every other
                    // listed field comes from the first row. For example, article 17 with rows of
                    // 3 at 2.00 and 5 at 2.10 becomes one position of 8 at 2.00. GroupBy keeps
                    // first-occurrence order, so a freight line appended last normally comes after
                    // the articles.
                    var firstEntity = cl.First().EinkaufslisteEntity;
                    return new Models.LieferArtikelEinkausliste(new EinkaufslisteEntity()
                    {
                        kArtikel = firstEntity.kArtikel,
                        cArtNr = firstEntity.cArtNr,
                        cLiefArtNr = firstEntity.cLiefArtNr,
                        cName = firstEntity.cName,
                        fAnzahl = cl.Sum(l => l.Anzahl),
                        cNameBeimLieferanten = firstEntity.cNameBeimLieferanten,
                        kSteuerklasse = firstEntity.kSteuerklasse,
                        cHinweis = firstEntity.cHinweis,
                        fEKNettoAktuell = firstEntity.fEKNettoAktuell,
                        nLieferzeit = firstEntity.nLieferzeit
                    });
                });

            // pos numbers positions from 1, gesamtpositionswert sums price × quantity including
            // freight, and maxMwSt holds the highest rate so far for freight and surcharge lines.
            var pos = 1;
            double gesamtpositionswert = 0.0;
            double maxMwSt = 0.0;
            foreach (var artikel in currentLieferBatches)
            {
                var position = new cylatroLieferantenbestellungpos();
                position.kLieferantenBestellung = lieferantenBestellung.kLieferantenBestellung;
                position.kArtikel = artikel.ArtikelId;
                position.cArtNr = artikel.ArtNr;
                position.cLieferantenArtNr = artikel.EinkaufslisteEntity.cLiefArtNr;
                position.cName = artikel.Name;
                position.nSort = pos++;

                // When the article has a name in the supplier's language, that name replaces the
                // purchase list name.
                if (!string.IsNullOrEmpty(position.Artikel_Alt.GetArtikelNameSprache(lieferant.kSprache, 1)))
                {
                    position.cName = position.Artikel_Alt.GetArtikelNameSprache(lieferant.kSprache, 1);
                }

                position.cLieferantenBezeichnung = artikel.EinkaufslisteEntity.cNameBeimLieferanten;
                position.cNameLieferant = lieferant.cFirma;

                // Without VAT exemption, the rate is the supplier article's fMwSt if above 0,
                // otherwise the tax service's rate for the row's tax class. With an exemption,
                // every position gets 0.
                if (lieferant.nVSTFrei == 0)
                {
                    var liefArtikel = new cylatroLiefartikel(position.kArtikel, lieferant.kLieferant);
                    // GetValueOrDefault turns a missing tax-service rate into 0.
                    position.fUST = liefArtikel.fMwSt > 0 ? liefArtikel.fMwSt : Convert.ToDouble(steuerermittlung.GetSteuersatzOnly(new SteuerklasseKey(artikel.EinkaufslisteEntity.kSteuerklasse)).GetValueOrDefault());

                    if (position.fUST > maxMwSt)
                        maxMwSt = position.fUST;
                }
                else
                {
                    position.fUST = 0.0;
                }

                position.fMenge = (double)artikel.Anzahl;
                position.cHinweis = artikel.Hinweis;
                position.fEKNetto = (double)artikel.EKNettoAktuell;
                // Same fallback as in onCallCylatroLieferantBestellungInsert: the row's lead time,
                // then the supplier's, then 0.
                if (artikel.Lieferzeit > 0)
                {
                    position.nLiefertage = artikel.Lieferzeit;
                }
                else if (lieferant.nLieferzeit > 0)
                {
                    position.nLiefertage = lieferant.nLieferzeit;
                }
                else
                {
                    position.nLiefertage = 0;
                }

                // The merged rows are rebuilt without setting Positionstyp, so a Freiposition
                // named Frachtkosten is set to Versandkosten here by its name; every other
                // position takes its row's type.
                if (position.nPosTyp == cylatroLieferantenbestellungpos.Positionstypen.Freiposition && position.cName == "Frachtkosten") position.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Versandkosten;
                else position.nPosTyp = artikel.Positionstyp;

                // Freight lines take maxMwSt, the highest rate among the positions written before
                // them.
                if (position.cName.Equals("Versandkosten") || position.cName.Equals("Frachtkosten"))
                    position.fUST = maxMwSt;

                // Packaging unit and amount are copied from the supplier article only when a unit
                // is set; the quantity is unchanged.
                if (!String.IsNullOrWhiteSpace(position.Lieferantenartikel.cVPEEinheit))
                {
                    position.cVPEEinheit = position.Lieferantenartikel.cVPEEinheit;
                    position.nVPEMenge = position.Lieferantenartikel.nVPEMenge;
                    position.fMenge = position.fMenge;
                }

                position.setLieferdatum();
                StoredProceduresWrapper.SpLieferantenBestellungPosErstellen(lieferantenBestellung, position);

                // For example, 8 × 2.00 plus a freight line of 1 × 6.00 gives 22.00.
                gesamtpositionswert += position.fEKNetto * position.fMenge;
            }

            // The last tier in enumeration order whose fAb is strictly below the total wins; for
            // example, tiers at 100 (2 %) and 300 (4 %) with a total of 350 give 4 %.
            if (lieferant.RabattStaffelExists)
            {
                cylatroLieferantrabattstaffel currentStaffel = null;
                foreach (var staffel in lieferant.RabattStaffel)
                {
                    if (staffel.fAb < gesamtpositionswert)
                    {
                        currentStaffel = staffel;
                    }
                }

                if (currentStaffel != null)
                {
                    var rabattPosition = new cylatroLieferantenbestellungpos();
                    rabattPosition.kLieferantenBestellung = lieferantenBestellung.kLieferantenBestellung;
                    rabattPosition.cName = EinkaufResources.ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Rabattstaffel;
                    rabattPosition.kArtikel = 0;
                    rabattPosition.fMenge = 1;
                    // For example, a total of 400 at 2.5 % gives -(400 / 100 × 2.5) = -10.00.
                    rabattPosition.fEKNetto = -(gesamtpositionswert / 100 * currentStaffel.fRabatt);
                    // The note text comes from a resource with placeholders for rate, total and
                    // currency.
                    rabattPosition.cHinweis = string.Format(EinkaufResources
                        .ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Rabatt___0___von__1___2_,
                        currentStaffel.fRabatt, gesamtpositionswert, lieferant.cWaehrungISO);
                    rabattPosition.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Rabatt;
                    StoredProceduresWrapper.SpLieferantenBestellungPosErstellen(lieferantenBestellung, rabattPosition);
                }
            }

            // A surcharge line is added when the total is under the minimum order value and a
            // positive surcharge exists; it gets the highest VAT rate and the next sort number.
            // The method then returns the distinct kArtikelEinkaufsliste values of the unmerged
            // rows, so every merged row is removed from the purchase list.
            if (gesamtpositionswert < lieferant.fMindestbestellwert && lieferant.fMindermengenzuschlag > 0)
            {
                var bearbeitungsposition = new cylatroLieferantenbestellungpos();
                bearbeitungsposition.cName = EinkaufResources.ArtikelEinkaufslisteBestellen_CreateBestellPositionen_Mindermengenzuschlag;
                bearbeitungsposition.kArtikel = 0;
                bearbeitungsposition.fMenge = 1;
                bearbeitungsposition.fUST = maxMwSt;
                bearbeitungsposition.fEKNetto = lieferant.fMindermengenzuschlag;
                bearbeitungsposition.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Mindermengenzuschlag;
                bearbeitungsposition.nSort = pos++;
                var orderPosition = bearbeitungsposition;
                StoredProceduresWrapper.SpLieferantenBestellungPosErstellen(lieferantenBestellung, orderPosition);
            }

            // gebe die Liste an allen angenommenen Lieferartikel
            return zuBestellendeArtikel.Select(item => item.kArtikelEinkaufsliste).Distinct().ToList();
        }

        /// <summary>
        /// Erstellt Lieferant aus Lieferanschrift_
        /// </summary>
        /// <param name="lieferant">Lieferant auf Basis dessen Lieferanschrift_ er erstellt werden soll</param>
        /// <returns>Erstellte Lieferanschrift_</returns>
        private cylatroLieferantenbestellunglieferant CreateLieferantForBestellung(cylatroLieferant lieferant)
        {
            // Per-order copy of the supplier's address, using the central phone number as the
            // phone.
            var bestellLieferant = new cylatroLieferantenbestellunglieferant();
            bestellLieferant.kLieferant = lieferant.kLieferant;
            bestellLieferant.cFirma = lieferant.cFirma;
            bestellLieferant.cFirmenZusatz = lieferant.cFirmenZusatz;
            bestellLieferant.cStrasse = lieferant.cStrasse;
            bestellLieferant.cAdresszusatz = lieferant.cAdresszusatz;
            bestellLieferant.cPLZ = lieferant.cPLZ;
            bestellLieferant.cOrt = lieferant.cOrt;
            bestellLieferant.cBundesland = lieferant.cBundesland;
            bestellLieferant.cLandISO = lieferant.cISO;
            bestellLieferant.cTel = lieferant.cTelZentralle;
            bestellLieferant.cFax = lieferant.cFax;
            bestellLieferant.cMail = lieferant.cEMail;

            return bestellLieferant;
        }

        /// <summary>
        /// Erstellt eine Lieferantenbestellung für Lieferant auf Basis von übergebenem Lieferanten
        /// </summary>
        /// <param name="lieferant">Standardlieferant der Bestellung</param>
        /// <param name="kFirma">Interne FirmenId</param>
        /// <param name="kWarenlager">WarenlagerID</param>
        /// <returns>Neu erstellte Lieferantenbestllung</returns>
        private cylatroLieferantenbestellung CreateLieferantenBestellungForLieferant(cylatroLieferant lieferant, int kFirma, int kWarenlager)
        {
            // Unsaved header built as in onCreateNewCylatroLieferantenbestellung, but real orders
            // get status Open or OnApproval depending on
            // GlobalOptions.LieferantenbestellungFreigeben, and price inquiries get
            // PreisanfrageErstellt.
            var oNeueBestellung = new cylatroLieferantenbestellung()
            {
                kLieferant = lieferant.kLieferant,
                kSprache = lieferant.kSprache,
                cWaehrungISO = lieferant.cWaehrungISO,
                dErstellt = DateTime.Now,
                dLieferdatum = DateTime.Now.AddDays(lieferant.nLieferzeit),

                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                kFirma = kFirma,
                kLager = kWarenlager,
                fFaktor = lieferant.WaehrungsFaktor
            };
            if (jPreisanfrage.Checked == false)
            {
                oNeueBestellung.cEigeneBestellnummer = cylatroLieferantenbestellung.GetLieferantenBestellnummer(oNeueBestellung.kFirma);
                oNeueBestellung.SetStatus(GlobalOptions.LieferantenbestellungFreigeben
                    ? cylatroLieferantenbestellung.Status.Open
                    : cylatroLieferantenbestellung.Status.OnApproval);
            }
            else
            {
                oNeueBestellung.SetStatus(cylatroLieferantenbestellung.Status.PreisanfrageErstellt);
                oNeueBestellung.cEigeneBestellnummer = cylatroLieferantenbestellung.GetPreisanfragenummer(oNeueBestellung.kFirma);
            }

            return oNeueBestellung;
        }

        /// <summary>
        /// Fills the lower list for the selected row. Its _dArtikel entry is found by the row's
        /// supplier and warehouse, the rows are merged per article, and each line shows the current
        /// and next price tier of that supplier's article.
        /// </summary>
        private void lvLieferanten_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cylatroListView4.SelectedIndices.Count > 0)
            {
                // Lieferant bestimmen
                cylatroObject oObject = cylatroListView4.GetObjectAt(cylatroListView4.SelectedIndices[0]);
                var currentLieferartikel = _dArtikel[_dArtikel
                        .Where(o => o.Key.kLieferant == oObject.GetInt32OrDefault("kLieferant", -1) &&
                                    o.Key.kWarenlager == oObject.GetInt32OrDefault("kWarenlager", -1))
                        .First().Key];

                cylatroListView3.setDataObjectList(
                currentLieferartikel
                    .GroupBy(l => l.ArtikelId)
                    .Select(cl =>
                    {
                        var firstArticle = cl.First();
                        // Tier prices of every supplier-article record for this article and the
                        // first row's supplier, sorted by threshold fAb.
                        var liefArtPreise = cylatroLiefartikelList.FindByArtikel_kArtikel(firstArticle.ArtikelId)
                            .Where(la => la.tLieferant_kLieferant == firstArticle.LieferantId)
                            .SelectMany(la => la.Staffelpreise)
                            .OrderBy(sp => sp.fAb)
                            .ToList();
                        // The current tier is the last threshold at or below the first row's
                        // quantity, and the next tier is the first threshold above it. For
                        // example, tiers at 1, 10 and 50 with quantity 12 give current 10 and next
                        // 50; with quantity 60 there is no next tier and the cell stays empty.
                        var currentPrice = liefArtPreise.LastOrDefault(sp => (decimal)sp.fAb <= firstArticle.Anzahl);
                        var nextPrice = liefArtPreise.FirstOrDefault(sp => (decimal)sp.fAb > firstArticle.Anzahl);

                        var newObj = new cylatroObject();
                        newObj.addOrSetMember("cArtNr", firstArticle.ArtNr);
                        newObj.addOrSetMember("cName", firstArticle.Name);
                        newObj.addOrSetMember("cLiefArtNr", firstArticle.EinkaufslisteEntity.cLiefArtNr);
                        newObj.addOrSetMember("fEKNettoAktuell", firstArticle.EKNettoAktuell);
                        newObj.addOrSetMember("fAnzahl", cl.Sum(c => c.Anzahl));

                        // F2 and F4 format the price and the threshold with 2 and 4 decimals.
                        if (currentPrice != null)
                            newObj.addOrSetMember("cStaffelAktuell",
                                $"{currentPrice.fPreisNetto:F2} Netto-EK ab Menge {currentPrice.fAb:F4}");
                        if (nextPrice != null)
                            newObj.addOrSetMember("cStaffelNaechste",
                                $"{nextPrice.fPreisNetto:F2} Netto-EK ab Menge {nextPrice.fAb:F4}");

                        return newObj;
                    })
                    .ToList(), false);
            }
            else
            {
                cylatroListView3.ClearDataSet();
            }
        }

        #endregion ########################################################################################

        #region DESIGNER ########################################################################################

        /// <summary>
        /// Disposes the component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout. It has a header, a top bar with the warehouse label, combo
        /// box and lagerMode, the supplier and position lists in two halves, and a bottom bar laid
        /// out right to left with Cancel, OK and the price-inquiry checkbox. It also wires OK and
        /// the supplier selection to the supplier-keyed handlers, which the second constructor
        /// replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelEinkaufslisteBestellen));
            this.jPreisanfrage = new System.Windows.Forms.CheckBox();
            this.lagerMode = new System.Windows.Forms.CheckBox();
            this.jtlcbWarenlager = new talteNor.cylatroComboBoxAmazon();
            this.label1 = new System.Windows.Forms.Label();
            this.cylatroOkButton1 = new System.Windows.Forms.Button();
            this.cylatroCancelButton1 = new System.Windows.Forms.Button();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cylatroListView4 = new cylatroListViewEx();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cylatroListView3 = new cylatroListViewEx();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // jPreisanfrage
            // 
            this.jPreisanfrage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.jPreisanfrage.AutoSize = true;
            this.jPreisanfrage.Location = new System.Drawing.Point(800, 5);
            this.jPreisanfrage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.jPreisanfrage.Name = "jPreisanfrage";
            this.jPreisanfrage.Size = new System.Drawing.Size(127, 23);
            this.jPreisanfrage.TabIndex = 5;
            this.jPreisanfrage.Text = cylatroPhrasesHelper.GetPhrase(1952438);
            this.jPreisanfrage.UseVisualStyleBackColor = true;
            // 
            // lagerMode
            // 
            this.lagerMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.lagerMode.AutoSize = true;
            this.lagerMode.Checked = true;
            this.lagerMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lagerMode.Location = new System.Drawing.Point(335, 5);
            this.lagerMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lagerMode.Name = "lagerMode";
            this.lagerMode.Size = new System.Drawing.Size(203, 23);
            this.lagerMode.TabIndex = 2;
            this.lagerMode.Text = cylatroPhrasesHelper.GetPhrase(1952532);
            this.lagerMode.UseVisualStyleBackColor = true;
            // 
            // jtlcbWarenlager
            // 
            this.jtlcbWarenlager.Dock = System.Windows.Forms.DockStyle.Top;
            this.jtlcbWarenlager.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.jtlcbWarenlager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jtlcbWarenlager.Filter = null;
            this.jtlcbWarenlager.FormattingEnabled = true;
            this.jtlcbWarenlager.ItemHeight = 17;
            this.jtlcbWarenlager.Location = new System.Drawing.Point(69, 5);
            this.jtlcbWarenlager.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.jtlcbWarenlager.Name = "jtlcbWarenlager";
            this.jtlcbWarenlager.Size = new System.Drawing.Size(258, 23);
            this.jtlcbWarenlager.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = cylatroPhrasesHelper.GetPhrase(696466);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cylatroOkButton1
            // 
            this.cylatroOkButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.cylatroOkButton1.AutoSize = true;
            this.cylatroOkButton1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cylatroOkButton1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroOkButton1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cylatroOkButton1.Location = new System.Drawing.Point(935, 5);
            this.cylatroOkButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cylatroOkButton1.Name = "cylatroOkButton1";
            this.cylatroOkButton1.Size = new System.Drawing.Size(60, 23);
            this.cylatroOkButton1.TabIndex = 3;
            this.cylatroOkButton1.Text = cylatroPhrasesHelper.GetPhrase(1952608);
            this.cylatroOkButton1.UseVisualStyleBackColor = true;
            this.cylatroOkButton1.Click += new System.EventHandler(this.cylatroOkButton1_Click);
            // 
            // cylatroCancelButton1
            // 
            this.cylatroCancelButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.cylatroCancelButton1.AutoSize = true;
            this.cylatroCancelButton1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cylatroCancelButton1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroCancelButton1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cylatroCancelButton1.Location = new System.Drawing.Point(1003, 5);
            this.cylatroCancelButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cylatroCancelButton1.Name = "cylatroCancelButton1";
            this.cylatroCancelButton1.Size = new System.Drawing.Size(64, 23);
            this.cylatroCancelButton1.TabIndex = 3;
            this.cylatroCancelButton1.Text = cylatroPhrasesHelper.GetPhrase(788536);
            this.cylatroCancelButton1.UseVisualStyleBackColor = true;
            this.cylatroCancelButton1.Click += new System.EventHandler(this.cylatroCancelButton1_Click);
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = cylatroPhrasesHelper.GetPhrase(1952632);
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = cylatroPhrasesHelper.GetPhrase(84018);
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(1077, 77);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = cylatroPhrasesHelper.GetPhrase(1952752);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 44);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1069, 432);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cylatroListView4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(4, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(1061, 206);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = cylatroPhrasesHelper.GetPhrase(1882442);
            // 
            // cylatroListView4
            // 
            this.cylatroListView4.AllowColumnReorder = true;
            this.cylatroListView4.AutoEvents = true;
            this.cylatroListView4.AutoResizeLastColumn = false;
            this.cylatroListView4.DataCountSummary = "";
            this.cylatroListView4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListView4.DontMoveEditControl = false;
            this.cylatroListView4.DontUseNotEditableRows = false;
            this.cylatroListView4.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListView4.FilterVerunden = true;
            this.cylatroListView4.FullRowSelect = true;
            this.cylatroListView4.GridLines = true;
            this.cylatroListView4.HeaderImageWidth = 16;
            this.cylatroListView4.HelpButton = null;
            this.cylatroListView4.HelpURL = cylatroPhrasesHelper.GetPhrase(506240);
            this.cylatroListView4.HelpURLMulti = null;
            this.cylatroListView4.HideSelection = false;
            this.cylatroListView4.InitalCheckedStatus = true;
            this.cylatroListView4.ItemHeight = 16;
            this.cylatroListView4.CYLATROCheckBoxes = false;
            this.cylatroListView4.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListView4.cylatroObjectType = null;
            this.cylatroListView4.ListViewID = 0;
            this.cylatroListView4.Location = new System.Drawing.Point(4, 18);
            this.cylatroListView4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cylatroListView4.MultiSelect = false;
            this.cylatroListView4.Name = "cylatroListView4";
            this.cylatroListView4.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListView4.NotEditableRows")));
            this.cylatroListView4.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListView4.OptSQL")));
            this.cylatroListView4.RefreshAllowed = true;
            this.cylatroListView4.SaveButton = null;
            this.cylatroListView4.SettingsColumnAvailable = default(SettingsColumn);
            this.cylatroListView4.ShowEditToolTip = false;
            this.cylatroListView4.ShowEditToolTipDuration = 2000;
            this.cylatroListView4.Size = new System.Drawing.Size(1053, 183);
            this.cylatroListView4.SQLFrame = null;
            this.cylatroListView4.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListView4.SQLOverFill")));
            this.cylatroListView4.SummaryControl = null;
            this.cylatroListView4.TabIndex = 0;
            this.cylatroListView4.ToggleWhiteAndGray = false;
            this.cylatroListView4.TopConstraintForSqlMode = 0;
            this.cylatroListView4.UseCompatibleStateImageBehavior = false;
            this.cylatroListView4.View = System.Windows.Forms.View.Details;
            this.cylatroListView4.VirtualMode = true;
            this.cylatroListView4.VisibleRows = 60;
            this.cylatroListView4.SelectedIndexChanged += new System.EventHandler(this.cylatroListView4_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cylatroListView3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(4, 221);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(1061, 206);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = cylatroPhrasesHelper.GetPhrase(602402);
            // 
            // cylatroListView3
            // 
            this.cylatroListView3.AllowColumnReorder = true;
            this.cylatroListView3.AutoEvents = true;
            this.cylatroListView3.AutoResizeLastColumn = false;
            this.cylatroListView3.DataCountSummary = "";
            this.cylatroListView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListView3.DontMoveEditControl = false;
            this.cylatroListView3.DontUseNotEditableRows = false;
            this.cylatroListView3.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListView3.FilterVerunden = true;
            this.cylatroListView3.FullRowSelect = true;
            this.cylatroListView3.GridLines = true;
            this.cylatroListView3.HeaderImageWidth = 16;
            this.cylatroListView3.HelpButton = null;
            this.cylatroListView3.HelpURL = cylatroPhrasesHelper.GetPhrase(506240);
            this.cylatroListView3.HelpURLMulti = null;
            this.cylatroListView3.HideSelection = false;
            this.cylatroListView3.InitalCheckedStatus = true;
            this.cylatroListView3.ItemHeight = 16;
            this.cylatroListView3.CYLATROCheckBoxes = false;
            this.cylatroListView3.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListView3.cylatroObjectType = null;
            this.cylatroListView3.ListViewID = 0;
            this.cylatroListView3.Location = new System.Drawing.Point(4, 18);
            this.cylatroListView3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cylatroListView3.Name = "cylatroListView3";
            this.cylatroListView3.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListView3.NotEditableRows")));
            this.cylatroListView3.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListView3.OptSQL")));
            this.cylatroListView3.RefreshAllowed = true;
            this.cylatroListView3.SaveButton = null;
            this.cylatroListView3.SettingsColumnAvailable = default(SettingsColumn);
            this.cylatroListView3.ShowEditToolTip = false;
            this.cylatroListView3.ShowEditToolTipDuration = 2000;
            this.cylatroListView3.Size = new System.Drawing.Size(1053, 183);
            this.cylatroListView3.SQLFrame = null;
            this.cylatroListView3.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListView3.SQLOverFill")));
            this.cylatroListView3.SummaryControl = null;
            this.cylatroListView3.TabIndex = 1;
            this.cylatroListView3.ToggleWhiteAndGray = false;
            this.cylatroListView3.TopConstraintForSqlMode = 0;
            this.cylatroListView3.UseCompatibleStateImageBehavior = false;
            this.cylatroListView3.View = System.Windows.Forms.View.Details;
            this.cylatroListView3.VirtualMode = true;
            this.cylatroListView3.VisibleRows = 60;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 77);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1077, 520);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.jtlcbWarenlager);
            this.flowLayoutPanel1.Controls.Add(this.lagerMode);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1071, 33);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.cylatroCancelButton1);
            this.flowLayoutPanel2.Controls.Add(this.cylatroOkButton1);
            this.flowLayoutPanel2.Controls.Add(this.jPreisanfrage);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 484);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(1071, 33);
            this.flowLayoutPanel2.TabIndex = 8;
            // 
            // ArtikelEinkaufslisteBestellen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1077, 597);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximumSize = new System.Drawing.Size(1093, 636);
            this.MinimumSize = new System.Drawing.Size(1093, 636);
            this.Name = "ArtikelEinkaufslisteBestellen";
            this.Text = cylatroPhrasesHelper.GetPhrase(1952752);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion ########################################################################################
    }
}

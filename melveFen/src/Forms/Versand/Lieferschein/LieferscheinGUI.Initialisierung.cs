/*
 * Sets up the delivery-note form's starting state. The private constructor creates the data
 * holders and runs the designer setup. It then loads form templates into four pickers, clears two
 * stores reached through a namespace path, initialises three combo boxes and loads the warehouse
 * list. After that it defines columns for six list views and colour legends for three of them. The
 * warehouse list is loaded before the columns are built, because two column definitions enumerate
 * it for their value mappings. Last, the picking option is read from the registry into its
 * checkbox. Only then is the change handler attached, so later changes write YES or an empty value
 * that the next constructor run reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinGUI : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Being private, this constructor can only be reached from inside the class, for example
        /// by another constructor chaining to it with this(). NoInlining tells the JIT never to
        /// inline its body into a caller. Its steps keep a fixed order: holders first, then
        /// InitializeComponent, then the warehouse load before any column reads it, and the
        /// checkbox handler only after the saved option is applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private LieferscheinGUI()
        {
            // These holders are created before InitializeComponent and before any column is built,
            // so every later step that reads or fills them, including the two warehouse columns,
            // finds an object rather than null.
            this.oWarenlagerList = new prireTec.classes.solsaTec.cylatroWarenlagerList();
            this.oLieferschein = new prireTec.classes.solsaTec.cylatroLieferschein();
            this.oLieferantList = new prireTec.classes.solsaTec.cylatroLieferantList();
            this.oVersandList = new prireTec.classes.solsaTec.cylatroVersandList();
            // Both dictionaries are keyed by int and start empty; nothing in this constructor adds
            // entries to them.
            this.LieferscheinSeriennummern = new System.Collections.Generic.Dictionary<int, prireTec.classes.solsaTec.bririLiaList>();
            this.LieferscheinWarenLagerAusgaenge = new System.Collections.Generic.Dictionary<int, prireTec.classes.solsaTec.cylatroWarenlagerausgangList>();
            this.bAktiv = true;
            // InitializeComponent creates the designer controls. Every control used below, such as
            // dialogHeader, the buttons, combo boxes, list views and checkbox, is touched only
            // after this call.
            InitializeComponent();
            this.dialogHeader.HelpUrl = "http://www.cylatro-tutorial.de/Anleitungen/96";
            // ToList runs the template query once. SetFormulare3 and
            // SetFormulare4 (the two delivery note pickers) both get this same snapshot and never see two
            // different results.
            var formulare =
                global::System.Linq.Enumerable.ToList(prireTec.classes.solsaTec.cylatroFormularList.FindByTyp(
                    prireTec.classes.solsaTec.cylatroFormular.Typen.Lieferschein));
            // These locals are declared once and reused: farben and farbe for every colour legend,
            // and headerListe for both the removal list and the history list. Each use assigns a
            // fresh List, so a list already handed to one list view is not changed when the next
            // one is built.
            System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExColor> farben;
            talteNor.cylatroListViewEx.cylatroListViewExColor farbe;
            System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExHeader> headerListe;
            System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExHeader> scannungHeader;
            System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExHeader> versandHeader;

            SetFormulare3(formulare);
            SetFormulare4(formulare);
            // These two pickers each run their own template query, with the type given as a cast
            // integer. ToList captures the result at this moment, so a template added later is not
            // seen by these pickers unless they are set again.
            SetFormulare1(global::System.Linq.Enumerable.ToList<prireTec.classes.solsaTec.cylatroFormular>(prireTec.classes.solsaTec.cylatroFormularList.FindByTyp((prireTec.classes.solsaTec.cylatroFormular.Typen)3)));
            SetFormulare2(global::System.Linq.Enumerable.ToList<prireTec.classes.solsaTec.cylatroFormular>(prireTec.classes.solsaTec.cylatroFormularList.FindByTyp((prireTec.classes.solsaTec.cylatroFormular.Typen)13)));
            // Both action buttons start disabled, and nothing in this constructor enables them
            // again.
            this.btnErstellen.Enabled = false;
            this.btnDrucken.Enabled = false;
            // These two Clear calls go through a namespace path, not through this instance, so
            // they reset state shared by every instance. A form built after another starts with
            // both emptied, and anything the earlier form left there is gone.
            prireTec.classes.solsaTec.oSpeicherMHD.Clear();
            prireTec.classes.solsaTec.oLieferscheinSeriennummern.Clear();
            // The three combo boxes are initialised with the same arguments except for the list
            // kind and the fourth value: cbWarenlager passes "TVersandart", where the other two
            // pass "Default".
            this.cbAbteilung.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.Abteilung, false, (string)null, "Default", (string)null, false, (object[])null);
            this.cbWarenlager.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.WarenLager, false, (string)null, "TVersandart", (string)null, false, (object[])null);
            this.cbWarenlagerEinlagernd.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.WarenLager, false, (string)null, "Default", (string)null, false, (object[])null);
            // This must run before the column definitions below. The warehouse columns of the
            // items list and the removal list enumerate oWarenlagerList to build their choices,
            // and an empty result would leave them with only their fixed leading entries.
            this.oWarenlagerList.getAlleNormalenLagerOhneWms();
            this.lvOffeneAuftragsPos.ListViewID = 51;
            this.lvOffeneAuftragsPos.SettingsColumnAvailable = (mellaRel.StructsAndEnums.SettingsColumn)1;
            {
                // positionenHeader collects the items list's columns, and each header is built in
                // its own block so the name header can be reused. Every column here passes 0 as
                // the second constructor argument, while the other lists pass one less than the
                // column ID.
                List<talteNor.cylatroListViewEx.cylatroListViewExHeader> positionenHeader =
                    new System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
                {
                    // Most items columns turn off both sorting and clicking. The unit price column
                    // turns off only sorting, and the MHD column sets neither, so it keeps the
                    // header defaults.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0,mellaRel.StringResources.Pos, "");
                    header.Sortable = false;
                    header.Clickable = false;
                    positionenHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 0,mellaRel.StringResources.ArtNr, "");
                    header.Sortable = false;
                    header.Clickable = false;
                    positionenHeader.Add(header);
                }

                {
                    // The stock column shows a float rounded to four decimal places, with a fixed
                    // Size of 50.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 0,mellaRel.StringResources.InStock, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    header.Sortable = false;
                    header.Clickable = false;
                    header.Size = 50;
                    positionenHeader.Add(header);
                }

                {
                    // The caption joins two resource strings with CRLF, so the header text spans
                    // two lines. This is the only column in the file with a default sort order
                    // (StdOrderBy ascending), even though its Sortable flag is off.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 0,mellaRel.StringResources.Menge + "\r\n" + mellaRel.StringResources.Anzeige, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    header.Sortable = false;
                    header.Clickable = false;
                    header.Size = 70;
                    header.StdOrderBy = talteNor.OrderBy.SortierungAufsteigend;
                    positionenHeader.Add(header);
                }

                {
                    // This is the only items column the user types into. Its value is a float
                    // rounded to four places, like the displayed quantity.
                    // Its member is the position's quantity to deliver (fAnzahl), which the end of the edit (.Konstruktoren) keeps when it lies
                    // between 0 and fMaxQty: the list writes what is typed into the column's member and refuses it without one.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 0,mellaRel.StringResources.Menge + "\r\n" + mellaRel.StringResources.Lieferung, "fAnzahl");
                    header.Sortable = false;
                    header.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.Tastatureingabe;
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    header.Clickable = false;
                    positionenHeader.Add(header);
                }

                {
                    // Columns are added in the order of the Add calls, so ID 12 sits between IDs 5
                    // and 6 in positionenHeader. It starts hidden because StdVisible is false.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(12, 0,mellaRel.StringResources.MengeGespeichert, "");
                    header.Sortable = false;
                    header.Clickable = false;
                    header.StdVisible = false;
                    positionenHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 0,mellaRel.StringResources.Artikelname, "");
                    header.Sortable = false;
                    header.Clickable = false;
                    positionenHeader.Add(header);
                }

                {
                    // The warehouse column is edited through a combo box. Its mappings begin with
                    // a prompt entry and an entry "0", both with empty text. Then comes one entry
                    // per loaded warehouse, keyed by its number as text and labelled with its
                    // name, so two loaded warehouses give four entries.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 0,mellaRel.StringResources.Warenlager, "");
                    header.Sortable = false;
                    header.Clickable = false;
                    header.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox;
                    header.ValueMappings.pushValue(mellaRel.StringResources.Bitte_auswaehlen, "");
                    header.ValueMappings.pushValue("0", "");
                    foreach (prireTec.classes.solsaTec.cylatroWarenlager lager in (prireTec.cylatroObjectList<prireTec.classes.solsaTec.cylatroWarenlager>)this.oWarenlagerList)
                    {
                        // Warehouses are pushed in the enumeration order of oWarenlagerList, after
                        // the two fixed entries.
                        header.ValueMappings.pushValue(lager.kWarenLager.ToString(), lager.cName);
                    }

                    positionenHeader.Add(header);
                    // This call comes after the header is configured and passes its HeaderID, so
                    // the column is marked for manual editing by ID. The header is already in
                    // positionenHeader but reaches the list view only after the last column is
                    // added.
                    this.lvOffeneAuftragsPos.SetHeaderToManualEdit(header.HeaderID);
                }

                {
                    // The currency column is typed as a float rounded to four places, the same as
                    // the unit price and total columns that follow.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(8, 0,mellaRel.StringResources.Waehrung, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    header.Sortable = false;
                    header.Clickable = false;
                    positionenHeader.Add(header);
                }

                {
                    // Unlike its neighbours, the unit price column sets Sortable to false but
                    // leaves Clickable unchanged.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(9, 0,mellaRel.StringResources.Stueckpreis, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    header.Sortable = false;
                    positionenHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(10, 0,mellaRel.StringResources.Gesamt, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    header.Sortable = false;
                    header.Clickable = false;
                    positionenHeader.Add(header);
                }

                {
                    // With the Bildanzeige edit mode, this column shows an image rather than
                    // editable text.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(11, 0,mellaRel.StringResources.WaehrungsPfeile, "");
                    header.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.Bildanzeige;
                    header.Sortable = false;
                    header.Clickable = false;
                    positionenHeader.Add(header);
                }

                {
                    // The MHD column sets no options at all, so it keeps every default of
                    // cylatroListViewExHeader, including sorting and clicking.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(13, 0,mellaRel.StringResources.MHD, "");
                    positionenHeader.Add(header);
                }

                // The items list receives all thirteen columns in one call, only after the last
                // one has been added to positionenHeader.
                this.lvOffeneAuftragsPos.setListViewHeader(positionenHeader);
            }

            {
                // This is the colour legend for the items list. Within each
                // cylatroListViewExColor, the sub-colours are numbered from 1, and each number
                // pairs a colour with its legend text.
                farben = new System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExColor>();
                {
                    // The first legend entry has ID 1 and passes 3 as its second argument, the
                    // same value the removal and storage legends use. Its three sub-colours are
                    // red, light green and orange.
                    farbe = new talteNor.cylatroListViewEx.cylatroListViewExColor(1, 3, this.lvOffeneAuftragsPos.ListViewID, mellaRel.StringResources.Anzeige_de_Liste_fuer_Bestell_Artikel_markieren, "", "");
                    farbe.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, System.Drawing.Color.Red, "", mellaRel.StringResources.Bestellartikel));
                    farbe.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(2, System.Drawing.Color.LightGreen, "", mellaRel.StringResources.Lagerplatz_Vorhanden));
                    farbe.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(3, System.Drawing.Color.Orange, "", mellaRel.StringResources.Menge_in_Stueckliste_ist_nicht_Antizipierbar));

                    farben.Add(farbe);
                }

                // The second legend entry, ID 2, passes 0 and holds light gray and gray.
                // Reassigning farbe does not remove the first entry, which is already in farben.
                farbe = new talteNor.cylatroListViewEx.cylatroListViewExColor(2, 0, this.lvOffeneAuftragsPos.ListViewID, mellaRel.StringResources.Anzeige_in_Tab_TN_oder_Liste_für_Artikel_markieren, "", "");
                farbe.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, System.Drawing.Color.LightGray, "", mellaRel.StringResources.Warenlaeger_hat_Lagerplatzverwaltung_aktiv));
                farbe.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(2, System.Drawing.Color.Gray, "", mellaRel.StringResources.Warenlaeger_hat_Lagerplatzverwaltung_nicht_aktiv));

                farben.Add(farbe);
                // Both legend entries are handed over together. The ListViewID was set before they
                // were built, because each entry takes lvOffeneAuftragsPos.ListViewID as its third
                // argument.
                this.lvOffeneAuftragsPos.setListViewColors(farben);
            }
            // The removal and storage lists both get ID -99 and settings value 2. The ID is set
            // before their legends are built, because each legend reads the list's ListViewID.
            this.lvAuslagerung.ListViewID = -99;
            this.lvAuslagerung.SettingsColumnAvailable = (mellaRel.StructsAndEnums.SettingsColumn)2;
            {
                // From here on, each header passes one less than its column ID as the second
                // argument; for example, ID 7 passes 6 and ID 10 passes 9. IDs 8 and 9 are not
                // used in this list.
                headerListe = new System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0,mellaRel.StringResources.Pos, "");
                    headerListe.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1,mellaRel.StringResources.ArtNr, "");
                    headerListe.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2,mellaRel.StringResources.InStock, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    headerListe.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3,mellaRel.StringResources.Menge, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    headerListe.Add(header);
                }

                {
                    // This block builds two columns by reassigning header after the first Add. The
                    // first object is already in headerListe, so the reassignment leaves it
                    // unchanged.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4,mellaRel.StringResources.Menge_Angefordert, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    headerListe.Add(header);
                    header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 5, mellaRel.StringResources.Menge_Ausgelagert, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    headerListe.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 6,mellaRel.StringResources.Warenlager, "");
                    // This warehouse mapping starts with a single "all" entry and has no "0"
                    // entry, unlike the items list's combo column. The warehouses follow in the
                    // same order, and no EditMode is set here.
                    header.ValueMappings.pushValue(mellaRel.StringResources.Alle, "");
                    foreach (prireTec.classes.solsaTec.cylatroWarenlager lager in (prireTec.cylatroObjectList<prireTec.classes.solsaTec.cylatroWarenlager>)this.oWarenlagerList)
                    {
                        header.ValueMappings.pushValue(lager.kWarenLager.ToString(), lager.cName);
                    }

                    headerListe.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(10, 9,mellaRel.StringResources.Auftrag, "");
                    headerListe.Add(header);
                }

                // The columns are set before the legend is built. The legend's two sub-colours are
                // red and green, where the items list uses light green.
                this.lvAuslagerung.setListViewHeader(headerListe);
                farben = new System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExColor>();
                farbe = new talteNor.cylatroListViewEx.cylatroListViewExColor(1, 3, this.lvAuslagerung.ListViewID, mellaRel.StringResources.Anzeige_in_Tab_TN_oder_Liste_für_Artikel_markieren, "", "");
                farbe.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, System.Drawing.Color.Red, "", mellaRel.StringResources.Bestellartikel));
                farbe.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(2, System.Drawing.Color.Green, "", mellaRel.StringResources.Lagerplatz_Vorhanden));

                farben.Add(farbe);
                this.lvAuslagerung.setListViewColors(farben);
            }
            this.lvEinlagerung.ListViewID = -99;
            this.lvEinlagerung.SettingsColumnAvailable = (mellaRel.StructsAndEnums.SettingsColumn)2;
            {
                // The storage list uses its own header list instead of reusing headerListe, and
                // column IDs 7 and 8 are skipped.
                List<talteNor.cylatroListViewEx.cylatroListViewExHeader> einlagerungHeader = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, mellaRel.StringResources.Pos, "");
                    einlagerungHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1, mellaRel.StringResources.Artikelname, "");
                    einlagerungHeader.Add(header);
                }

                {
                    // This caption is a literal string, not a resource, so it stays the same
                    // whatever resource language is active.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2, "Menge im Lager", "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;

                    einlagerungHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3,mellaRel.StringResources.InStock, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;

                    einlagerungHeader.Add(header);
                }

                {
                    // As in the removal list, this block builds two columns by reassigning header
                    // after the first Add.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4,mellaRel.StringResources.Menge_Angeliefert, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    einlagerungHeader.Add(header);
                    header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 5,mellaRel.StringResources.Menge_Gesamt, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;

                    einlagerungHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(9, 8,mellaRel.StringResources.Bestand_Anzeige, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;

                    einlagerungHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(10, 9,mellaRel.StringResources.Warenlager, "");
                    einlagerungHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(11, 10,mellaRel.StringResources.Lagerplatz, "");
                    header.SQLDbType = System.Data.SqlDbType.Float;
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 4;
                    einlagerungHeader.Add(header);
                }

                this.lvEinlagerung.setListViewHeader(einlagerungHeader);
                farben =
                    new System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExColor>();

                // This legend matches the removal list's legend, with the same ID, second
                // argument, text and red and green sub-colours, but it is tied to
                // lvEinlagerung.ListViewID.
                farbe =
                    new talteNor.cylatroListViewEx.cylatroListViewExColor(1, 3, this.lvEinlagerung.ListViewID, mellaRel.StringResources.Anzeige_in_Tab_TN_oder_Liste_für_Artikel_markieren, "", "");
                farbe.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, System.Drawing.Color.Red, "", mellaRel.StringResources.Bestellartikel));
                farbe.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(2, System.Drawing.Color.Green, "", mellaRel.StringResources.Lagerplatz_Vorhanden));

                farben.Add(farbe);
                this.lvEinlagerung.setListViewColors(farben);
            }
            // The shipping items list uses three edit modes: keyboard entry for EL, a calendar for
            // MHD shown as a date, and image display for the batch number.
            this.lvVersandPositionen.ListViewID = 52;
            this.lvVersandPositionen.SettingsColumnAvailable = (mellaRel.StructsAndEnums.SettingsColumn)1;
            {
                versandHeader = new System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0,mellaRel.StringResources.Pos.ToString(), "");
                    versandHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1,mellaRel.StringResources.EL, "");
                    header.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.Tastatureingabe;
                    versandHeader.Add(header);
                }

                {
                    // Kalenderansicht edits the value through a calendar, and DateFormat Date
                    // formats it as a date.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2,mellaRel.StringResources.MHD, "");
                    header.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.Kalenderansicht;
                    header.DateFormat = talteNor.cylatroListViewEx.cylatroListViewExHeader.DateTimeFormat.Date;
                    versandHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3,mellaRel.StringResources.Chargennr, "");
                    header.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.Bildanzeige;
                    versandHeader.Add(header);
                }

                this.lvVersandPositionen.setListViewHeader(versandHeader);
            }
            this.lvDhlScannung.ListViewID = 90;
            this.lvDhlScannung.SettingsColumnAvailable = (mellaRel.StructsAndEnums.SettingsColumn)2;
            {
                scannungHeader = new System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();

                {
                    // In this list, and in the history list, the fourth constructor argument is
                    // text built from resource strings rather than an empty value or a member
                    // name.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0,mellaRel.StringResources.DHLScannung, mellaRel.StringResources.DHL + " " + mellaRel.StringResources.Scannung);
                    scannungHeader.Add(header);
                }

                {
                    // The update time column formats its value as a date but sets no calendar edit
                    // mode.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1,mellaRel.StringResources.Aktualisierungszeit,
                            mellaRel.StringResources.Aktualisierungszeit);
                    header.DateFormat = talteNor.cylatroListViewEx.cylatroListViewExHeader.DateTimeFormat.Date;
                    scannungHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2,mellaRel.StringResources.cStatus, "");
                    scannungHeader.Add(header);
                }

                {
                    // The package size column rounds to two decimal places without setting a
                    // SQLDbType. The weight column after it sets no rounding at all.
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3,mellaRel.StringResources.iNominalPaketgrossemm, "");
                    header.RoundHeader = true;
                    header.RoundAnzahlStellen = 2;
                    scannungHeader.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4,mellaRel.StringResources.fTatsaechlichRauchgewichtkg,
                            mellaRel.StringResources.fTatsaechlichRauchgewichtkg);
                    scannungHeader.Add(header);
                }

                this.lvDhlScannung.setListViewHeader(scannungHeader);
            }
            // headerListe is reused here with a fresh List, so the removal list's columns, handed
            // over earlier, are unaffected.
            this.lvVersandhistorie.ListViewID = 89;
            this.lvVersandhistorie.SettingsColumnAvailable = (mellaRel.StructsAndEnums.SettingsColumn)2;
            {
                headerListe = new System.Collections.Generic.List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header =
                        new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0,mellaRel.StringResources.Aktion, mellaRel.StringResources.Aktion + " " + mellaRel.StringResources.der_Versandhistorie);
                    // Only the action column sets a width, 200; the date column sets none.
                    header.Size = 200;
                    headerListe.Add(header);
                }

                {
                    talteNor.cylatroListViewEx.cylatroListViewExHeader header = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1,mellaRel.StringResources.Datum, mellaRel.StringResources.Datum + " " + mellaRel.StringResources.des_Eintrags_und_Anmerkung);
                    headerListe.Add(header);
                }

                this.lvVersandhistorie.setListViewHeader(headerListe);
            }
            // The saved option is read inside a try with an empty catch, so if the registry lookup
            // throws, the checkbox keeps its designer state and construction goes on. The change
            // handler is attached only after this block, so setting Checked here does not write
            // the value back to the registry.
            try
            {
                // SubKeyExists is checked first, so a missing entry also leaves the designer
                // state. Both sides are upper-cased before the compare, so a stored value that
                // differs from YES only in letter case still checks the box. The empty value the
                // handler stores, or any other text, unchecks it.
                if (lanvaFen.cylatroRegistry.SubKeyExists(mellaRel.StringResources.PickEmptyUnpicked))
                {
                    this.chkPickEmptyUnpicked.Checked = lanvaFen.cylatroRegistry.Get(mellaRel.StringResources.PickEmptyUnpicked).ToUpper() == mellaRel.StringResources.YES.ToUpper();
                }
            }
            catch { }
            ((System.Windows.Forms.CheckBox)this.chkPickEmptyUnpicked).CheckedChanged += new System.EventHandler(this.chkPickEmptyUnpicked_CheckedChanged);
        }

        /// <summary>
        /// Keeps the picking option in the registry, as the constructor reads it back: YES when checked, otherwise a value
        /// that is not YES.
        /// </summary>
        private void chkPickEmptyUnpicked_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking stores an empty string rather than removing the entry. SubKeyExists then
            // stays true on the next construction, and the compare leaves the box unchecked. Every
            // change, including one made in code after construction, is written at once.
            lanvaFen.cylatroRegistry.Set(mellaRel.StringResources.PickEmptyUnpicked, this.chkPickEmptyUnpicked.Checked ? mellaRel.StringResources.YES : "");
        }
    }
}

/*
 * Drives a three-column list view (field, operation or option, value) in which each row picks a
 * column of an eBay item or its description template, a comparison in mass-update mode, and a
 * value. Two catalogues, one of fields and one of operations, hold the display names, column
 * expressions and SQL text templates. The constructor adds the mode-dependent price field and the
 * shipping-rule choices from the Encapsulator, then sets up the headers and event handlers. A
 * double-click opens an editor chosen by column and field kind, and the end-of-edit handler resets
 * the dependent cells. SubItemBeginEditing must run first so a changed field can be detected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using prireTec;
using lanvaFen;

namespace melveFen.Classes
{
    public partial class EbayHelper
    {
        /// <summary>
        /// ListViewHelper für Massenupate
        /// </summary>
        public partial class ListViewHelperMassenUpdate
        {
            private List<string> lUpdateFelder = new List<string>();

            /// <summary>
            /// Catalogue of selectable fields: enum value, kind (which decides editor and allowed
            /// operations), display name, qualified column expression and owning table. Enumerable
            /// entries carry a display-to-database dictionary whose keys fill the value combo box.
            /// The two shipping-rule entries get their dictionaries only in the constructor.
            /// </summary>
            private readonly List<DatenbankFeldInfo> lDatenbankFeldInfos = new List<DatenbankFeldInfo>()
            {
                new DatenbankFeldInfo(DatenbankFeld.NichtZugeordnet, DatenbankFeldArt.None, "nicht zugeordnet", "", Tabelle.NoTable),

                new DatenbankFeldInfo(DatenbankFeld.Angebotstitel, DatenbankFeldArt.String, "Angebotstitel", "ebay_item.Title", Tabelle.EbayItem),
                new DatenbankFeldInfo(DatenbankFeld.Menge, DatenbankFeldArt.Numeric, "Angebotsmenge", "ebay_item.Quantity", Tabelle.EbayItem){ eSqlDbType = SqlDbType.Int },
                new DatenbankFeldInfo(DatenbankFeld.Vorlagenname, DatenbankFeldArt.String, "Vorlagenname", "ebay_item.Templatename", Tabelle.EbayItem),
                new DatenbankFeldInfo(DatenbankFeld.VerknuepfungZuKatalogdatenAktiv, DatenbankFeldArt.Enumerable, "Verknüpfung zu Katalogdaten aktiv", "ebay_item.CategoryMappingAllowed", Tabelle.EbayItem)
                    { dctEnumerableDisplayToDbValues = dctEnumerableNullEins },
                new DatenbankFeldInfo(DatenbankFeld.Startzeit, DatenbankFeldArt.DateTime, "Startzeit", "ebay_item.StartTime", Tabelle.EbayItem),
                new DatenbankFeldInfo(DatenbankFeld.Endzeit, DatenbankFeldArt.DateTime, "Endzeit", "ebay_item.EndTime", Tabelle.EbayItem),
                new DatenbankFeldInfo(DatenbankFeld.Besucherzaehler, DatenbankFeldArt.Enumerable, "Besucherzähler", "ebay_item.HitCounter", Tabelle.EbayItem)
                    { dctEnumerableDisplayToDbValues = dctHitCounter },
                new DatenbankFeldInfo(DatenbankFeld.Zahlungshinweis, DatenbankFeldArt.String, "Zahlungshinweis", "ebay_beschreibungstemplate.PaymentInstructions", Tabelle.EbayBeschreibungsTemplate),
                new DatenbankFeldInfo(DatenbankFeld.PaypalEmail, DatenbankFeldArt.String, "PayPal-Email", "ebay_item.PayPalEmailAddress", Tabelle.EbayItem),
                new DatenbankFeldInfo(DatenbankFeld.Bearbeitungszeit, DatenbankFeldArt.Enumerable, "Bearbeitungszeit", "ebay_item.DispatchTimeMax", Tabelle.EbayItem)
                    { dctEnumerableDisplayToDbValues = dctDispatchTimeMax },
                new DatenbankFeldInfo(DatenbankFeld.Artikelstandort, DatenbankFeldArt.String, "Artikelstandort", "ebay_item.Location", Tabelle.EbayItem),
                new DatenbankFeldInfo(DatenbankFeld.Plz, DatenbankFeldArt.String, "PLZ (Artikel)", "ebay_item.PostalCode", Tabelle.EbayItem),
                new DatenbankFeldInfo(DatenbankFeld.Land, DatenbankFeldArt.Enumerable, "Land (Artikel)", "ebay_item.Country", Tabelle.EbayItem) { dctEnumerableDisplayToDbValues = Encapsulator.dctCountries },
                new DatenbankFeldInfo(DatenbankFeld.Schnellversand, DatenbankFeldArt.Enumerable, "Schnellversand", "ebay_item.GetItFast", Tabelle.EbayItem) { dctEnumerableDisplayToDbValues = dctEnumerableNullEins },
                new DatenbankFeldInfo(DatenbankFeld.VersandkostenUebernimmtVerkaeufer, DatenbankFeldArt.Enumerable, "Versandkosten übernimmt Verkäufer", "ebay_item.ShippingTerms", Tabelle.EbayItem)
                    { dctEnumerableDisplayToDbValues = dctEnumerableVersandkostenUebernimmtVerkaeufer },
                new DatenbankFeldInfo(DatenbankFeld.VersandregelInland, DatenbankFeldArt.Enumerable, "Versandregel (Inland)", "ebay_item.DiscountProfileID", Tabelle.EbayItem){ bEnumerableHasEmptyItem = true },
                new DatenbankFeldInfo(DatenbankFeld.VersandregelInternational, DatenbankFeldArt.Enumerable, "Versandregel (International)", "ebay_item.DiscountProfileIDInt", Tabelle.EbayItem){ bEnumerableHasEmptyItem = true },
                new DatenbankFeldInfo(DatenbankFeld.RuecknahmeAkzeptiert, DatenbankFeldArt.Enumerable, "Rücknahme akzeptiert", "ebay_item.nReturnPolicy", Tabelle.EbayItem){ dctEnumerableDisplayToDbValues = dctEnumerableNullEins },
                new DatenbankFeldInfo(DatenbankFeld.Angebotsnummer, DatenbankFeldArt.String, "Angebotsnummer", "ebay_item.ItemID", Tabelle.EbayItem),

                new DatenbankFeldInfo(DatenbankFeld.VersanddatenZahlungsmethoden, DatenbankFeldArt.Dialog, "Versanddaten/Zahlungsmethoden", "", Tabelle.NoTable)

            };

            /// <summary>
            /// Maps each table to the name used as prefix in the column expressions above;
            /// Tabelle.NoTable has no entry.
            /// </summary>
            private Dictionary<Tabelle, string> dctTabellenNamen = new Dictionary<Tabelle, string>() { { Tabelle.EbayItem, "ebay_item" }, { Tabelle.EbayBeschreibungsTemplate, "ebay_beschreibungstemplate" } };
            /// <summary>
            /// Default value text per field kind; only None, String and Numeric have entries here.
            /// </summary>
            private Dictionary<DatenbankFeldArt, string> dctDefaultWerte = new Dictionary<DatenbankFeldArt, string>() { { DatenbankFeldArt.None, "" }, { DatenbankFeldArt.String, "" }, { DatenbankFeldArt.Numeric, "0" } };

            /// <summary>
            /// Operations per field kind, with format templates where {0} takes the column
            /// expression and {1} the entered value. For example, Enthaelt on Angebotstitel with
            /// value Lampe gives "ebay_item.Title LIKE '%Lampe%'"; IstLeer and IstNichtLeer use no
            /// value at all. Enumerable and Dialog fields have just one entry each.
            /// </summary>
            private readonly List<OperationsInfo> lOperationsInfos = new List<OperationsInfo>()
            {
                new OperationsInfo(Operation.NichtZugeordnet, DatenbankFeldArt.None, "nicht zugeordnet", ""),

                new OperationsInfo(Operation.Enthaelt, DatenbankFeldArt.String, "enthält", "{0} LIKE '%{1}%'"),
                new OperationsInfo(Operation.EnthaeltNicht, DatenbankFeldArt.String, "enthält nicht", "{0} NOT LIKE '%{1}%'"),
                new OperationsInfo(Operation.IstGenauString, DatenbankFeldArt.String, "ist genau", "{0} = '{1}'"),
                new OperationsInfo(Operation.IstNichtGenau, DatenbankFeldArt.String, "ist nicht genau", "{0} != '{1}'"),
                new OperationsInfo(Operation.BeginntMit, DatenbankFeldArt.String, "beginnt mit", "{0} LIKE '{1}%'"),
                new OperationsInfo(Operation.BeginntNichtMit, DatenbankFeldArt.String, "beginnt nicht mit", "{0} NOT LIKE '{1}%'"),
                new OperationsInfo(Operation.EndetMit, DatenbankFeldArt.String, "endet mit", "{0} LIKE '%{1}'"),
                new OperationsInfo(Operation.EndetNichtMit, DatenbankFeldArt.String, "endet nicht mit", "{0} NOT LIKE '%{1}'"),
                new OperationsInfo(Operation.IstLeer, DatenbankFeldArt.String, "ist leer", "ISNULL({0}, '') = ''"),
                new OperationsInfo(Operation.IstNichtLeer, DatenbankFeldArt.String, "ist nicht leer", "ISNULL({0}, '') != ''"),

                new OperationsInfo(Operation.Gleich, DatenbankFeldArt.Numeric, "gleich", "{0} = {1}"),
                new OperationsInfo(Operation.KleinerAls, DatenbankFeldArt.Numeric, "kleiner als", "{0} < {1}"),
                new OperationsInfo(Operation.GroesserAls, DatenbankFeldArt.Numeric, "größer als", "{0} > {1}"),

                new OperationsInfo(Operation.IstGenauDateTime, DatenbankFeldArt.DateTime, "ist genau", "{0} = CONVERT(DATETIME, '{1}')"),
                new OperationsInfo(Operation.VorDem, DatenbankFeldArt.DateTime, "vor dem", "{0} < CONVERT(DATETIME, '{1}')"),
                new OperationsInfo(Operation.NachDem, DatenbankFeldArt.DateTime, "nach dem", "{0} > CONVERT(DATETIME, '{1}')"),

                new OperationsInfo(Operation.IstEnumerable, DatenbankFeldArt.Enumerable, "ist", "{0} = '{1}'"),

                new OperationsInfo(Operation.DummyDialog, DatenbankFeldArt.Dialog, "", "")
            };

            /// <summary>
            /// oMode.bMassenUpdate switches between filter-and-update rows with operations and rows
            /// without operations, where some fields get an option column instead. The optional
            /// lists default to empty lists.
            /// </summary>
            public ListViewHelperMassenUpdate(cylatroListViewEx lv, Mode oMode, int? nPkSelectedEbayUser = default(int?), bool bOfferAngebotspreisMenge = true, List<int> lPksEbayItem = null, List<string> lFilterFelder = null)
            {
                this.oMode = oMode;

                nPkSelectedEbayUserIn = nPkSelectedEbayUser;
                this.bOfferAngebotspreisMenge = bOfferAngebotspreisMenge;
                this.lPksEbayItem = lPksEbayItem ?? new List<int>();

                lFilterFelderIn = lFilterFelder ?? new List<string>();

                // The Encapsulator is built with the selected eBay user and item keys. It supplies
                // the shipping-rule dictionary and the shipping/payment dialog object used below.
                oEncapsulator = new Encapsulator(nPkSelectedEbayUserIn, lPksEbayItem);

                {
                    // Angebotspreis is added here, not in the initializer, because its kind
                    // depends on the mode. It ends up as the last catalogue entry.
                    DatenbankFeldInfo x = new DatenbankFeldInfo(DatenbankFeld.Angebotspreis, oMode.bMassenUpdate ? DatenbankFeldArt.Numeric : DatenbankFeldArt.Enumerable, "Angebotspreis", "ebay_item.StartPrice", Tabelle.EbayItem);

                    if (oMode.bMassenUpdate)
                    {
                        // In mass-update mode the price is a plain number, typed as money for the
                        // SQL parameter.
                        x.eSqlDbType = SqlDbType.Money;
                    }
                    else
                    {
                        // Otherwise the price is picked from fixed choices, and
                        // bWertIstSqlAusdruck marks the stored value as an SQL expression rather
                        // than a literal.
                        x.dctEnumerableDisplayToDbValues = dctEnumerableStandardEbayVerkaufspreis;
                        x.bWertIstSqlAusdruck = true;
                    }

                    lDatenbankFeldInfos.Add(x);
                }

                // muss nach Erstellung von lDatenbankFeldInfos  passieren
                getDatenbankFeldInfo(DatenbankFeld.VersandregelInland).dctEnumerableDisplayToDbValues = oEncapsulator.dctVersandregeln;
                getDatenbankFeldInfo(DatenbankFeld.VersandregelInternational).dctEnumerableDisplayToDbValues = oEncapsulator.dctVersandregeln;

                this.lv = lv;

                // Header IDs 1, 2 and 3 are the values both the double-click and the end-edit
                // switches dispatch on. None of the columns can be clicked or sorted.
                List<cylatroListViewExHeader> lHeader = new List<cylatroListViewExHeader>();
                lHeader.Add(new cylatroListViewExHeader(1, 0, cDatenbankFeld, cDatenbankFeld) { Size = 345, Clickable = false, Sortable = false, SQLDbType = System.Data.SqlDbType.VarChar });
                lHeader.Add(new cylatroListViewExHeader(2, 0, cOperationOption, cOperationOption) { Size = 245, Clickable = false, Sortable = false, SQLDbType = System.Data.SqlDbType.VarChar });
                lHeader.Add(new cylatroListViewExHeader(3, 0, cWert, cWert) { Size = 345, Clickable = false, Sortable = false, SQLDbType = System.Data.SqlDbType.VarChar });

                lv.setListViewHeader(lHeader);

                // Double-click opens an editor, and begin and end editing form a pair around every
                // edit. The refresh event only reapplies colours.
                lv.MouseDoubleClick += lv_MouseDoubleClick;
                lv.SubItemBeginEditing += lv_SubItemBeginEditing;
                lv.AfterCylatroSubItemEndEditing += lv_AfterCylatroSubItemEndEditing;
                lv.cylatroDataRefreshed += lv_cylatroDataRefreshed;
            }

            /// <summary>
            /// Picks an editor for the cell under the mouse; if c stays null, nothing is edited.
            /// The Dialog kind is the exception: it opens a modal dialog directly.
            /// </summary>
            void lv_MouseDoubleClick(object sender, MouseEventArgs e)
            {
                cylatroObject cylatroObject = lv.GetObjectAt(e.X, e.Y);

                DatenbankFeldInfo oDatenbankFeldInfo = getDatenbankFeldInfo(cylatroObject);

                ListViewItem lvi;
                int nSubItemIndex = lv.GetSubItemAt(e.X, e.Y, out lvi);

                Control c = null;

                switch (lv.GetHeaderByIndex(nSubItemIndex).HeaderID)
                {
                    case 1:
                        List<DatenbankFeld> lDatenbankfelder = new List<DatenbankFeld>();

                        // Candidates start as every DatenbankFeld enum value, and their display
                        // names are looked up one by one in the catalogue below.
                        foreach (DatenbankFeld value in typeof(DatenbankFeld).GetEnumValues())
                        {
                            lDatenbankfelder.Add(value);
                        }

                        // In mass-update mode every field may be chosen any number of times,
                        // except the dialog field.
                        if (oMode.bMassenUpdate)
                        {
                            lDatenbankfelder.Remove(DatenbankFeld.VersanddatenZahlungsmethoden);
                        }
                        else
                        {
                            // A new set, so the additions and removals below leave
                            // sSelectedDatenbankFelder untouched.
                            HashSet<DatenbankFeld> sDatenbankFpeldaRiacept = new HashSet<DatenbankFeld>(sSelectedDatenbankFelder);

                            // These fields are never offered outside mass-update mode, together
                            // with every field another row already uses.
                            sDatenbankFpeldaRiacept.addRange(new[] {
                                DatenbankFeld.Startzeit, DatenbankFeld.Endzeit, DatenbankFeld.Schnellversand, DatenbankFeld.Angebotsnummer });
                            
                            // Shipping rules come from the selected eBay user's data, so without a
                            // user they are hidden.
                            if (!nPkSelectedEbayUserIn.HasValue)
                            {
                                sDatenbankFpeldaRiacept.addRange(new[] { DatenbankFeld.VersandregelInland, DatenbankFeld.VersandregelInternational });
                            }

                            if (!bOfferAngebotspreisMenge)
                            {
                                sDatenbankFpeldaRiacept.addRange(new[] { DatenbankFeld.Angebotspreis, DatenbankFeld.Menge });
                            }

                            // NichtZugeordnet stays selectable so a row can be cleared. The row's
                            // own field stays so the combo still contains the current choice.
                            // Example: rows hold Angebotstitel and Menge; double-clicking the
                            // Menge row hides Angebotstitel but keeps Menge.
                            sDatenbankFpeldaRiacept.Remove(DatenbankFeld.NichtZugeordnet);
                            sDatenbankFpeldaRiacept.Remove(oDatenbankFeldInfo.eDatenbankFeld);

                            lDatenbankfelder.removeCollection(sDatenbankFpeldaRiacept);
                        }

                        c = new cylatroListViewExFilterComboBox();
                        ((cylatroListViewExFilterComboBox)c).fillPrimitive(lDatenbankfelder.Select(eDatenbankFeld => getDatenbankFeldInfo(eDatenbankFeld).cDatenbankFeldName).ToList());

                        break;
                    case 2:
                        // Column 2 holds the operation in mass-update mode. Otherwise only Menge
                        // uses it, as an option column.
                        if (oMode.bMassenUpdate)
                        {
                            List<string> lOperationen = getOperationen(cylatroObject);
                            // No combo box when only one operation fits, as with Enumerable
                            // fields, whose single operation is IstEnumerable.
                            if (lOperationen.Count > 1)
                            {
                                c = new cylatroListViewExFilterComboBox();
                                ((cylatroListViewExFilterComboBox)c).fillPrimitive(lOperationen);
                            }
                        }
                        else if (getDatenbankFeldInfo(cylatroObject).eDatenbankFeld == DatenbankFeld.Menge)
                        {
                            // Menge outside mass-update mode offers a user-defined value or one
                            // equal to the available quantity.
                            c = new cylatroListViewExFilterComboBox();
                            ((cylatroListViewExFilterComboBox)c).fillPrimitive(new[] { cBenutzerdefiniert, cGleichVerfuegbar }.ToList());
                        }
                        break;
                    case 3:
                        // Enumerable values are chosen from the dictionary's display keys only, so
                        // free text cannot be entered.
                        if (oDatenbankFeldInfo.eDatenbankFeldArt == DatenbankFeldArt.Enumerable)
                        {
                            c = new cylatroListViewExFilterComboBox();
                            ((cylatroListViewExFilterComboBox)c).fillPrimitive(oDatenbankFeldInfo.dctEnumerableDisplayToDbValues.Keys.ToList());
                        }
                        else if (oDatenbankFeldInfo.eDatenbankFeldArt == DatenbankFeldArt.Dialog)
                        {
                            // The dialog edits its own state modally. The cell then gets the
                            // default text back and the view is refreshed, without starting an
                            // in-place editor.
                            oEncapsulator.oVersanddatenZahlungsmethoden.ShowDialog();
                            cylatroObject.set(cWert, getDefaultWert(cylatroObject));
                            lv.refreshData();
                        }
                        else if (oDatenbankFeldInfo.eDatenbankFeldArt != DatenbankFeldArt.None)
                        {
                            // Empty and non-empty tests take no value, so no text box is opened
                            // for them.
                            if (!new[] { Operation.IstLeer, Operation.IstNichtLeer }.Contains(getOperationsInfo(cylatroObject).eOperation))
                            {
                                // Only the payment note gets a multi-line box.
                                c = new TextBox() { Multiline = oDatenbankFeldInfo.eDatenbankFeld == DatenbankFeld.Zahlungshinweis };

                            }
                        }
                        break;
                }

                if (c != null)
                {
                    lv.StartEditingOhneMoveEvents(c, lvi, nSubItemIndex, true);
                }
            }

            /// <summary>
            /// Records the row's field before any edit, so the end handler can tell whether column
            /// 1 actually changed.
            /// </summary>
            void lv_SubItemBeginEditing(object sender, cylatroSubItemEventArgs e)
            {
                eVorigesDatenbankFeld = getDatenbankFeldInfo(e.Object).eDatenbankFeld;
            }

            /// <summary>
            /// Resets the cells that depend on the edited one, then refreshes the view in every
            /// case.
            /// </summary>
            void lv_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
            {
                switch (e.Header.HeaderID)
                {
                    case 1:
                        DatenbankFeldInfo oDatenbankFeldInfo = getDatenbankFeldInfo(e.Object);
                        string cDefaultWert = getDefaultWert(e.Object);

                        // Only a real change of field resets the row; re-selecting the same field
                        // keeps its operation and value.
                        if (oDatenbankFeldInfo.eDatenbankFeld != eVorigesDatenbankFeld)
                        {
                            if (oMode.bMassenUpdate)
                            {
                                // The first operation offered for the new field becomes the row's
                                // operation.
                                e.Object.set(cOperation, getOperationen(e.Object)[0]);
                            }
                            else if (oDatenbankFeldInfo.eDatenbankFeld == DatenbankFeld.Menge)
                            {
                                // A newly chosen Menge starts with the user-defined option.
                                e.Object.set(cOption, cBenutzerdefiniert);
                            }
                            e.Object.set(cWert, cDefaultWert);
                        }
                        
                        // Runs after every column-1 edit outside mass-update mode: once no row
                        // uses the shipping/payment field, the dialog object held by the
                        // Encapsulator is dropped.
                        if (!oMode.bMassenUpdate && !sSelectedDatenbankFelder.Contains(DatenbankFeld.VersanddatenZahlungsmethoden))
                        {
                            oEncapsulator.oVersanddatenZahlungsmethoden = null;
                        }

                        break;
                    case 2:
                        // The value is reset in two cases: in mass-update mode when the operation
                        // became IstLeer or IstNichtLeer, and outside it when the row's field is
                        // Menge. Every other combination leaves at the inner break. Example: mass
                        // update with enthält leaves the value, but ist leer clears it.
                        if (!oMode.bMassenUpdate || !new[] { Operation.IstLeer, Operation.IstNichtLeer }.Contains(getOperationsInfo(e.Object).eOperation))
                        {
                            if (oMode.bMassenUpdate || getDatenbankFeldInfo(e.Object).eDatenbankFeld != DatenbankFeld.Menge)
                            {
                                break;
                            }
                        }
                        e.Object.set(cWert, getDefaultWert(e.Object));
                        break;
                    case 3:
                        // Typed text is replaced by what getValidInput returns for this row.
                        e.Object.set(cWert, getValidInput(e.Object));
                        break;
                }

                lv.refreshData();
            }

            /// <summary>
            /// After each data refresh the row colours are reapplied.
            /// </summary>
            void lv_cylatroDataRefreshed(cylatroDataRefreshed e)
            {
                setColorsForListView();
            }
        }
    }
}

/*
 * Builds and drives a three-column list view for editing eBay item update rules: each row's first
 * column picks a database field, the second an entry from Kq2dNKX8KHG, and the third a value. The
 * constructor stores the mode and selection, registers an Angebotspreis column whose type depends
 * on mass-update versus single-item mode, loads shipping-rule values from oIndex, sets the headers
 * and hooks three list-view events. A double-click records the row's current field or operation in
 * oDatenbankFeldAlt or oOperationAlt before opening an editor. The end-editing handler compares
 * against those stored values to reset dependent row values, so the two handlers must run in that
 * order.
 */
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using prireTec;
using lormeDor;
using mellaRel.ShortCuts;
using mellaRel.StyleFramework;
using lanvaFen;
using cylatroUbiquityToolbox;

namespace melveFen.Classes.Ebay {
    public partial class EbayHelper {
        public partial class ListViewHelperMassenUpdate {
            /// <summary>
            /// Everything the event handlers read (iMode, nTorsatornId, ESvdNkh26hc, oIndex,
            /// oCylatroListView) is assigned here before the handlers are subscribed at the end.
            /// </summary>
            [SuppressMessage("ReSharper", "RedundantExplicitParamsArrayCreation")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ListViewHelperMassenUpdate(cylatroListViewEx lv, Mode oMode, int? nPkSelectedEbayUser = null, bool bOfferAngebotspreisMenge = true, List<int> lPksEbayItem = null, List<string> lFilterFelder = null) {
                iMode = oMode;
                nTorsatornId = nPkSelectedEbayUser;
                ESvdNkh26hc = bOfferAngebotspreisMenge;
                // Null lists become empty lists so later code needs no null checks; oIndex
                // still receives the raw, possibly null, argument.
                lIds = lPksEbayItem ?? new List<int>();
                ClCdNH2OWum = lFilterFelder ?? new List<string>();
                oIndex = new a35ytpRxpYtklwT7cl(nTorsatornId, lPksEbayItem);

                // The Angebotspreis type depends on the mode: mass update gets Numeric with SqlTyp
                // Money, while single-item update gets Money with a value list from D8jdNXykBBY
                // and fQbdElZe1UG set.
                var oDatenbankfeldArtKonstruktor = new DatenbankFeldInfo(DatenbankFeld.Angebotspreis,
                    oMode.bMassenUpdate ? DatenbankFeldArt.Numeric : DatenbankFeldArt.Money,
                    ebayLang.Angebotspreis, ebayLang.Angebotspreis, Tabelle.EbayItem);

                if(oMode.bMassenUpdate) {
                    oDatenbankfeldArtKonstruktor.SqlTyp = SqlDbType.Money;
                } else {
                    oDatenbankfeldArtKonstruktor.Werte = D8jdNXykBBY;
                    oDatenbankfeldArtKonstruktor.fQbdElZe1UG = true;
                }
                lColumns.Add(oDatenbankfeldArtKonstruktor);

                // Each shipping-rule field gets its own result from oIndex.dLfdNS23pk0(), and
                // oIndex was built from the selected user id and the item ids.
                getDatenbankFeldInfo(DatenbankFeld.VersandregelInland).Werte = oIndex.dLfdNS23pk0();
                getDatenbankFeldInfo(DatenbankFeld.VersandregelInternational).Werte =
                    oIndex.dLfdNS23pk0();

                // The handlers read the list view through this field rather than through their
                // sender argument.
                oCylatroListView = lv;
                lv.setListViewHeader(new List<cylatroListViewExHeader> {
                    new cylatroListViewExHeader(1,0,ebayLang.Feldbezeichnung, ebayLang.FeldbezeichnungTooltip) {Size = 345, Clickable = false, Sortable = false, SQLDbType = SqlDbType.VarChar},
                    new cylatroListViewExHeader(2,0,ebayLang.AusgewaehlteEintraege, ebayLang.AusgewaehlteEintraegeTooltip ) {Size = 230, Clickable = false, Sortable = false, SQLDbType = SqlDbType.VarChar},
                    new cylatroListViewExHeader(3,0,ebayLang.Aktion, ebayLang.AktionTooltip) {Size = 360, Clickable = false, Sortable = false, SQLDbType = SqlDbType.VarChar},
                });
                // Double-click opens an editor, end-editing fixes up dependent row values, and a
                // data refresh forwards to ILndNQ7cigA.
                lv.MouseDoubleClick += LvOnMouseDoubleClick;
                lv.AfterCylatroSubItemEndEditing += LvOnAfterCylatroSubItemEndEditing;
                lv.cylatroDataRefreshed += LvOnjtlDataRefreshed;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SuppressMessage("ReSharper", "SwitchStatementMissingSomeCases")]
            private void LvOnMouseDoubleClick(object c, MouseEventArgs e) {
                // Hit-tests the click position for both the row object and the sub-item index;
                // both are used below.
                var oObject = oCylatroListView.GetObjectAt(e.X, e.Y);
                DatenbankFeldInfo oDatenbankfeldArtKonstruktor = getDatenbankFeldInfo(oObject);

                ListViewItem lviLastSubItemEditing;
                int nSubItem = oCylatroListView.GetSubItemAt(e.X, e.Y, out lviLastSubItemEditing);

                Control cEditControl = null;

                // The switch uses the header's HeaderID (1, 2 or 3 as set in the constructor), not
                // the raw sub-item index.
                int nHeaderIndex = oCylatroListView.GetHeaderByIndex(nSubItem).HeaderID;

                switch(nHeaderIndex) {
                    case 1:
                        // Remembered so the end-editing handler can tell whether the user actually
                        // picked a different field.
                        oDatenbankFeldAlt = oDatenbankfeldArtKonstruktor.eDatenbankFeld;

                        List<DatenbankFeld> lFelder = new List<DatenbankFeld>();
                        // Every enum value is a candidate at first, and the mode decides which
                        // ones are then taken out.
                        foreach(DatenbankFeld dbFeld in typeof(DatenbankFeld).GetEnumValues()) {
                            lFelder.Add(dbFeld);
                        }

                        if(iMode.bMassenUpdate) {
                            // In mass-update mode only this one field is withheld.
                            lFelder.Remove(DatenbankFeld.VersanddatenZahlungsmethoden);
                        } else {
                            // Exclusion set starts from getDataObjectListDatenbankFelder() and grows by the
                            // condition-dependent fields below; a HashSet keeps duplicates from
                            // the several addRange calls harmless.
                            var hs = new HashSet<DatenbankFeld>(getDataObjectListDatenbankFelder());
                            //Bei Einzel-Artikel-Update brauchen wir diese Felder nicht
                            hs.addRange(new [] {
                                DatenbankFeld.Startzeit, DatenbankFeld.Endzeit, DatenbankFeld.Schnellversand,
                                DatenbankFeld.Angebotsnummer
                            });

                            // With no selected eBay user, the two shipping-rule fields are
                            // excluded.
                            if(nTorsatornId == null) {
                                hs.addRange(new[] {
                                    DatenbankFeld.VersandregelInland, DatenbankFeld.VersandregelInternational
                                });
                            }
                            // When ESvdNkh26hc is false, offer price and offer quantity are not
                            // offered.
                            if(!ESvdNkh26hc) {
                                hs.addRange(new[] {
                                    DatenbankFeld.Angebotspreis, DatenbankFeld.Angebotsmenge
                                });
                            }
                            // These removals keep NichtZugeordnet and the row's own current field
                            // selectable; for example a row already showing Startzeit still lists
                            // Startzeit even though it is otherwise excluded.
                            hs.Remove(DatenbankFeld.NichtZugeordnet);
                            hs.Remove(oDatenbankfeldArtKonstruktor.eDatenbankFeld);
                            lFelder.removeCollection(hs);
                        }

                        // The combo box shows display names from GetDatenfeldName, not the raw
                        // enum values.
                        cEditControl = new cylatroListViewExFilterComboBox();
                        ((cylatroListViewExFilterComboBox)cEditControl)
                            .fillPrimitive(lFelder.Select(GetDatenfeldName).ToList());
                        break;

                    case 2:

                        // The combo box appears only when Kq2dNKX8KHG returns more than one entry;
                        // with zero or one the cell is not editable, though oOperationAlt is still
                        // recorded.
                        var lUsedTables = Kq2dNKX8KHG(oObject);
                        oOperationAlt = getOperationsInfo(oObject).eOperation;

                        if(lUsedTables.Count > 1) {
                            cEditControl = new cylatroListViewExFilterComboBox();
                            ((cylatroListViewExFilterComboBox)cEditControl).fillPrimitive(lUsedTables);
                        }

                        break;

                    case 3:
                        // The field kind decides the editor: Enumerable gets a combo box of the
                        // value keys, Dialog opens a modal dialog and then writes Beschreibung
                        // with no inline editor, and any other assigned kind gets a text box.
                        if(oDatenbankfeldArtKonstruktor.eDatenbankFeldArt == DatenbankFeldArt.Enumerable) {
                            cEditControl = new cylatroListViewExFilterComboBox();
                            ((cylatroListViewExFilterComboBox) cEditControl).fillPrimitive(oDatenbankfeldArtKonstruktor.Werte.Keys.ToList());

                        } else if(oDatenbankfeldArtKonstruktor.eDatenbankFeldArt == DatenbankFeldArt.Dialog) {
                            oIndex.FD1dNGKXmug().ShowDialog();
                            oObject.set("Beschreibung", ekLdN2mD8G4(oObject));
                            oCylatroListView.refreshData(false);
                        } else if(oDatenbankfeldArtKonstruktor.eDatenbankFeldArt != DatenbankFeldArt.NichtZugeordnet) {
                            // IstLeer, IstNichtLeer and GleichVerfuegbar get no text box, so their
                            // parameter cannot be typed in this column.
                            if(getOperationsInfo(oObject).eOperation != Operation.IstLeer
                                && getOperationsInfo(oObject).eOperation != Operation.IstNichtLeer
                                && getOperationsInfo(oObject).eOperation != Operation.GleichVerfuegbar) {
                                cEditControl = new TextBox {
                                    Multiline = oDatenbankfeldArtKonstruktor.eDatenbankFeld ==
                                                DatenbankFeld.Zahlungshinweis
                                };
                            }
                        }

                        break;
                }

                // Cases that build no control (a Dialog field, a single operation, a parameterless
                // operation) leave the cell unedited.
                if(cEditControl != null) {
                    oCylatroListView.StartEditingOhneMoveEvents(cEditControl, lviLastSubItemEditing, nSubItem, true);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void LvOnAfterCylatroSubItemEndEditing(object c, cylatroSubItemEndEditingEventArgs e) {
                // The row's field info is read after the edit, so it reflects the newly chosen
                // field.
                DatenbankFeldInfo oDatenbankfeldArtKonstruktor = getDatenbankFeldInfo(e.Object);

                switch(e.Header.HeaderID) {
                    case 1:
                        // A changed field gets the first entry from Kq2dNKX8KHG as its operator
                        // and a parameter from ekLdN2mD8G4; if the field is unchanged, both are
                        // kept.
                        if(oDatenbankfeldArtKonstruktor.eDatenbankFeld != oDatenbankFeldAlt) {
                            //DatenbankFeld ändern, dann löschen wir den Operator und den Parameter, bzw
                            //ändern diese auf die Standard-Werte
                            e.Object.set("AktOperator", Kq2dNKX8KHG(e.Object)[0]);
                            e.Object.set("AktParam", ekLdN2mD8G4(e.Object));
                        }
                        // In single-item mode, once VersanddatenZahlungsmethoden is no longer
                        // among getDataObjectListDatenbankFelder(), the value held in oIndex is cleared with null.
                        if(!iMode.bMassenUpdate) {
                            if(!getDataObjectListDatenbankFelder().Contains(DatenbankFeld.VersanddatenZahlungsmethoden)) {
                                oIndex.fN1dNgvKFm1(null);
                            }
                        }
                        break;

                    case 2:

                        var oOperation = getOperationsInfo(e.Object).eOperation;
                        // oOperationAlt holds this row's operation from before the edit; the parameter
                        // is reset only when the operation actually changed.
                        if(oOperation != oOperationAlt) {
                            // Example: switching a row from any other operation to IstLeer resets
                            // AktParam, and in single-item mode any operation change on
                            // Angebotsmenge also resets it.
                            if(oOperation == Operation.IstLeer || oOperation == Operation.IstNichtLeer
                                || (
                                    !iMode.bMassenUpdate && oDatenbankfeldArtKonstruktor.eDatenbankFeld == DatenbankFeld.Angebotsmenge
                                    )
                                ) {
                                e.Object.set("AktParam", ekLdN2mD8G4(e.Object));
                            }
                        }
                        // Stored after the comparison so it matches the row's current operation.
                        oOperationAlt = oOperation;

                        break;

                    case 3:
                        // After a value edit, CachedDisplay is recomputed from the row through
                        // Y7cdNM8kS4e.
                        e.Object.set("CachedDisplay", Y7cdNM8kS4e(e.Object));
                        break;
                }

                // All three cases end with this refresh, so changed row values show right away.
                oCylatroListView.refreshData(false);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void LvOnjtlDataRefreshed(cylatroDataRefreshed c) {
                // Every data refresh of the list view is forwarded here.
                ILndNQ7cigA();
            }
        }
    }
}

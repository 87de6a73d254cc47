/*
 * Builds and runs bulk updates of eBay offer data from the rows of a list view, where each row
 * holds a field label in colFeld, an operation label in colOperation and a value in
 * colAktualisierung. The helpers map those labels back to definitions through lColumns and
 * getOperationen, so every label must match exactly one definition. addRow and deleteRows edit the
 * rows, and getSqlAndAddDatenbankfeldName turns one row into a filter fragment. executeUpdateSql
 * first groups the assignments by table, then sends one command text per batch of up to 100 item
 * ids and logs each batch. Values are prepared by getValueFromlrvUpdateOperation, which can swap
 * them for parameters from a shared SqlDbParameterManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using privaNix;
using prireTec;
using prireTec.classes.cylatroDatenClasses;
using prireTec.classes.solsaTec;
using mellaRel;
using lanvaFen;
using lanvaFen.Linq;
using talteNorWPF;

namespace melveFen.Classes.Ebay
{
    public partial class EbayHelper
    {
        public partial class ListViewHelperMassenUpdate
        {
            #region cylatroListView

            #region Steuerung: CRUD-Operationen

            /// <summary>
            /// Eine Zeile hinzufügen
            /// </summary>
            public void addRow()
            {
                // The row list is read, extended and handed back through setDataObjectList, so the
                // view shows the new row.
                cylatroObjectList<cylatroObject> c = oCylatroListView.DataObjectList;

                cylatroObject d = new cylatroObject();

                // A new row starts with the labels of the NichtZugeordnet field and operation, so
                // later label lookups resolve it to "unassigned"; Single throws if lColumns does
                // not hold exactly one definition for that field.
                d.add("colFeld", getDatenbankFeldFromSelectedLine(DatenbankFeld.NichtZugeordnet).Beschriftung);
                d.add("colOperation", getOperationFromSelectedLine(Operation.NichtZugeordnet).BeschriftungNormal);
                d.add("colAktualisierung", "");

                c.Add(d);
                oCylatroListView.setDataObjectList(c, false);
            }

            /// <summary>
            /// Zeilen löschen
            /// </summary>
            public void deleteRows()
            {
                // When nothing is selected, an error names the table for the current mode and the
                // method returns with the rows unchanged.
                if (oCylatroListView.SelectedCYLATROObjects.getCount() == 0)
                {
                    cylatroMessageBox.Show(string.Format("Keine Zeile(n) markiert!" + Environment.NewLine +
                                                     "Bitte markieren Sie die zu löschende Eintragung in der {0}",
                                                     iMode.bMassenUpdate ? "Eingabetabelle 'Massen-Update'." : "Tabelle."), 
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                    return;
                }

                // Each selected row is mapped back to its DatenbankFeld through its colFeld label.
                List<DatenbankFeld> l =
                    oCylatroListView.SelectedCYLATROObjects.lObject.Select(o => getDatenbankFeldFromSelectedLine(o).Feld).ToList();

                // Confirmation is asked only if at least one selected row has an assigned field;
                // rows that are all NichtZugeordnet are removed without a prompt.
                if (!l.All(o => o == DatenbankFeld.NichtZugeordnet))
                {
                    DialogResult r =
                        cylatroMessageBox.Show(string.Format("Die Eintragung(en) werden gelöscht." + Environment.NewLine +
                                                         "Solche Zeilen, die nicht für {0}" +
                                                         " vorgesehen sind, können nur kontrolliert aus der Datenbank entfernt" +
                                                         Environment.NewLine + "werden." + Environment.NewLine +
                                                         "Möchten Sie diese Eintragung(en) löschen?",
                                                         iMode.bMassenUpdate ? "ein Massen-Update" : "Angebotsstandards"),
                                           MessageBoxButtons.OKCancel,
                                           MessageBoxIcon.Exclamation,
                                           MessageBoxDefaultButton.Button1);

                    // Cancelling leaves every row in place.
                    if (r != DialogResult.OK) return;

                    // Outside bulk-update mode, deleting a shipping and payment row calls
                    // oIndex.update(null) before the rows are removed.
                    if (!iMode.bMassenUpdate && l.Contains(DatenbankFeld.VersanddatenZahlungsmethoden))
                    {
                        oIndex.update(null);
                    }
                }

                cylatroObjectList<cylatroObject> c = oCylatroListView.DataObjectList;

                // Only the selected objects are taken out of the list; the other rows keep their
                // order.
                c.lObject.removeCollection(oCylatroListView.SelectedCYLATROObjects.lObject);

                oCylatroListView.setDataObjectList(c, false);
            }

            #endregion Steuerung: CRUD-Operationen

            #region Steuerung ListView: Hilfsmethoden

            /// <summary>
            /// Formats one row into a fragment using the operation's FormatierungsString, with {0}
            /// as the column and {1} as the value, and adds the field label to the caller's
            /// lFilterFelder as a side effect. Example: a String field with ColumnName "Titel" and
            /// value O'Neil gives column "Titel_Update" and value "O''Neil".
            /// </summary>
            public string getSqlAndAddDatenbankfeldName(cylatroObject oCylatroObject, List<string> lFilterFelder)
            {
                DatenbankFeldDefinition f = getDatenbankFeldFromSelectedLine(oCylatroObject);

                string sFeldNameUpdate = f.ColumnName;

                // Both suffixes can apply, and always in this order, giving for example
                // "Titel_Update_ZuRueckSetzen".
                if (f.FeldArt == DatenbankFeldArt.String) sFeldNameUpdate += "_Update";
                if (f.UpdateZuruecksetzen) sFeldNameUpdate += "_ZuRueckSetzen";

                if (f.FeldArt != DatenbankFeldArt.NichtZugeordnet)
                {
                    // The label goes in square brackets, and only for assigned fields.
                    lFilterFelder.Add("[" + f.Beschriftung + "]");
                }

                // No parameter manager is passed, so the value is written as text into the
                // fragment instead of as a parameter name.
                string sNeuInhalt = getValueFromlrvUpdateOperation(oCylatroObject);

                if (f.FeldArt != DatenbankFeldArt.NichtZugeordnet)
                {
                    // For String fields each single quote is doubled, so the value stays inside a
                    // SQL string literal.
                    return string.Format(getOperationFromSelectedLine(oCylatroObject).FormatierungsString,
                                                sFeldNameUpdate,
                                                f.FeldArt == DatenbankFeldArt.String ? sNeuInhalt.Replace("'", "''") : sNeuInhalt);
                }

                // Unassigned rows give an empty fragment.
                return "";
            }

            #region SQL-Ausführung

            /// <summary>
            /// Führt das generierte Sql für das Update tatsächlich aus
            /// </summary>
            /// <param name="bVariationen">False: es wird der variationslose Teil des Sql ausgeführt - andernfalls wird _Variationen Teil ausgeführt</param>
            public void executeUpdateSql(bool bVariationen = false)
            {
                // These flags are collected in the first pass over the rows and decide the text of
                // the statements built in the second pass.
                bool bItemUpdateEnthalten = false;
                bool bPreisUpdateEnthalten = false;
                bool bMengeUpdateEnthalten = false;
                bool bMengeZuweisungEnthalten = false;

                // One parameter manager serves all batches; its parameters are passed to every
                // execution.
                SqlDbParameterManager m = new SqlDbParameterManager();

                // Maps each target table to its SET assignments, so each table gets one UPDATE per
                // batch no matter how many rows point to it.
                Dictionary<Tabelle, List<string>> d = new Dictionary<Tabelle, List<string>>();

                foreach (cylatroObject jo in oCylatroListView.DataObjectList)
                {
                    DatenbankFeldDefinition f = getDatenbankFeldFromSelectedLine(jo);
                    OperationDefinition o = getOperationFromSelectedLine(jo);

                    // Rows without an assigned field add nothing to the statements.
                    if (f.Feld != DatenbankFeld.NichtZugeordnet)
                    {
                        // bei einer Versandseinstellung die zwischengespeicherten Verknüpfungen zum Angebot aktualisieren
                        bool bLinks = false;

                        if (f.Feld == DatenbankFeld.VersanddatenZahlungsmethoden)
                        {
                            // A shipping and payment row whose value is "0" is skipped completely:
                            // it sets no flag and its label is not logged.
                            if (jo.get("colAktualisierung", true) == "0")
                            {
                                continue;
                            }

                            // Other shipping and payment rows target EbayItem, and
                            // bItemUpdateEnthalten makes every batch append the form's linking
                            // SQL.
                            bItemUpdateEnthalten = true;
                            bLinks = true;
                        }

                        if (f.Feld == DatenbankFeld.Angebotspreis) bPreisUpdateEnthalten = true;

                        if (f.Feld == DatenbankFeld.Angebotsmenge)
                        {
                            bMengeUpdateEnthalten = true;

                            // A quantity assignment with Zuweisung changes which FROM clause is
                            // used later.
                            if (o.Typ == Operation.Zuweisung)
                                bMengeZuweisungEnthalten = true;
                        }

                        // Shipping and payment rows always go to EbayItem; other rows go to the
                        // table of their field definition.
                        Tabelle t = bLinks ? Tabelle.EbayItem : f.Tabelle;

                        List<string> lsSqlUpdateForTable;

                        if (!d.TryGetValue(t, out lsSqlUpdateForTable))
                        {
                            lsSqlUpdateForTable = new List<string>();
                            d.Add(t, lsSqlUpdateForTable);
                        }

                        // Shipping and payment rows add the ready statements from the form's
                        // lUpdateSqlsForEbayItem; other rows add "column = value", where the value
                        // may be a parameter name from m.
                        if (bLinks)
                        {
                            lsSqlUpdateForTable.AddRange(oIndex.getForm().lUpdateSqlsForEbayItem);
                        }
                        else lsSqlUpdateForTable.Add(f.ColumnName + " = " + getValueFromlrvUpdateOperation(jo, false, m));

                        // Labels added to ClCdNH2OWum appear in the log under "betroffene Felder".
                        ClCdNH2OWum.Add(f.Beschriftung);
                    }
                }

                // Ids are sent in batches of 100, so 250 ids give three executions of 100, 100 and
                // 50 ids.
                foreach (List<int> lIDs in lIds.InSetsOf(100))
                {
                    StringBuilder b = new StringBuilder();

                    // Ids 1, 2 and 3 become "(1, 2, 3)", used in each WHERE clause and in the
                    // added markers.
                    string sTemp = string.Format("({0})", string.Join(", ", lIDs));

                    foreach (KeyValuePair<Tabelle, List<string>> s in d)
                    {
                        b.Append("UPDATE ");
                        // The value that jJQdNynQDwk holds for the table key is written after
                        // UPDATE.
                        b.Append(string.Format("{0} SET ", jJQdNynQDwk[s.Key]));

                        foreach (string ss in s.Value)
                        {
                            b.Append(string.Format("{0}{1}", ss, ", "));
                        }

                        // Cuts the trailing separator, so "a = 1, b = 2, " becomes "a = 1, b = 2".
                        b.removeSuffix(", ".Length);

                        b.Append(Environment.NewLine);

                        // Only the template table gets its own FROM clause.
                        if (s.Key == Tabelle.EbayBeschreibungsTemplate)
                        {
                            b.Append("FROM obj_ebaybeschreibungstemplate ");
                        }

                        // Zuordnung für Update des Angebotspreises oder der Angebotsmenge zu ebay_Item
                        bool bPreisOderMengeUpdateAufItem = s.Key == Tabelle.EbayItem ? bPreisUpdateEnthalten : false;

                        // For EbayItem, a quantity update outside bulk-update mode adds a join on
                        // mainreference. With Zuweisung the join is added only for running offers
                        // and also groups by anzahl as variations; without Zuweisung it carries
                        // just the offer count. bPreisOderMengeUpdateAufItem is true for a price
                        // update on EbayItem or when one of these joins is added.
                        if (s.Key == Tabelle.EbayItem)
                        {
                            if (bMengeUpdateEnthalten && !iMode.bMassenUpdate)
                            {
                                if (bMengeZuweisungEnthalten)
                                {
                                    if (iMode.bAngeboteLaufende)
                                    {
                                        b.Append(
                                            "FROM ebay_item LEFT OUTER JOIN (SELECT anzahl variations, mainreference, COUNT(1) offers FROM ebay_item GROUP BY anzahl, mainreference) q5 ON ebay_item.mainreference = q5.mainreference ");

                                        bPreisOderMengeUpdateAufItem = true;
                                    }
                                }
                                else
                                {
                                    b.Append("FROM ebay_item LEFT OUTER JOIN (SELECT mainreference, COUNT(1) offers FROM ebay_item GROUP BY mainreference) q5 ON ebay_item.mainreference = q5.mainreference ");

                                    bPreisOderMengeUpdateAufItem = true;
                                }
                            }
                        }

                        // The flag only adds a line break before WHERE.
                        if (bPreisOderMengeUpdateAufItem)
                        {
                            b.Append("\r\n");
                        }

                        // Every table statement is limited to the batch's item ids and ends with a
                        // semicolon.
                        b.Append(string.Format("WHERE item_id IN {0};", sTemp));
                    }

                    // Linking SQL for the batch's ids is appended after all table statements.
                    if (bItemUpdateEnthalten)
                    {
                        b.Append(oIndex.getForm().getSqlForLinkingTables(lIDs));
                    }

                    // For running offers, &-prefixed markers follow the SQL. With ids 7 and 8 the
                    // text is "&partial;(7,
                    // 8)&indent1;&db_prepare_partial=7&indent1;&db_prepare_partial=8&indent0;&indent0;&db_prepare=0&partial;(7,
                    // 8)".
                    if (iMode.bAngeboteLaufende && b.Length > 0)
                    {
                        b.Append(string.Format("&partial;{0}", sTemp));

                        foreach (int i in lIDs)
                        {
                            b.Append(string.Format("&indent1;&db_prepare_partial={0}", i));
                        }

                        b.Append(string.Format("&indent0;&indent0;&db_prepare={0}&partial;{1}", 0, sTemp));
                    }

                    // The variation part is added only when bVariationen is set and at least one
                    // price or quantity row exists.
                    if (bVariationen)
                    {
                        // Achtung: wird der Preis gesetzt, müssen auch die Varianten aktualisiert werden!
                        if (bMengeUpdateEnthalten || bPreisUpdateEnthalten)
                        {
                            // sb is the same builder as b, so everything below goes into the batch
                            // text.
                            StringBuilder sb = b;

                            sb.Append("&partial;");

                            bool bIstMengeUpdate = false;
                            bool bProcessed = false;
                            string sNewValue;

                            // The loop walks all rows again for each batch and asks for values
                            // with bVariationen true, so a quantity row without Zuweisung yields
                            // "(varkombi.lager)".
                            foreach (cylatroObject jo in oCylatroListView.DataObjectList)
                            {
                                sNewValue = null;

                                switch (getDatenbankFeldFromSelectedLine(jo).Feld)
                                {
                                    case DatenbankFeld.Angebotsmenge:
                                        // For quantity, both flags are set only with
                                        // GleichVerfuegbar or for running offers; a price row
                                        // always sets bIstMengeUpdate but never bProcessed.
                                        sNewValue = "&varkombi.lager" + "=";

                                        if (getOperationFromSelectedLine(jo).Typ == Operation.GleichVerfuegbar ||
                                            iMode.bAngeboteLaufende)
                                        {
                                            bIstMengeUpdate = true;
                                            bProcessed = true;
                                        }
                                        break;

                                    case DatenbankFeld.Angebotspreis:
                                        sNewValue = "&varkombi.aufpreis" + "=";
                                        bIstMengeUpdate = true;
                                        break;
                                }

                                if (sNewValue != null)
                                {
                                    // A price row with value 5 gives
                                    // "&db_modify&field1=&varkombi.aufpreis=&value1=5&partial;",
                                    // where the value may be a parameter name from m.
                                    sb.Append(string.Format("&db_modify&field1={0}&value1={1}{2}",
                                                            sNewValue,
                                                            getValueFromlrvUpdateOperation(jo, true, m),
                                                            "&partial;"));
                                }
                            }

                            // Removes the &partial; after the last modify entry.
                            sb.removeSuffix(("&partial;").Length);

                            sb.Append("&db_persist&db_prepare=0");

                            // &varkombi_update=1 is added when a price row or a qualifying
                            // quantity row was seen.
                            if (bIstMengeUpdate)
                            {
                                sb.Append("&varkombi_update=1");
                            }

                            // bProcessed puts &partial; before the filter, but only for the
                            // quantity case.
                            if (bProcessed)
                            {
                                sb.Append("&partial;");
                            }

                            // The variation entries are limited to the batch's ids.
                            sb.Append(string.Format("&db_filter={0}", sTemp));
                        }
                    }

                    string sSql = b.ToString();

                    // A batch whose text is empty is neither executed nor logged.
                    if (!string.IsNullOrEmpty(sSql))
                    {
                        // The whole batch text runs as one call, together with all parameters
                        // collected so far in m.
                        DB.executeNonQuery(sSql, m.getSqlDbParameters());

                        // The log entry names the mode description, the number of ids in this
                        // batch, the labels in ClCdNH2OWum and POodNwDmpCh, and whether the
                        // variation part was requested.
                        zenreNo.Log(LogMessageBuilder.concat(new string[]
                            {
                                "Änderung am eBay-",
                                iMode.cDescription,
                                string.Format(" in {0} Datensätzen", lIDs.Count),
                                string.Format(Environment.NewLine + "betroffene Felder: {0}",
                                        string.Join(Environment.NewLine, ClCdNH2OWum)),
                                string.Format(Environment.NewLine + "abgelehnte Felder: {0}",
                                        string.Join(Environment.NewLine, POodNwDmpCh)),
                                string.Format(Environment.NewLine + "Update-Statement (angebotslose Eintragungen): {0}",
                                        bVariationen ? "Variationen" : "keine Variationen")
                            }),
                            zenreNo.Typ.CYLATROAdmin, zenreNo.Vorgang.eBayChanged, 0
                        );
                    }
                }
            }

            #endregion SQL-Ausführung

            #region Zugriff auf die Eigenschaften der selektierten ListView-Zeile

            /// <summary>
            /// Returns true at the first row with an assigned field; an empty list gives false.
            /// </summary>
            public bool existUpdateSqls()
            {
                foreach (cylatroObject jo in oCylatroListView.DataObjectList)
                {
                    if (getDatenbankFeldFromSelectedLine(jo).Feld != DatenbankFeld.NichtZugeordnet)
                        return true;
                }

                return false;
            }

            DatenbankFeldDefinition getDatenbankFeldFromSelectedLine(DatenbankFeld eDatenbankFeld)
            {
                // Single throws if no definition, or more than one, has this field.
                return lColumns.Single(c => c.Feld == eDatenbankFeld);
            }

            /// <summary>
            /// Auslesen des gesamten Datenobjekts (aus einer Datenzeile der cylatroListView) für das gewählte Datenbankfeld
            /// </summary>
            DatenbankFeldDefinition getDatenbankFeldFromSelectedLine(cylatroObject oCylatroObject)
            {
                // Matching is by label text, so labels in lColumns must be unique and a row whose
                // label matches none throws.
                return lColumns.Single(c => c.Beschriftung == oCylatroObject.get("colFeld", true));
            }

            OperationDefinition getOperationFromSelectedLine(cylatroObject oCylatroObject)
            {
                // sImdN9JMrIO is tested first; any other label must match exactly one entry of
                // getOperationen, or Single throws.
                Func<OperationDefinition, bool> p = c => c.BeschriftungNormal == oCylatroObject.get("colOperation", true);

                if (p(sImdN9JMrIO)) return sImdN9JMrIO;

                return getOperationen().Single(p);
            }

            OperationDefinition getOperationFromSelectedLine(Operation o)
            {
                // Needs exactly one operation of this type in getOperationen.
                return getOperationen().Single(c => c.Typ == o);
            }

            List<string> getOperationenFromSelectedLine(cylatroObject oCylatroObject)
            {
                // Offers those operation labels whose FeldArten include the row's field type; the
                // field definition is looked up again for each operation.
                List<string> l = getOperationen()
                    .Where(c => c.FeldArten.Contains(getDatenbankFeldFromSelectedLine(oCylatroObject).FeldArt))
                    .Select(c => c.BeschriftungNormal)
                    .ToList();

                // Outside bulk-update mode a quantity row also gets the label of sImdN9JMrIO,
                // added last.
                if (!iMode.bMassenUpdate &&
                    getDatenbankFeldFromSelectedLine(oCylatroObject).Feld == DatenbankFeld.Angebotsmenge)
                {
                    l.Add(sImdN9JMrIO.BeschriftungNormal);
                }

                return l;
            }

            // Standardwert für die Aktualisierung einer Zeile
            string getStandardWert(cylatroObject oCylatroObject)
            {
                // Checks run in order: date fields get the current time; enumerations get
                // "Deutschland" for Land or else the first key; shipping and payment get a text;
                // GleichVerfuegbar gets an empty value; anything else comes from IvZdNNtJ3Xc.
                DatenbankFeldDefinition f = getDatenbankFeldFromSelectedLine(oCylatroObject);

                if (f.FeldArt == DatenbankFeldArt.DateTime)
                {
                    return DateTime.Now.ToString();
                }

                if (f.FeldArt == DatenbankFeldArt.Enumerable)
                {
                    if (f.Feld == DatenbankFeld.Land)
                    {
                        return "Deutschland";
                    }

                    // Indexing the first key throws if EnumerableElemente is empty.
                    return f.EnumerableElemente.Keys.ToList()[0];
                }

                if (f.Feld == DatenbankFeld.VersanddatenZahlungsmethoden)
                {
                    // The text follows the form's DialogResult: OK means taken over, Retry means
                    // reset, and any other result means unchanged.
                    switch (oIndex.getForm().DialogResult)
                    {
                        case DialogResult.OK:
                            return "Versanddaten und Zahlungsmethoden werden übernommen";
                        case DialogResult.Retry:
                            return "Versanddaten und Zahlungsmethoden werden zurückgesetzt";
                        default:
                            return "Versanddaten und Zahlungsmethoden bleiben unverändert";
                    }
                }

                if (getOperationFromSelectedLine(oCylatroObject).Typ == Operation.GleichVerfuegbar)
                {
                    return "";
                }

                string sStandardWert;

                if (IvZdNNtJ3Xc.TryGetValue(f.FeldArt, out sStandardWert))
                {
                    return sStandardWert;
                }

                // A field type with no entry in IvZdNNtJ3Xc ends here with an exception.
                throw new Exception("Für diese Feldart ist kein Standardwert hinterlegt.");
            }

            // eingegebenen Wert der Zeile gemäß Feldart prüfen und aufbereiten
            string getGeprueftenWert(cylatroObject oCylatroObject)
            {
                // Checks the entered text against the field type and returns it in a form usable
                // in SQL.
                string s = oCylatroObject.get("colAktualisierung", true);

                DatenbankFeldDefinition f = getDatenbankFeldFromSelectedLine(oCylatroObject);

                double dWert;
                int iWert;
                long lWert;
                short shWert;
                DateTime dtWert;

                switch (f.FeldArt)
                {
                    case DatenbankFeldArt.Numeric:
                        // A negative price is set to 0 here; this affects the Decimal and float
                        // results, which use dWert.
                        dWert = cylatroLocalizer.LocalizeDouble(s);

                        if (f.Feld == DatenbankFeld.Angebotspreis && dWert < 0d)
                        {
                            dWert = 0d;
                        }

                        // SqlTyp picks the result. Int, BigInt and SmallInt parse the raw text
                        // again, not dWert, and a failed TryParse leaves 0, so "abc" becomes "0".
                        // For Int a negative quantity is set to 0, so "-3" becomes "0".
                        if (f.SqlTyp.HasValue)
                        {
                            switch (f.SqlTyp.Value)
                            {
                                case SqlDbType.Int:
                                    int.TryParse(s, out iWert);

                                    if (f.Feld == DatenbankFeld.Angebotsmenge && iWert < 0)
                                    {
                                        iWert = 0;
                                    }

                                    return iWert.ToString();

                                case SqlDbType.BigInt:
                                    long.TryParse(s, out lWert);
                                    return lWert.ToString();

                                case SqlDbType.SmallInt:
                                // TinyInt is parsed like SmallInt, as a short.
                                case SqlDbType.TinyInt:
                                    short.TryParse(s, out shWert);
                                    return shWert.ToString();

                                case SqlDbType.Decimal:
                                    // Decimal reuses dWert, so the price clamp above applies.
                                    return cylatroLocalizer.LocalizeToSQLServerKompatibleDecimalString((decimal)dWert);
                            }
                        }

                        // Numeric fields with no SqlTyp, or with any other SqlTyp, end up as a
                        // float string.
                        return cylatroLocalizer.LocalizeToSQLServerKompatibleFloatString(dWert);

                    case DatenbankFeldArt.DateTime:
                        // An unreadable date falls back to getStandardWert, which for date fields
                        // is the current time.
                        if (!DateTime.TryParse(s, out dtWert))
                        {
                            return getStandardWert(oCylatroObject);
                        }

                        return dtWert.ToString();

                    default:
                        // Other field types pass the entered text through unchanged.
                        return s;
                }
            }
            #endregion Zugriff auf die einzelnen Objekte/Eigenständige Felder

            // für ein Datenobjekt der cylatroListView den Wert der Updateaktion holen (Auswahl in der SelectionBox)
            string getValueFromlrvUpdateOperation(cylatroObject oCylatroObject, bool bVariationen = false, SqlDbParameterManager sqlDbParameterManager = null)
            {
                // Turns a row into the SQL value used after "column =" or in the variation
                // entries.
                DatenbankFeldDefinition datenbankFeld = getDatenbankFeldFromSelectedLine(oCylatroObject);

                string s = oCylatroObject.get("colAktualisierung", true);

                // Quantity outside bulk-update mode: with Zuweisung, running offers use
                // EbayHelper.getMengeMitBestand; otherwise the text becomes a parameter when a
                // manager is given. Any other operation yields a subquery counting the item's
                // varkombi rows, or "(varkombi.lager)" for variations.
                if (datenbankFeld.Feld == DatenbankFeld.Angebotsmenge && !iMode.bMassenUpdate)
                {
                    if (getOperationFromSelectedLine(oCylatroObject).Typ == Operation.Zuweisung)
                    {
                        if (iMode.bAngeboteLaufende)
                        {
                            return EbayHelper.getMengeMitBestand(s);
                        }

                        return sqlDbParameterManager != null ? sqlDbParameterManager.addValue(s) : s;
                    }

                    return string.Format("({0})", !bVariationen
                        ? "SELECT COUNT(1) FROM ebay_item_varkombi WHERE ebay_item_varkombi.item_id = ebay_item.item_id"
                        : "varkombi.lager");
                }

                // For enumerations the displayed key is mapped to its stored value through
                // EnumerableElemente.
                string sValue = datenbankFeld.FeldArt == DatenbankFeldArt.Enumerable ? datenbankFeld.EnumerableElemente[s] : s;

                // Fields marked OhneParameter, and calls without a manager, get the value inserted
                // as text; otherwise addValue registers it, and what it returns goes into the SQL.
                if (datenbankFeld.OhneParameter || sqlDbParameterManager == null)
                {
                    return sValue;
                }

                return sqlDbParameterManager.addValue(sValue);
            }
            #endregion Steuerung ListView: Hilfsmethoden

            #endregion cylatroListView
        }
    }
}

/*
 * Turns the rows of the eBay bulk update list view into SQL and runs it. Each row holds a field,
 * an operation and a value as display texts, and lookup by those texts in lDatenbankFeldInfos and
 * lOperationsInfos maps them back to field and operation descriptors.
 * getSqlAndAddDatenbankfeldName builds one condition for a filter row. tryExecuteUpdateSql groups
 * the update rows into one UPDATE per target table over the keys in lPksEbayItem and sends the
 * whole batch as one command. The nested Encapsulator loads, only when first read, the country and
 * shipping rule choices and the shipping and payment dialog data that the update and the default
 * values read. Each lookup uses Single, so every display name must occur exactly once for its
 * kind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using melveFen.Forms.Ebay.Plattform.MassenAenderung;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.Tools;
using lanvaFen;

namespace melveFen.Classes
{
    public partial class EbayHelper
    {
        #region Classes

        public partial class ListViewHelperMassenUpdate
        {
            #region Enumerations

            /// <summary>
            /// The fields a row can target. NichtZugeordnet marks a row with no field chosen, and
            /// the update skips such rows. VersanddatenZahlungsmethoden is not one column: its
            /// assignments come from the dialog object held by Encapsulator.
            /// </summary>
            public enum DatenbankFeld
            {
                NichtZugeordnet,
                Angebotstitel,
                Menge,
                Angebotspreis,

                Vorlagenname,
                VerknuepfungZuKatalogdatenAktiv,
                Startzeit,
                Endzeit,
                Besucherzaehler,
                Zahlungshinweis,
                PaypalEmail,
                Bearbeitungszeit,
                Artikelstandort,
                Plz,
                Land,
                Schnellversand,
                VersandkostenUebernimmtVerkaeufer,
                VersandregelInland,
                VersandregelInternational,
                RuecknahmeAkzeptiert,
                Angebotsnummer,

                VersanddatenZahlungsmethoden,
            }

            /// <summary>
            /// The kind of a field decides how its value is checked and cast and which operations
            /// it offers: getOperationen keeps only the operations of the same kind. A field of
            /// kind None produces no filter condition.
            /// </summary>
            public enum DatenbankFeldArt
            {
                None,
                String,
                Numeric,
                DateTime,
                Enumerable,
                Dialog
            }

            /// <summary>
            /// The trailing comments name the field kinds each operation serves.
            /// getOperationsInfo(row) matches on the operation name and on the field kind together,
            /// so the same display name can exist once for each kind.
            /// </summary>
            public enum Operation
            {
                NichtZugeordnet,
                BeginntMit, BeginntNichtMit, EndetMit, EndetNichtMit, Enthaelt, EnthaeltNicht, IstGenauString, IstNichtGenau, // string
                IstLeer, IstNichtLeer, // string, DateTime
                KleinerAls, GroesserAls, Gleich, // int, DateTime
                IstGenauDateTime, VorDem, NachDem, // DateTime
                IstEnumerable,
                DummyDialog
            }

            /// <summary>
            /// The table an update row writes to. tryExecuteUpdateSql emits one UPDATE for each
            /// distinct value used and looks up the table's SQL name in dctTabellenNamen.
            /// </summary>
            public enum Tabelle
            {
                NoTable,
                EbayItem,
                EbayBeschreibungsTemplate
            }

            #endregion

            #region Static Constructors, Destructors


            /// <summary>
            /// Maps the display text of a yes/no choice to its stored value.
            /// getInputProcessedForSql looks up the selected text here, so "Ja" is written as 1 and
            /// "Nein" as 0.
            /// </summary>
            private static Dictionary<string, string> dctEnumerableNullEins = new Dictionary<string, string>
            {
                {"Ja", "1"},
                {"Nein", "0"}
            };

            /// <summary>
            /// Same display texts, but stored as the payer codes, so "Ja" becomes SellerPays.
            /// </summary>
            private static Dictionary<string, string> dctEnumerableVersandkostenUebernimmtVerkaeufer = new Dictionary<string, string>
            {
                {"Ja", "SellerPays"},
                {"Nein", "BuyerPays"}
            };

            /// <summary>
            /// The values are SQL expressions, not literals. The update leaves a value unquoted
            /// only when the field's bWertIstSqlAusdruck is set. The second expression uses
            /// fEbayPreis when it is above 0 and falls back to fVKBrutto otherwise, so fEbayPreis =
            /// 0 gives the gross sale price. Both read tartikel, which the update joins for
            /// EbayItem outside bulk mode once a price row is present.
            /// </summary>
            private static Dictionary<string, string> dctEnumerableStandardEbayVerkaufspreis = new Dictionary<string, string>
            {
                {"Standard-Verkaufspreis", "tartikel.fVKBrutto"},
                {
                    "eBay-Verkaufspreis", 
                    @"CASE WHEN tartikel.fEbayPreis > 0 
        THEN tartikel.fEbayPreis 
        ELSE tartikel.fVKBrutto 
        END"
                }
            };

            #endregion

            #region enums, structs

            /// <summary>
            /// Holds the lookups for one account (null means all accounts) and one set of listing
            /// keys. deleteRowsDependendOnEbayUser replaces the whole object when the account
            /// changes, so the cached shipping rules are loaded again for the new account.
            /// </summary>
            private class Encapsulator
            {
                 #region Constructors

                 public Encapsulator(Nullable<int> nPkSelectedEbayUser, List<int> lPksEbayItem)
                 {
                     this.nPkSelectedEbayUser = nPkSelectedEbayUser;
                     this.lPksEbayItem = lPksEbayItem;
                 }    
                 #endregion

                 #region Fields

                 private Nullable<int> nPkSelectedEbayUser;
                 private List<int> lPksEbayItem;

                 /// <summary>
                 /// Static: loaded once and shared by every instance, because the country list does
                 /// not depend on the account.
                 /// </summary>
                 private static Dictionary<string, string> _dctCountries;
                 private Dictionary<string, string> _dctVersandregeln = null;

                private VersanddatenZahlungsmethoden _oVersanddatenZahlungsmethoden = null;

                #endregion

                 /// <summary>
                 /// Built on first read in description order and maps each country description to
                 /// its country code. Add throws if two entries share a description.
                 /// </summary>
                 public static Dictionary<string, string> dctCountries
                 {
                     get
                     {
                         if (_dctCountries == null)
                         {
                             _dctCountries = new Dictionary<string, string>();

                             cylatroEbay_de_laenderList oCylatroEbay_De_LaenderList = new cylatroEbay_de_laenderList();
                             oCylatroEbay_De_LaenderList.getAllObjectsSortedByDescription();
                             foreach (cylatroEbay_de_laender oCylatroEbay_De_Laender in oCylatroEbay_De_LaenderList)
                                 _dctCountries.Add(oCylatroEbay_De_Laender.Description, oCylatroEbay_De_Laender.Country);
                         }

                         return _dctCountries;
                     }
                 }

                 /// <summary>
                 /// Built on first read. It maps profile name to profile id and always starts with
                 /// an empty entry so that no rule can be chosen. With no account it holds every
                 /// profile; otherwise it holds only that account's profiles. A profile with an
                 /// empty or repeated name would make Add throw.
                 /// </summary>
                 public Dictionary<string, string> dctVersandregeln
                 {
                     get
                     {
                         if (_dctVersandregeln == null)
                         {
                             _dctVersandregeln = new Dictionary<string, string>();

                             _dctVersandregeln.Add("", "");

                             cylatroEbay_shippingprofilesList oCylatroEbay_ShippingprofilesList = new cylatroEbay_shippingprofilesList();
                             if (nPkSelectedEbayUser == null)
                             {
                                 oCylatroEbay_ShippingprofilesList.getAllOrderByName();
                             }
                             else
                             {
                                 oCylatroEbay_ShippingprofilesList.getAllForEbayUserOrderByName((int)nPkSelectedEbayUser);
                             }

                             foreach (cylatroEbay_shippingprofiles oCylatroEbay_Shippingprofiles in oCylatroEbay_ShippingprofilesList)
                                 _dctVersandregeln.Add(oCylatroEbay_Shippingprofiles.DiscountProfileName, oCylatroEbay_Shippingprofiles.DiscountProfileID);
                         }

                         return _dctVersandregeln;
                     }
                 }
                 
                 /// <summary>
                 /// Created on first read from the listing keys. Assigning null, as deleteRows
                 /// does, makes the next read build a new object from the current data.
                 /// </summary>
                 public VersanddatenZahlungsmethoden oVersanddatenZahlungsmethoden
                 {
                     get
                     {
                         if (_oVersanddatenZahlungsmethoden == null)
                         {
                             _oVersanddatenZahlungsmethoden = new VersanddatenZahlungsmethoden(lPksEbayItem);
                         }
                         return _oVersanddatenZahlungsmethoden;
                     }
                     set
                     {
                         _oVersanddatenZahlungsmethoden = value;
                     }
                 }
            }

            /// <summary>
            /// Descriptor of one selectable field. cDatenbankFeldName is the text stored in a row's
            /// field cell and the key for getDatenbankFeldInfo(row). cSql is the column expression,
            /// used both inside filter conditions and as the left side of update assignments.
            /// </summary>
            private class DatenbankFeldInfo
            {
                #region Fields

                public DatenbankFeld eDatenbankFeld;
                public DatenbankFeldArt eDatenbankFeldArt;

                public string cDatenbankFeldName;
                public string cSql;
                public Tabelle eTabelle;

                /// <summary>
                /// Maps display text to stored value for Enumerable fields. When
                /// bEnumerableHasEmptyItem is set, filter conditions wrap the column in ISNULL so
                /// that NULL compares equal to the empty choice.
                /// </summary>
                public Dictionary<string, string> dctEnumerableDisplayToDbValues;
                public bool bEnumerableHasEmptyItem;

                /// <summary>
                /// Chooses the numeric parse in getValidInput. Null and any type without its own
                /// branch fall through to the float formatting.
                /// </summary>
                public SqlDbType? eSqlDbType;

                public bool bWertIstSqlAusdruck;

                #endregion

                public DatenbankFeldInfo(DatenbankFeld eDatenbankFeld, DatenbankFeldArt eDatenbankFeldArt, string cDatenbankFeldName, string cSql, Tabelle eTabelle)
                {
                    this.eDatenbankFeld = eDatenbankFeld;
                    this.eDatenbankFeldArt = eDatenbankFeldArt;

                    this.cDatenbankFeldName = cDatenbankFeldName;
                    this.cSql = cSql;
                    this.eTabelle = eTabelle;
                }
            }

            /// <summary>
            /// cSql is a format string: {0} receives the field expression and {1} the value
            /// prepared by getInputProcessedForSql.
            /// </summary>
            private struct OperationsInfo
            {
                #region Fields

                public Operation eOperation;
                public DatenbankFeldArt eDatenbankFeldArt;
                public string cOperationsName;
                public string cSql;

                #endregion
                public OperationsInfo(Operation eOperation, DatenbankFeldArt eDatenbankFeldArt, string cOperationsName, string cSql)
                {
                    this.eOperation = eOperation;
                    this.eDatenbankFeldArt = eDatenbankFeldArt;
                    this.cOperationsName = cOperationsName;
                    this.cSql = cSql;
                }
            }
            #endregion
    
            #region Methods
            
            /// <summary>
            /// The new row starts with no field and an empty value. The operation cell gets the
            /// no-operation name only in bulk mode; otherwise it stays empty. Writing the list back
            /// with setDataObjectList makes the view show the row.
            /// </summary>
            public void addRow()
            {
                cylatroObjectList<cylatroObject> oCylatroObjectList = lv.DataObjectList;

                cylatroObject oCylatroObject = new cylatroObject();
                oCylatroObject.add(cDatenbankFeld, getDatenbankFeldInfo(DatenbankFeld.NichtZugeordnet).cDatenbankFeldName);
                oCylatroObject.add(cOperationOption, oMode.bMassenUpdate ? getOperationsInfo(Operation.NichtZugeordnet).cOperationsName : "");
                oCylatroObject.add(cWert, "");
                oCylatroObjectList.Add(oCylatroObject);
                
                lv.setDataObjectList(oCylatroObjectList, false);
            }

            public void deleteRows()
            {
                // Nothing selected: the message names rules in bulk mode and updates otherwise,
                // and nothing is removed.
                if (lv.SelectedCYLATROObjects.getCount() == 0)
                {
                    privaNix.cylatroMessageBox.Show(String.Format("{0} ausgewählt.", oMode.bMassenUpdate ? "Keine Regel" : "Kein Update"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    return;
                }
                
                if (privaNix.cylatroMessageBox.Show(String.Format("Ausgewählte {0} wirklich löschen?", oMode.bMassenUpdate ? "Regeln" : "Updates"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    //bei Ändern von Versanddaten pro Angebot MassenUpdate-Objekt nullen wg. Datenänderung seit Dialog-Erstellung
                    if (!oMode.bMassenUpdate)
                    {
                        if (lv.SelectedCYLATROObjects.lObject.Select(oCylatroObject => getDatenbankFeldInfo(oCylatroObject).eDatenbankFeld).Contains(DatenbankFeld.VersanddatenZahlungsmethoden))
                        {
                            oEncapsulator.oVersanddatenZahlungsmethoden = null;
                        }
                    }

                    cylatroObjectList<cylatroObject> oCylatroObjectList = lv.DataObjectList;
                    // The selected objects are removed from the list, and the list is set again so
                    // the view matches it.
                    oCylatroObjectList.lObject.removeCollection(lv.SelectedCYLATROObjects.lObject);
                    lv.setDataObjectList(oCylatroObjectList, false);
                }
            }

            /// <summary>
            /// Builds the WHERE condition for one filter row. A String field with column X becomes
            /// CAST(X AS VARCHAR(MAX)), and a field with an empty choice is wrapped as
            /// ISNULL(...,''). The result is inserted as {0} in the operation's format, and the
            /// quote-doubled or mapped value goes in as {1}. As a side effect the quoted field name
            /// is added to lFilterFelder for the log. A field of kind None gives an empty string
            /// and adds no name.
            /// </summary>
            public string getSqlAndAddDatenbankfeldName(cylatroObject oCylatroObject, List<string> lFilterFelder)
            {
                DatenbankFeldInfo oDatenbankFeldInfo = getDatenbankFeldInfo(oCylatroObject);
                string cFeldSqlString = oDatenbankFeldInfo.cSql;

                if (oDatenbankFeldInfo.eDatenbankFeldArt == DatenbankFeldArt.String)
                    cFeldSqlString = String.Format("CAST({0} AS VARCHAR(MAX))", cFeldSqlString);


                if (oDatenbankFeldInfo.bEnumerableHasEmptyItem)
                {
                    cFeldSqlString = String.Format("ISNULL({0}, '')", cFeldSqlString);
                }
                    
                if (oDatenbankFeldInfo.eDatenbankFeldArt != DatenbankFeldArt.None)
                    lFilterFelder.Add(String.Format("\"{0}\"", oDatenbankFeldInfo.cDatenbankFeldName));

                return oDatenbankFeldInfo.eDatenbankFeldArt != DatenbankFeldArt.None ?
                    String.Format(getOperationsInfo(oCylatroObject).cSql, cFeldSqlString, getInputProcessedForSql(oCylatroObject)) : "";
            }

            /// <summary>
            /// Collects the list's rows into UPDATE statements per table, runs them as one command
            /// and logs the run, returning true. If no statement results, it shows a message and
            /// returns false. For example, rows for two fields on EbayItem with keys 4 and 7 become
            /// one UPDATE with two assignments and WHERE ebay_item.kItem IN (4,7).
            /// </summary>
            public bool tryExecuteUpdateSql()
            {
                // bFeldSetted means a filled dialog row is present, so the linking-table SQL is
                // added at the end. bLagerbestandSetted is set by a price row and, outside bulk
                // mode, adds the tartikel join that price expressions need.
                bool bFeldSetted = false;
                bool bLagerbestandSetted = false;

                Dictionary<Tabelle, List<string>> dctTabellenUpdateStrings = new Dictionary<Tabelle, List<string>>();

                foreach (cylatroObject oCylatroObject in lv.DataObjectList)
                {
                    DatenbankFeldInfo oDatenbankFeldInfo = getDatenbankFeldInfo(oCylatroObject);
                    if (oDatenbankFeldInfo.eDatenbankFeld == DatenbankFeld.NichtZugeordnet)
                        continue;

                    bool bInputGleichVersanddatenZahlungsmethoden = false;

                    if (oDatenbankFeldInfo.eDatenbankFeld == DatenbankFeld.VersanddatenZahlungsmethoden)
                    {
                        // A dialog row that was never filled adds nothing: no table entry and no
                        // logged field name.
                        if (oCylatroObject.get(cWert, true) == cVersanddatenZahlungsmethodenNochKeineEingabeErfolgt)
                            continue;

                        bFeldSetted = true;
                        bInputGleichVersanddatenZahlungsmethoden = true;
                    }

                    if (oDatenbankFeldInfo.eDatenbankFeld == DatenbankFeld.Angebotspreis)
                    {
                        bLagerbestandSetted = true;
                    }


                    // Dialog rows always write to ebay_item, whatever table their descriptor
                    // names.
                    Tabelle eTabelle = bInputGleichVersanddatenZahlungsmethoden ? Tabelle.EbayItem : oDatenbankFeldInfo.eTabelle;

                    List<string> lUpdateStrings;
                    // The dictionary groups the assignments by table, so each table gets a single
                    // UPDATE however many rows target it.
                    if (!dctTabellenUpdateStrings.TryGetValue(eTabelle, out lUpdateStrings))
                    {
                        lUpdateStrings = new List<string>();
                        dctTabellenUpdateStrings.Add(eTabelle, lUpdateStrings);
                    }

                    if (bInputGleichVersanddatenZahlungsmethoden)
                    {
                        lUpdateStrings.AddRange(oEncapsulator.oVersanddatenZahlungsmethoden.lUpdateSqlsForEbayItem);
                    }
                    else
                    {
                        // Produces column = 'value', or column = value for SQL expressions. Quotes
                        // in the value are already doubled, so O'Neil is written as 'O''Neil'.
                        lUpdateStrings.Add(String.Format("{0} = {1}{2}{1}", oDatenbankFeldInfo.cSql, (oDatenbankFeldInfo.bWertIstSqlAusdruck ? "" : "'"), getInputProcessedForSql(oCylatroObject)));
                    }

                    // Names collected here only go into the log. This method does not clear the
                    // list.
                    lUpdateFelder.Add(String.Format("\"{0}\"", oDatenbankFeldInfo.cDatenbankFeldName));
                }

                StringBuilder sbSql = new StringBuilder();
                // The key list as an SQL list, e.g. keys 4 and 7 give (4,7). It is reused by every
                // statement below.
                var sIds = String.Format("({0})", string.Join(",", lPksEbayItem));

                foreach (var kvp in dctTabellenUpdateStrings)
                {
                    // jede Tabelle erhält eigenes UPDATE-Statement
                    sbSql.Append("\r\nUPDATE");
                    sbSql.Append(String.Format(" {0}\r\nSET ", dctTabellenNamen[kvp.Key]));
                    string cSeperator = ",\r\n    ";
                    foreach (var sUpdateString in kvp.Value)
                    {
                        sbSql.Append(String.Format("{0}{1}", sUpdateString, cSeperator));
                    }
                    // Drops the separator after the last assignment so that the SET list ends
                    // cleanly.
                    sbSql.Remove(sbSql.Length - cSeperator.Length, cSeperator.Length); // entferne letzte Aufzählungstrenner
                    // Every UPDATE reads FROM ebay_item so that its WHERE can filter on
                    // ebay_item.kItem. The template table is reached through a LEFT JOIN on kItem.
                    sbSql.Append("\r\nFROM ebay_item");

                    if (kvp.Key == Tabelle.EbayBeschreibungsTemplate)
                    {
                        sbSql.Append(@"                   
    LEFT JOIN ebay_beschreibungstemplate
        ON ebay_item.kItem = ebay_beschreibungstemplate.kItem");
                    }

                    // The tartikel join is added only outside bulk mode, only for the ebay_item
                    // statement and only when a price row exists.
                    if (oMode.bMassenUpdate == false)
                    {
                        if (kvp.Key == Tabelle.EbayItem)
                        {
                            if (bLagerbestandSetted)
                            {
                                sbSql.Append(@"                   
    JOIN tartikel
        ON ebay_item.kArtikel = tartikel.kArtikel");
                            }
                        }
                    }

                    sbSql.Append(String.Format(@"
WHERE ebay_item.kItem IN {0}
", sIds));
                }

                // The linking-table SQL of the dialog runs after all UPDATEs in the same batch.
                if (bFeldSetted)
                {
                    sbSql.Append(oEncapsulator.oVersanddatenZahlungsmethoden.getSqlForLinkingTables(lPksEbayItem));
                }

                // For running listings, each changed key is first deleted and then inserted again,
                // so every key appears exactly once in ebay_geaenderte_laufende_angebote. This
                // happens only if some update SQL was built.
                if (oMode.bAngeboteLaufende && sbSql.Length != 0)
                {
                    sbSql.Append(String.Format(@"
DELETE FROM ebay_geaenderte_laufende_angebote
WHERE kItem IN {0}
", sIds));

                    foreach (int nPkEbayItem in lPksEbayItem)
                    {
                        sbSql.Append(String.Format(@"
INSERT INTO ebay_geaenderte_laufende_angebote VALUES ({0})", nPkEbayItem));
                    }
                }

                string cCompleteSql = sbSql.ToString();
                if (!String.IsNullOrEmpty(cCompleteSql))
                {
                    // The whole batch is sent as one command. The log entry follows only after the
                    // call has returned.
                    DB.executeCommandSQL(cCompleteSql);

                    zenreNo.Log(LogMessageBuilder.concat(new string[]{
                        "eBay Massenupdate durchgeführt", 
                        oMode.cDescription, 
                        String.Format("Anzahl geänderte Angebote: {0}", lPksEbayItem.Count), 
                        String.Format("Filter-Felder: {0}", String.Join(", ", lFilterFelderIn)), 
                        String.Format("Update-Felder: {0}", String.Join(", ", lUpdateFelder))}), 
                        zenreNo.Typ.Ebay, zenreNo.Vorgang.Bearbeitet);

                    return true;
                }

                // Reached only when no row produced any SQL.
                privaNix.cylatroMessageBox.Show("Bitte geben Sie mindestens 1 Update an.", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return false;
            }

            /// <summary>
            /// Single throws if no descriptor or more than one descriptor has this field.
            /// </summary>
            private DatenbankFeldInfo getDatenbankFeldInfo(DatenbankFeld eDatenbankFeld)
            {
                return lDatenbankFeldInfos.Single(oDatenbankFeldInfo => oDatenbankFeldInfo.eDatenbankFeld == eDatenbankFeld);
            }

            /// <summary>
            /// Matches on the display name stored in the row's field cell.
            /// </summary>
            private DatenbankFeldInfo getDatenbankFeldInfo(cylatroObject oCylatroObject)
            {
                return lDatenbankFeldInfos.Single(oDatenbankFeldInfo => oDatenbankFeldInfo.cDatenbankFeldName == oCylatroObject.get(cDatenbankFeld, true));
            }

            private OperationsInfo getOperationsInfo(Operation eOperation)
            {
                return lOperationsInfos.Single(oOperationsInfo => oOperationsInfo.eOperation == eOperation);
            }

            /// <summary>
            /// Needs both the operation name and the field kind to match, because operation names
            /// may repeat across kinds.
            /// </summary>
            private OperationsInfo getOperationsInfo(cylatroObject oCylatroObject)
            {
                return lOperationsInfos.Single(oOperationsInfo => 
                    oOperationsInfo.cOperationsName == oCylatroObject.get(cOperation, true) && 
                    oOperationsInfo.eDatenbankFeldArt == getDatenbankFeldInfo(oCylatroObject).eDatenbankFeldArt);
            }

            /// <summary>
            /// Lists the operation names offered for the row's field kind. setColorsForListView
            /// marks the operation cell as editable only when more than one is offered.
            /// </summary>
            private List<string> getOperationen(cylatroObject oCylatroObject)
            {
                return lOperationsInfos.Where(oOperationsInfo => oOperationsInfo.eDatenbankFeldArt == getDatenbankFeldInfo(oCylatroObject).eDatenbankFeldArt)
                                       .Select(oOperationsInfo => oOperationsInfo.cOperationsName).ToList();
            }

            private string getOption(cylatroObject oCylatroObject)
            {
                return oCylatroObject.get(cOption, true);
            }

            /// <summary>
            /// Picks the starting value of a row. DateTime fields start at the current time, Land
            /// starts at "Germany", and other Enumerable fields start at their first key, which for
            /// the shipping rules is the empty entry. Dialog rows get a status text from the dialog
            /// result, with Retry meaning a faulty entry. Menge gets an empty value outside bulk
            /// mode when its option is cGleichVerfuegbar. Every other field uses dctDefaultWerte
            /// for its kind and throws if that kind has no entry.
            /// </summary>
            private string getDefaultWert(cylatroObject oCylatroObject)
            {
                DatenbankFeldInfo oDatenbankFeldInfo = getDatenbankFeldInfo(oCylatroObject);

                if (oDatenbankFeldInfo.eDatenbankFeldArt == DatenbankFeldArt.DateTime)
                    return System.DateTime.Now.ToString();
                else if (oDatenbankFeldInfo.eDatenbankFeldArt == DatenbankFeldArt.Enumerable)
                {
                    if (oDatenbankFeldInfo.eDatenbankFeld == DatenbankFeld.Land)
                        return "Germany";
                    else
                        return oDatenbankFeldInfo.dctEnumerableDisplayToDbValues.Keys.ToList()[0];
                }
                else if (oDatenbankFeldInfo.eDatenbankFeld == DatenbankFeld.VersanddatenZahlungsmethoden)
                {
                    switch (oEncapsulator.oVersanddatenZahlungsmethoden.DialogResult)
                    {
                        case DialogResult.OK:
                            return "Eingabe erfolgt und fehlerfrei. Doppelklicken für Änderung.";
                        case DialogResult.Retry:
                            return "Eingabe erfolgt, aber fehlerhaft! Doppelklicken für Änderung.";
                        default:
                            return cVersanddatenZahlungsmethodenNochKeineEingabeErfolgt;
                    }
                }
                else if (oDatenbankFeldInfo.eDatenbankFeld == DatenbankFeld.Menge && (!oMode.bMassenUpdate && getOption(oCylatroObject) == cGleichVerfuegbar))
                    return "";


                string defaultValue;
                if (dctDefaultWerte.TryGetValue(oDatenbankFeldInfo.eDatenbankFeldArt, out defaultValue))
                {
                    return defaultValue;
                }
                throw new Exception("Unbehandelter Fall bei Berechnung von Default-Wert für DatenbankFeld(Art)!");
            }

            /// <summary>
            /// Normalizes a typed value by field kind. Numeric values are parsed by their SQL type.
            /// For Int, a failed parse gives 0 and a negative Menge is set to 0, so both "-3" and
            /// "abc" give "0". The price is clamped at 0 only in the double used by the Decimal and
            /// float branches. A DateTime value that cannot be parsed gets the default value, and
            /// every other kind is returned unchanged.
            /// </summary>
            private string getValidInput(cylatroObject oCylatroObject)
            {
                var sInput = oCylatroObject.get(cWert, true);

                var oDatenbankFeldInfo = getDatenbankFeldInfo(oCylatroObject);
                switch (oDatenbankFeldInfo.eDatenbankFeldArt)
                {
                    case DatenbankFeldArt.Numeric:
                        var dNum = cylatroLocalizer.LocalizeDouble(sInput);
                        if (oDatenbankFeldInfo.eDatenbankFeld == DatenbankFeld.Angebotspreis && dNum < 0)
                        {
                            dNum = 0;
                        }

                        switch(oDatenbankFeldInfo.eSqlDbType)
                        {
                            case SqlDbType.Int:
                                int nNum;
                                // Parses the raw text, not dNum, so a value with a decimal
                                // separator such as "2,5" fails and gives 0.
                                int.TryParse(sInput, out nNum);
                                if(oDatenbankFeldInfo.eDatenbankFeld == DatenbankFeld.Menge && nNum < 0)
                                {
                                    nNum = 0;
                                }
                                return nNum.ToString();
                            
                            case SqlDbType.BigInt:
                                long nBigNum;
                                long.TryParse(sInput, out nBigNum);
                                return nBigNum.ToString();

                            case SqlDbType.TinyInt:
                            case SqlDbType.SmallInt:
                                short nSmallNum;
                                short.TryParse(sInput, out nSmallNum);
                                return nSmallNum.ToString();

                            case SqlDbType.Decimal:
                                return cylatroLocalizer.LocalizeToSQLServerKompatibleDecimalString((decimal)dNum);

                            default:
                                return cylatroLocalizer.LocalizeToSQLServerKompatibleFloatString(dNum);
                        }
                    case DatenbankFeldArt.DateTime:
                        DateTime dtInput;
                        if (!DateTime.TryParse(sInput, out dtInput))
                        {
                            return getDefaultWert(oCylatroObject);
                        }

                        return dtInput.ToString();
                    default:
                        return sInput;
                }
            }

            /// <summary>
            /// Non-Enumerable values have each single quote doubled for use in SQL string literals,
            /// and null stays null. Enumerable values are looked up by display text, e.g. "Nein"
            /// becomes "0"; a text that is not a key throws.
            /// </summary>
            private string getInputProcessedForSql(cylatroObject oCylatroObject)
            {
                DatenbankFeldInfo oDatenbankFeldInfo = getDatenbankFeldInfo(oCylatroObject);
                string cInput = oCylatroObject.get(cWert, true);
                return oDatenbankFeldInfo.eDatenbankFeldArt != DatenbankFeldArt.Enumerable ?
                    (cInput == null ? null : cInput.Replace("'", "''")) : oDatenbankFeldInfo.dctEnumerableDisplayToDbValues[cInput];
            }

            /// <summary>
            /// Zellfarben festlegen: bearbeitbare Zellen erhalten die Editierfarbe, alle anderen sind transparent
            /// </summary>
            private void setColorsForListView()
            {
                // Visits every virtual item and every subitem, so this cost grows with rows ×
                // columns.
                for (int i = 0; i <= lv.VirtualListSize - 1; i++)
                {
                    ListViewItem Item = lv.getLVI(i);
                    cylatroObject oDataObject = (cylatroObject)Item.Tag;
                    
                    for (int j = 0; j <= Item.SubItems.Count - 1; j++)
                    {
                        string cSubItem = lv.GetHeaderByIndex(j).Member;
                        string cDatenbankFeldWert = oDataObject.get(cDatenbankFeld, true);

                        ListViewItem.ListViewSubItem oSubItem = Item.SubItems[j];

                        Color color;
                        // A cell is editable in these cases: the field column; the operation
                        // column when more than one operation is offered; the option column of a
                        // Menge row; and the value column once a field is chosen. For the value
                        // column, bulk mode also requires an operation other than IstLeer or
                        // IstNichtLeer, and other modes require an option other than
                        // cGleichVerfuegbar.
                        if (cSubItem != cDatenbankFeld &&
                            (cSubItem != cOperation || getOperationen(oDataObject).Count <= 1) &&
                            (cSubItem != cOption || getDatenbankFeldInfo(oDataObject).eDatenbankFeld != DatenbankFeld.Menge) &&
                            (cSubItem != cWert || cDatenbankFeldWert == getDatenbankFeldInfo(DatenbankFeld.NichtZugeordnet).cDatenbankFeldName ||
                            (!this.oMode.bMassenUpdate || new[] { Operation.IstLeer, Operation.IstNichtLeer }.Contains(getOperationsInfo(oDataObject).eOperation)) && (this.oMode.bMassenUpdate || getOption(oDataObject) == cGleichVerfuegbar)))
                        {
                            color = Color.Transparent;
                        }
                        else
                        {
                            color = lv.EditableCellColor;
                        }
                        oSubItem.BackColor = color;
                    }
                }
            }

            #endregion

        }

        #endregion

    }
}

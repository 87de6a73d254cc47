/*
 * Builds, for one mail type, the list of placeholders a mail text can offer, and looks up their
 * values for a single record. A constructor fills the exclusion list and then calls
 * LoadByMailType, which sets the main table, the key column, the JOIN clauses and the tables whose
 * columns get listed, and files the derived placeholders under their internal table name. The
 * first read of PlaceHolders queries each listed table's columns, drops excluded fields and
 * appends the filed placeholders table by table. getReplaceValueByTableFieldAndKey turns that list
 * into one SELECT with the joins, a WHERE on the key column and a GROUP BY. It caches the returned
 * row per key and hands back one field as text. The calls must come in this order: exclusion list,
 * LoadByMailType, PlaceHolders, then value lookups.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;

using JetBrains.Annotations;
#pragma warning disable 1591

namespace melveFen.Classes
{
    /// <summary>
    /// One instance serves a single mail type for its whole life: LoadByMailType runs only from the
    /// constructors, and both the placeholder list and the cached value row are built from that
    /// type's tables, joins and key column.
    /// </summary>
    class PlaceHolderListType
    {
        #region private
        /// <summary>
        /// Set only by LoadByMailType. DBTyp casts this value to int using the enum's own numbers;
        /// the 1 to 10 switch in the int constructor is a separate mapping.
        /// </summary>
        private cylatroMailtexte.cylatroMailtexteTypes _Typ;

        /// <summary>
        /// Null until PlaceHolders is first read; after that it holds the finished list and is not
        /// rebuilt for the rest of the instance's life.
        /// </summary>
        private List<PlaceHolder> _PlaceHolders;
        /// <summary>
        /// Derived placeholders grouped by internal table name. PlaceHoldersDictionary creates it
        /// on demand, AddPlaceHolder fills it and GetPlaceHoldersOfTable reads it.
        /// </summary>
        private Dictionary<string, List<PlaceHolder>> _PlaceHoldersDictionary;
        /// <summary>
        /// Holds the row of the last value query; getReplaceValueByTableFieldAndKey replaces it
        /// whenever a different key is asked for.
        /// </summary>
        private cylatroObject _Placeholder_Object;
        /// <summary>
        /// Key whose row is held in _Placeholder_Object. It is compared with !=, so a null key
        /// matches a cached null key and reuses that row.
        /// </summary>
        private string _Placeholder_Key;
        /// <summary>
        /// JOIN clauses appended after the FROM clause of the value query, in list order.
        /// </summary>
        private List<string> _SQLCommands;
        /// <summary>
        /// Tables whose columns become placeholders. They are read in list order, so this list also
        /// fixes the order of the placeholder list.
        /// </summary>
        private List<string> _TablesToGet;
        /// <summary>
        /// Column that the WHERE clause of the value query compares with the requested key, for
        /// example Auftrag.Versand for the Auftrag type.
        /// </summary>
        private string _KeyField;
        /// <summary>
        /// Table in the FROM clause. It is written through the MainTable setter, except for the
        /// reset in LoadByMailType.
        /// </summary>
        private string _MainTable;
        /// <summary>
        /// Caption of the list for the current type. DisplayText turns a null here into an empty
        /// string.
        /// </summary>
        private string _DisplayText;

        /// <summary> Felder (Tabelle.Feld), die nicht als Platzhalter angeboten werden </summary>
        private List<string> _ExcludedFields;

        /// <summary>
        /// Konstruktor für die Liste der möglichen Platzhalter
        /// </summary>
        /// <param name="nTyp">Mailart, für die die Placeholder aufgelistet werden sollen</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0007:Verwenden Sie implizit typisierte Variablen", Justification = "<Ausstehend>")]
		public PlaceHolderListType(cylatroMailtexte.cylatroMailtexteTypes nTyp = cylatroMailtexte.cylatroMailtexteTypes.Auftrag)
        {
            // Only the PlaceHolders getter reads this list, and only on its first build. A change
            // made to it after that build has no effect on the list already built. A duplicate
            // entry changes nothing.
            _ExcludedFields = new List<string>
            {
                "Auftrag.Versand",
                "Auftrag.Kunde",
                "Auftrag.kBestellung",
                "Auftrag.Versandart",
                "Auftrag.Zahlungsart",
                "Auftrag.Waehrung",
                "Auftrag.Sprache",
                "Auftrag.Konsolidieren",
                "Auftrag.Mandant",
                "Auftragsadresse.Versand",
                "Auftragsadresse.Kunde",
                "Auftragsadresse.Mandant",
                "Auftragposition.Versand",
                "Auftragposition.Position",
                "Auftragposition.Artikel",
                "Auftragposition.Mandant",
                "Auftragsadressealternativ.Versand",
                "Auftragsadressealternativ.Kunde",
                "Lieferadressen.Kunde",
                "Lieferadressen.Lieferadresse",
                "Lieferadressen.Mandant",
                "Rechnungsadressen.Kunde",
                "Rechnungsadressen.Rechnungsadresse",
                "Rechnungsadressen.Mandant",
                "Rechnungsdaten.Rechnung",
                "Rechnungsdaten.Versand",
                "Rechnungsdaten.kBestellung",
                "Lieferschein.Lieferschein",
                "Lieferschein.Auftrag",
                "Lieferschein.Mandant",
                "Lieferscheincarrier.Lieferschein",
                "Lieferantenbestellung.Lieferantenbestellung",
                "Lieferantenbestellung.Lieferant",
                "Lieferantenbestellung.Versandart",
                "Lieferantenbestellung.Wochenaktion",
                "Lieferantenbestellung.Zahlungsart",
                "Lieferantenbestellung.Waehrung",
                "Lieferantenbestellung.Sprache",
                "Lieferantenbestellung.Kunde",
                "Lieferantenbestellpos.Lieferantenbestellung",
                "Lieferantenbestellpos.Position",
                "Lieferantenbestellpos.Artikel",
                "Lieferanten.Lieferant",
                "Lieferanten.Mandant",
                "Lieferanten_zusatzdaten.Lieferant",
                "Kunden.Kunde",
                "Kunden.Kundengruppe",
                "Kunden.Kundenkategorie",
                "Kunden.Mandant",
                "Kunden.Passwort",
                "Kundengruppen.Kundengruppe",
                "Kundenkategorie2.Kundenkategorie",
                "Versandart.Versandart",
                "Zahlungsart.Zahlungsart",
                "Waehrung.WaehrungID",
                "Sprache.Sprache",
                "Mahnung.Mahnung",
                "Mahnung.kBestellung",
                "Mahnung.Mandant",
                "Rechnung.Rechnung",
                "Rechnung.kBestellung",
                "Rechnung.Mandant",
                "Retoure.Retoure",
                "Retoure.Auftrag",
                "Retoure.Kunde",
                "Angebot.Angebot",
                "Angebot.Auftrag",
                "Angebot.Kunde",
                "Gutschrift.Gutschrift",
                "Gutschrift.Auftrag",
                "Gutschrift.Kunde",
                "Mailtexte.Mandant"
            };
            // The exclusion list has to be filled before loading, because PlaceHolders filters
            // against it when it reads the columns.
            LoadByMailType(nTyp);
        }


        /// <summary>
        /// Konstruktor für die Liste der möglichen Platzhalter
        /// </summary>
        /// <param name="kType">int-wertige Mailart, für die die Placeholder aufgelistet werden sollen</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0007:Verwenden Sie implizit typisierte Variablen", Justification = "<Ausstehend>")]
		public PlaceHolderListType([NotNull] int kType)
        {
            // This list must stay the same as the one in the other constructor; both are filled
            // with the same entries.
            _ExcludedFields = new List<string>
            {
                "Auftrag.Versand",
                "Auftrag.Kunde",
                "Auftrag.kBestellung",
                "Auftrag.Versandart",
                "Auftrag.Zahlungsart",
                "Auftrag.Waehrung",
                "Auftrag.Sprache",
                "Auftrag.Konsolidieren",
                "Auftrag.Mandant",
                "Auftragsadresse.Versand",
                "Auftragsadresse.Kunde",
                "Auftragsadresse.Mandant",
                "Auftragposition.Versand",
                "Auftragposition.Position",
                "Auftragposition.Artikel",
                "Auftragposition.Mandant",
                "Auftragsadressealternativ.Versand",
                "Auftragsadressealternativ.Kunde",
                "Lieferadressen.Kunde",
                "Lieferadressen.Lieferadresse",
                "Lieferadressen.Mandant",
                "Rechnungsadressen.Kunde",
                "Rechnungsadressen.Rechnungsadresse",
                "Rechnungsadressen.Mandant",
                "Rechnungsdaten.Rechnung",
                "Rechnungsdaten.Versand",
                "Rechnungsdaten.kBestellung",
                "Lieferschein.Lieferschein",
                "Lieferschein.Auftrag",
                "Lieferschein.Mandant",
                "Lieferscheincarrier.Lieferschein",
                "Lieferantenbestellung.Lieferantenbestellung",
                "Lieferantenbestellung.Lieferant",
                "Lieferantenbestellung.Versandart",
                "Lieferantenbestellung.Wochenaktion",
                "Lieferantenbestellung.Zahlungsart",
                "Lieferantenbestellung.Waehrung",
                "Lieferantenbestellung.Sprache",
                "Lieferantenbestellung.Kunde",
                "Lieferantenbestellpos.Lieferantenbestellung",
                "Lieferantenbestellpos.Position",
                "Lieferantenbestellpos.Artikel",
                "Lieferanten.Lieferant",
                "Lieferanten.Mandant",
                "Lieferanten_zusatzdaten.Lieferant",
                "Kunden.Kunde",
                "Kunden.Kundengruppe",
                "Kunden.Kundenkategorie",
                "Kunden.Mandant",
                "Kunden.Passwort",
                "Kundengruppen.Kundengruppe",
                "Kundenkategorie2.Kundenkategorie",
                "Versandart.Versandart",
                "Zahlungsart.Zahlungsart",
                "Waehrung.WaehrungID",
                "Sprache.Sprache",
                "Mahnung.Mahnung",
                "Mahnung.kBestellung",
                "Mahnung.Mandant",
                "Rechnung.Rechnung",
                "Rechnung.kBestellung",
                "Rechnung.Mandant",
                "Retoure.Retoure",
                "Retoure.Auftrag",
                "Retoure.Kunde",
                "Angebot.Angebot",
                "Angebot.Auftrag",
                "Angebot.Kunde",
                "Gutschrift.Gutschrift",
                "Gutschrift.Auftrag",
                "Gutschrift.Kunde",
                "Mailtexte.Mandant"
            };

            // The numbers 1 to 10 are mapped to mail types here explicitly rather than cast, so
            // any other value throws an ArgumentException.
            switch (kType)
            {
                // 1 loads Auftrag, which is also the default of the enum-based constructor.
                case 1:
                    LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes.Auftrag);
                    break;
                case 2:
                    LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes.Lieferschein);
                    break;
                case 3:
                    LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes.Rechnung);
                    break;
                case 4:
                    LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes.BestellungAnLieferanten);
                    break;
                case 5:
                    LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes.Retoure);
                    break;
                case 6:
                    LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes.Gutschrift);
                    break;
                case 7:
                    // 7 and 9 both read from the Mahnung table with the same key column, but
                    // LoadByMailType gives them different joins and placeholders.
                    LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes.Dunning);
                    break;
                case 8:
                    LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes.Angebot);
                    break;
                case 9:
                    LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes.Mahnung);
                    break;
                case 10:
                    // 10 loads the product suggestion type, whose main table is ProductSuggestion.
                    LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes.Proposal);
                    break;
                default:
                    // Values such as 0 or 11 end here. The exception leaves the constructor, so no
                    // instance is returned for them.
                    throw new ArgumentException("Die übergebene Mailart wird nicht unterstützt.");
            }
        }




        /// <summary>
        /// holt den Wert aus der übergebenen Tabelle mit passendem ID-Feld und Filter
        /// wird z.B. beim Mailversand mit Anhängen genutzt
        /// </summary>
        /// <param name="cTableFieldName">Tabellenname, Feldname</param>
        /// <param name="cKey">zu treffende ID</param>
        /// <returns>Wert in der DB abfragen und zurückliefern</returns>
        [CanBeNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0007:Verwenden Sie implizit typisierte Variablen", Justification = "<Ausstehend>")]
		public string getReplaceValueByTableFieldAndKey([NotNull] string cTableFieldName, [NotNull] string cKey)
        {
            // The SELECT is built and run again whenever cKey differs from the key of the cached
            // row; later calls with the same cKey read the same cached row.
            if (_Placeholder_Object == null || _Placeholder_Key != cKey)
            {
                // Shows the wait cursor while the query is built and run. This call may also be
                // the first read of PlaceHolders, which runs its own column queries.
                Cursor.Current = Cursors.WaitCursor;

                // A new object replaces the old row before the query runs, so no value from the
                // previous key can show up in the new lookup.
                _Placeholder_Object = new cylatroObject();
                // The key is stored together with the new object, so the cache check above
                // compares against it on the next call.
                _Placeholder_Key = cKey;
                // cSQL collects the SELECT part and cSQLAgg the GROUP BY part. Both start empty,
                // so the first item written to each one adds the leading keyword.
                var cSQL = "";
                var cSQLAgg = "";
                // Loops over the full placeholder list, derived and aggregate entries included, so
                // every placeholder a user can pick has a column in the returned row.
                foreach (PlaceHolder placeholder in PlaceHolders)
                {
                    // Every placeholder becomes one column aliased by its TableFieldName, so the
                    // lookup below finds a value under the same "Tabelle.Feld" name the
                    // placeholder list shows.
                    cSQL += (cSQL.Length == 0 ? "SELECT " : ", ");
                    // For example, a plain column Auftrag.Versand gives " Auftrag.Versand AS
                    // [Auftrag.Versand] ". A virtual placeholder puts its VirtualSelect expression
                    // before AS and keeps its TableFieldName as the alias.
                    cSQL += string.Format(" {0} AS [{1}] ", placeholder.Virtual ? placeholder.VirtualSelect : placeholder.TableFieldName,
                        placeholder.TableFieldName);
                    // Every non-aggregated expression goes into GROUP BY so that the SUM and COUNT
                    // placeholders can sit in the same SELECT; with no non-aggregated columns
                    // cSQLAgg stays empty and no GROUP BY is added.
                    if (!placeholder.SQLAggregation)
                    {
                        // For example, two plain placeholders A and B give " GROUP BY A, B". The
                        // keyword is written only before the first one.
                        cSQLAgg += (cSQLAgg.Length == 0 ? " GROUP BY " : ", ");
                        // The group uses the same expression as the SELECT and not the alias,
                        // because SQL Server does not accept a column alias in GROUP BY.
                        cSQLAgg += placeholder.Virtual ? placeholder.VirtualSelect : placeholder.TableFieldName;
                    }
                }

                // For the Auftrag type the columns are followed by " FROM Auftrag ", and the joins
                // of the type come after that.
                cSQL += string.Format(" FROM {0} ", MainTable);

                // Joins der Mailart einbinden
                foreach (string join in SQLCommands)
                {
                    // Joins are appended in the order LoadByMailType added them, so a join that
                    // refers to another joined table has to come after it in that list.
                    cSQL += string.Format(" {0} ", join);
                }

                // Primärschlüssle hinzufügen 
                cSQL += string.Format("  WHERE {0}={1} ", KeyField, "'" + (cKey ?? "").Replace("'", "''") + "'");
                // AggregationsSQL bauen - falls welche vorhanden
                cSQL += string.Format("  {0}", cSQLAgg);


                // For key 4711 of the Auftrag type the statement reads roughly SELECT … FROM
                // Auftrag LEFT JOIN … WHERE Auftrag.Versand='4711' GROUP BY …, and a key ab'c is
                // written as 'ab''c'. The result is read below through Members under the same
                // TableFieldName that served as alias.
                _Placeholder_Object.fillFromDB(cSQL, true);
            }


            // Asking for a field that is not among the selected columns, or that the query did not
            // return, gives an empty string rather than null.
            if (_Placeholder_Object.Members.ContainsKey(cTableFieldName))
            {
                // The SQL type of the value decides the format. The five money and floating types
                // listed next get two decimals, and every other type comes back as text from
                // getSafe.
                switch (_Placeholder_Object.Members[cTableFieldName].getSqlDbTyp())
                {
                    // Integer types are not in this group, so a count such as 3 stays "3" and is
                    // not shown as "3.00".
                    case System.Data.SqlDbType.Float:
                    case System.Data.SqlDbType.SmallMoney:
                    case System.Data.SqlDbType.Real:
                    case System.Data.SqlDbType.Money:
                    case System.Data.SqlDbType.Decimal:
                        // Money and floating point columns are always shown with two decimals, for
                        // example 12.5 becomes "12.50" and 3.14159 becomes "3.14".
                        var nF = new NumberFormatInfo {NumberDecimalDigits = 2};
                        // The NumberFormatInfo only sets the digit count, so the other format
                        // settings it carries apply here and not those of the current culture.
                        return _Placeholder_Object.getDouble(cTableFieldName, false).ToString("F", nF);
                    // Dates, strings and whole numbers take this path. The CONVERT placeholders
                    // already arrive here as dd.mm.yyyy text.
                    default:
                        return _Placeholder_Object.getSafe(cTableFieldName);
                }
            }
            // A caller gets this same result when the name belongs to a table of another mail type
            // and so is not in the current row.
            return "";
        }

        /// <summary>
        /// Files a derived placeholder under its internal table name. It is called from
        /// LoadByMailType and from the first PlaceHolders build, and the filed entries are read
        /// back only through GetPlaceHoldersOfTable. Adding the same object twice lists it twice.
        /// </summary>
        private void AddPlaceHolder(PlaceHolder placeHolder)
        {
            // A placeholder with an empty internal table name gets no list created for it, so the
            // Add below throws for it unless a list for the empty name already exists; a null
            // placeholder throws there as well.
            if (placeHolder != null && placeHolder.TableNameInternal.Length > 0 && !PlaceHoldersDictionary.ContainsKey(placeHolder.TableNameInternal))
                PlaceHoldersDictionary.Add(placeHolder.TableNameInternal, new List<PlaceHolder>());

            // Placeholders are grouped by internal table name so that PlaceHolders can add the
            // derived ones right after the columns of the table they belong to.
            PlaceHoldersDictionary[placeHolder.TableNameInternal].Add(placeHolder);
        }

        /// <summary>
        /// Never returns null; a table with no derived placeholders gives a new empty list that is
        /// not stored.
        /// </summary>
        [NotNull]private List<PlaceHolder> GetPlaceHoldersOfTable(string tableName)
        {
            // The PlaceHolders getter calls this once per table in TablesToGet to append that
            // table's derived placeholders.
            List<PlaceHolder> list = null;
            if (PlaceHoldersDictionary.ContainsKey(tableName))
            {
                list = PlaceHoldersDictionary[tableName];
            }

            // Covers both a missing table name and a stored null, so the caller can loop over the
            // result without a check.
            if (list == null) list = new List<PlaceHolder>();
            return list;
        }
        #endregion

        #region Public
        /// <summary>
        /// Liste der Placeholders für jeweilige Mailarten
        /// </summary>
        [CanBeNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0007:Verwenden Sie implizit typisierte Variablen", Justification = "<Ausstehend>")]
		public List<PlaceHolder> PlaceHolders
        {
            // The first read runs one column query per table in TablesToGet. Later reads return
            // the stored list without touching the database.
            get
            {
                // Built only once; the column lists read below depend on TablesToGet, so
                // LoadByMailType has to run before the first read.
                if (_PlaceHolders == null)
                {
                    // Shows the wait cursor for the column queries that follow.
                    Cursor.Current = Cursors.WaitCursor;
                    _PlaceHolders = new List<PlaceHolder>();
                    // Mailtexte is added on every first build, so its columns show up for every
                    // mail type, after the tables set by LoadByMailType.
                    TablesToGet.Add("Mailtexte");
                    // The two aggregation placeholders make sure the query always contains an
                    // aggregate, so the GROUP BY built in getReplaceValueByTableFieldAndKey stays
                    // valid for every mail type.
                    PlaceHolder holderAggregation = new PlaceHolder("COUNT(Mailtexte.Kunde)", "count Placeholderlist")
                    {
                        SQLAggregation = true,
                        TypIntern = this
                    };
                    // Aggregates go into the dictionary and not straight into the list. They
                    // appear only through GetPlaceHoldersOfTable for a table in TablesToGet, and
                    // only if Visible is true.
                    AddPlaceHolder(holderAggregation);

                    // SUM(0) is a constant aggregate that yields 0 whenever the query returns a
                    // row.
                    holderAggregation = new PlaceHolder("SUM(0)", "sum Placeholderlist")
                    {
                        SQLAggregation = true,
                        TypIntern = this
                    };
                    AddPlaceHolder(holderAggregation);

                    // For the Auftrag type the loop runs over Auftrag, Auftragsadresse,
                    // Auftragposition, Auftragsadressealternativ, Lieferadressen,
                    // Rechnungsadressen, Kunden and then Mailtexte, and the list keeps that order.
                    foreach (string databaseName in TablesToGet)
                    {
                        // Tabellen der jeweiligen Datenbank analysieren
                        cylatroObjectList<cylatroObject> list = new cylatroObjectList<cylatroObject>();
                        // Each table's columns are read from the database, so which placeholders
                        // appear depends on the live schema and not on this class.
                        list.fillListFromDB(string.Format("SHOW COLUMNS FROM {0}", databaseName), true);

                        // Each row of the column query describes one column and is read through
                        // its Field and Type values.
                        foreach (cylatroObject o in list)
                        {
                            // Rows without a Type and fields listed in _ExcludedFields are
                            // skipped; the check compares exact "Tabelle.Feld" text, so the case
                            // and spelling there must match the table names used here.
                            if (o.getSafe("Type").Length > 0 && !_ExcludedFields.Contains(string.Format("{0}.{1}", databaseName,
                                    o.getSafe("Field"))))
                            {
                                // Built from the "Tabelle.Feld" text alone, which is the same text
                                // the exclusion check compared a moment before.
                                PlaceHolder holder = new PlaceHolder(string.Format("{0}.{1}", databaseName, o.getSafe("Field")))
                                {
                                    // TypIntern links each placeholder back to this list, in the
                                    // same way as the derived ones created in LoadByMailType.
                                    TypIntern = this
                                };
                                // Visible is decided inside PlaceHolder, so a column that passed
                                // the exclusion check can still be left out here.
                                if (holder.Visible)
                                    _PlaceHolders.Add(holder);
                            }
                        }

                        // Derived placeholders are only listed when their internal table name
                        // appears in TablesToGet; those registered for a table that is never read
                        // stay hidden.
                        foreach (PlaceHolder holder in GetPlaceHoldersOfTable(databaseName))
                            if (holder.Visible)
                            {
                                // Derived entries follow the plain columns of their table, so in
                                // the list they sit after that table's columns and before those of
                                // the next table.
                                _PlaceHolders.Add(holder);
                            }
                    }
                }


                // Every read returns the same list instance. A caller that adds or removes entries
                // changes what later reads and later value queries see, because the value query
                // loops over this list.
                return _PlaceHolders;
            }
        }

        /// <summary>
        /// aktuell gesetzer Mailtyp
        /// </summary>
        public cylatroMailtexte.cylatroMailtexteTypes Typ => _Typ;

        /// <summary>
        /// der Anzuzeigende Text der Liste
        /// </summary>
        public string DisplayText => _DisplayText ?? "";

        /// <summary> gibt den Typ als int Wert zurück</summary>
        public int DBTyp => (int) Typ;


        /// <summary>
        /// Filled only by LoadByMailType and read by every value query that is built anew.
        /// </summary>
        private List<string> SQLCommands
        {
            get
            {
                // Created on first access, so callers never see null.
                if (_SQLCommands == null) _SQLCommands = new List<string>();
                return _SQLCommands;
            }
        }

        /// <summary>
        /// The MainTable setter, LoadByMailType and the first PlaceHolders read all add to this
        /// list.
        /// </summary>
        private List<string> TablesToGet
        {
            get
            {
                // Created on first access in the same way as SQLCommands.
                if (_TablesToGet == null) _TablesToGet = new List<string>();
                return _TablesToGet;
            }
        }

        /// <summary>
        /// The getter writes an empty string back on first use, so KeyField is never null.
        /// </summary>
        private string KeyField => _KeyField ?? (_KeyField = "");

        /// <summary>
        /// Unlike the other private properties, setting this one also changes TablesToGet.
        /// </summary>
        private string MainTable
        {
            // A null backing field becomes an empty string, and that empty string is stored.
            get { return _MainTable ?? (_MainTable = ""); }
            // Setting MainTable also queues that table for column reading, so assigning it twice
            // lists the columns twice.
            set
            {
                _MainTable = value;
                // For example, MainTable = "Rechnung" makes "Rechnung" the first entry of
                // TablesToGet, ahead of the tables the same case adds afterwards.
                TablesToGet.Add(_MainTable);
            }
        }

        /// <summary>
        /// Only AddPlaceHolder and GetPlaceHoldersOfTable use it. LoadByMailType does not clear it,
        /// and each instance runs LoadByMailType once, from its constructor, so it starts out
        /// empty.
        /// </summary>
        private Dictionary<string, List<PlaceHolder>> PlaceHoldersDictionary
        {
            get
            {
                if (_PlaceHoldersDictionary == null) _PlaceHoldersDictionary = new Dictionary<string, List<PlaceHolder>>();
                return _PlaceHoldersDictionary;
            }
        }
        #endregion

        /// <summary>
        /// lädt Tabellen, Joins und Platzhalter für die übergebene Mailart
        /// </summary>
        /// <param name="nTyp">Mailart, für die die Placeholder aufgelistet werden sollen</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0007:Verwenden Sie implizit typisierte Variablen", Justification = "<Ausstehend>")]
        private void LoadByMailType(cylatroMailtexte.cylatroMailtexteTypes nTyp)
        {
            // Shows the wait cursor. Nothing in this method touches the database; the queries come
            // later, in PlaceHolders and in the value lookup.
            Cursor.Current = Cursors.WaitCursor;
            // Typ and DBTyp report this value from here on.
            _Typ = nTyp;
            // The backing field is reset directly so that the reset itself does not add an empty
            // table name to TablesToGet.
            _MainTable = "";
            // TablesToGet and SQLCommands are cleared so that loading a second type does not mix
            // in the tables and joins of the first.
            TablesToGet.Clear();
            // The key column is emptied before the switch, so a type without a case keeps no key
            // column from earlier.
            _KeyField = "";
            SQLCommands.Clear();
            // One variable is reused for every derived placeholder. Each AddPlaceHolder call files
            // the current object before the next one is created.
            PlaceHolder holder;
            switch (nTyp)
            {
                // Orders are found by Auftrag.Versand. The joins add shipping method, last goods
                // receipt, customer, customer group, payment, currency and language data.
                case cylatroMailtexte.cylatroMailtexteTypes.Auftrag:
                    // MainTable is set through the property, which puts the main table first in
                    // TablesToGet, before the tables added in the next step.
                    MainTable = "Auftrag";
                    _DisplayText = "Aufträge";
                    // These tables only decide which columns are listed. The value query joins
                    // only the tables that SQLCommands names.
                    TablesToGet.AddRange(new List<string> {"Auftragsadresse", "Auftragposition", "Auftragsadressealternativ", "Lieferadressen", "Rechnungsadressen", "Kunden"});

                    // In the second join the inner subquery picks one Versand from Auftrag rows
                    // with Konsolidieren = 0. The outer TOP 1 with ORDER BY Eingang DESC then
                    // takes the newest WarenEingang row for it. Because that derived table has at
                    // most one row, the join cannot multiply the order's rows.
                    SQLCommands.AddRange(new List<string>
					{
						@"LEFT JOIN Versandart ON Versandart.Versandart = Auftrag.Versandart",
						@"LEFT JOIN (SELECT TOP 1 Frachtefuehrer, Trackingnummer, Auftrag FROM WarenEingang JOIN (SELECT TOP 1 Versand FROM Auftrag WHERE Konsolidieren = 0) AS bp ON WarenEingang.Versand = bp.Versand ORDER BY Eingang DESC) AS Wareneingang ON Wareneingang.Auftrag = Auftrag.Versand",
						@"   LEFT JOIN Kunden ON Auftrag.Kunde = Kunden.[Kunde] ",
						@"LEFT JOIN Kundengruppen ON Kunden.Kundengruppe = Kundengruppen.Kundengruppe",
						@"          LEFT JOIN Zahlungsart ON Zahlungsart.Zahlungsart = Auftrag.Zahlungsart ",
						@"LEFT JOIN Waehrung ON Waehrung.WaehrungID = Auftrag.Waehrung",
						@"		  LEFT JOIN Sprache ON Sprache.Sprache = Auftrag.Sprache "
					});
                    // KeyField names the column that the WHERE clause compares with the requested
                    // key.
                    _KeyField = "Auftrag.Versand";

                    // The SQLAggregation flag keeps this SUM out of the GROUP BY; without it the
                    // query would try to group by an aggregate.
                    holder = new PlaceHolder("SUM(Auftragposition.Menge * Auftragposition.Preis)", "Mailtexte.Positionssumme") { TypIntern = this, SQLAggregation = true };
                    AddPlaceHolder(holder);
                    // The eight registrations from Positionssumme to RechnungPLZOrt appear
                    // unchanged in every case, so a change to one of them has to be repeated in
                    // each case.
                    holder = new PlaceHolder("Kunden.Vorname + ' ' + Kunden.Nachname", "Mailtexte.Kundenname") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Firma", "Mailtexte.Kundenfirma") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Strasse", "Mailtexte.Kundenstrasse") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.Vorname + ' ' + Lieferadressen.Nachname", "Mailtexte.Lieferempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // Postcode and place are joined with one space, for example 12345 and Town
                    // give "12345 Town". If either part is NULL, SQL Server's + yields NULL under
                    // its default settings.
                    holder = new PlaceHolder("Lieferadressen.PLZ + ' ' + Lieferadressen.Ort", "Mailtexte.LieferPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.Vorname + ' ' + Rechnungsadressen.Nachname", "Mailtexte.Rechnungsempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.PLZ + ' ' + Rechnungsadressen.Ort", "Mailtexte.RechnungPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    break;

                // Delivery notes are found by Lieferschein.Lieferschein and reach customer data
                // through the linked Auftrag row.
                case cylatroMailtexte.cylatroMailtexteTypes.Lieferschein:
                    _DisplayText = "Lieferschein";
                    MainTable = "Lieferschein";
                    // ToArray copies the list before AddRange; TablesToGet ends up the same as
                    // when the list itself is passed.
                    TablesToGet.AddRange(new List<string> {"Lieferadressen", "Auftrag", "Versandart", "Lieferscheincarrier", "Kunden"}.ToArray());


                    // The Versandart, Kunden and Zahlungsart joins refer to Auftrag columns, so
                    // the Auftrag join has to stay first.
                    SQLCommands.AddRange(new List<string>
					{
                        @"LEFT JOIN Auftrag ON Lieferschein.Auftrag = Auftrag .Versand",
						@"LEFT JOIN Versandart ON Auftrag.Versandart = Versandart.Versandart",
						@"LEFT JOIN Lieferscheincarrier ON Lieferscheincarrier.Lieferschein = Lieferschein.Lieferschein",
						@"LEFT JOIN Kunden ON Auftrag.Kunde = Kunden.[Kunde]",
						@"LEFT JOIN Kundengruppen ON Kunden.Kundengruppe = Kundengruppen.Kundengruppe",
						@"LEFT JOIN Zahlungsart ON Zahlungsart.Zahlungsart = Auftrag.Zahlungsart"
					});
                    _KeyField = "Lieferschein.Lieferschein";

                    holder = new PlaceHolder("SUM(Auftragposition.Menge * Auftragposition.Preis)", "Mailtexte.Positionssumme") { TypIntern = this, SQLAggregation = true };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Vorname + ' ' + Kunden.Nachname", "Mailtexte.Kundenname") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Firma", "Mailtexte.Kundenfirma") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Strasse", "Mailtexte.Kundenstrasse") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.Vorname + ' ' + Lieferadressen.Nachname", "Mailtexte.Lieferempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.PLZ + ' ' + Lieferadressen.Ort", "Mailtexte.LieferPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.Vorname + ' ' + Rechnungsadressen.Nachname", "Mailtexte.Rechnungsempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.PLZ + ' ' + Rechnungsadressen.Ort", "Mailtexte.RechnungPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    break;

                // Invoices link to their order through kBestellung, not through Versand as
                // Lieferschein, Retoure, Angebot and Gutschrift do.
                case cylatroMailtexte.cylatroMailtexteTypes.Rechnung:
                    _DisplayText = "Rechnungen";
                    MainTable = "Rechnung";
                    TablesToGet.AddRange(new List<string> {"Auftrag", "Auftragsadresse", "Auftragsadressealternativ", "Lieferadressen", "Rechnungsadressen", "Rechnungsdaten", "Kunden"}.ToArray());

                    // Kundengruppen and Kundenkategorie2 are reached through the Kunden join, so
                    // they must stay after it. Kunden in turn depends on the Auftrag join.
                    SQLCommands.AddRange(new List<string>
					{
						@"LEFT JOIN Auftrag ON Rechnung.kBestellung = Auftrag.kBestellung",
						@"LEFT JOIN Versandart ON Auftrag.Versandart = Versandart.Versandart",
						@"LEFT JOIN Kunden ON Auftrag.Kunde = Kunden.[Kunde]",
						@"LEFT JOIN Kundengruppen ON Kunden.Kundengruppe = Kundengruppen.Kundengruppe",
						@"LEFT JOIN Kundenkategorie2 ON Kunden.Kundenkategorie = Kundenkategorie2.Kundenkategorie",
						@"LEFT JOIN Zahlungsart ON Zahlungsart.Zahlungsart = Auftrag.Zahlungsart",
						@"LEFT JOIN Waehrung ON Waehrung.WaehrungID = Auftrag.Waehrung",
						@"LEFT JOIN Sprache ON Sprache.Sprache = Auftrag.Sprache"
					});
                    _KeyField = "Rechnung.Rechnung";

                    holder = new PlaceHolder("SUM(Auftragposition.Menge * Auftragposition.Preis)", "Mailtexte.Positionssumme") { TypIntern = this, SQLAggregation = true };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Vorname + ' ' + Kunden.Nachname", "Mailtexte.Kundenname") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Firma", "Mailtexte.Kundenfirma") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Strasse", "Mailtexte.Kundenstrasse") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.Vorname + ' ' + Lieferadressen.Nachname", "Mailtexte.Lieferempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.PLZ + ' ' + Lieferadressen.Ort", "Mailtexte.LieferPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.Vorname + ' ' + Rechnungsadressen.Nachname", "Mailtexte.Rechnungsempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.PLZ + ' ' + Rechnungsadressen.Ort", "Mailtexte.RechnungPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // Style 104 in CONVERT gives a dd.mm.yyyy date, and varchar(10) holds exactly
                    // those ten characters.
                    holder = new PlaceHolder("CONVERT(varchar(10), Rechnungsdaten.Datum, 104)", "Rechnung.Datum") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // These take the Name column of the joined Zahlungsart and Waehrung rows. They
                    // are empty when the invoice has no matching order, because both joins go
                    // through Auftrag.
                    holder = new PlaceHolder("Zahlungsart.Name", "Rechnung.Zahlungsart") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Waehrung.Name", "Rechnung.Waehrung") { TypIntern = this };
                    AddPlaceHolder(holder);
                    break;

                // Supplier orders are found by Lieferantenbestellung.Lieferantenbestellung. An
                // Auftrag row is attached through the Kunde column of the order.
                case cylatroMailtexte.cylatroMailtexteTypes.BestellungAnLieferanten:
                    _DisplayText = "Lieferantenbestellung";
                    MainTable = "Lieferantenbestellung";
                    TablesToGet.AddRange(new List<string> {"Lieferantenbestellpos", "Lieferanten", "Lieferanten_zusatzdaten", "Versandart", "Zahlungsart", "Waehrung", "Sprache"}.ToArray());

                    // Every ON clause here refers to Lieferantenbestellung directly, so these
                    // joins do not depend on one another's order.
                    SQLCommands.AddRange(new List<string>
					{
                        @"LEFT JOIN Lieferantenbestellpos ON Lieferantenbestellpos.Lieferantenbestellung = Lieferantenbestellung.Lieferantenbestellung",
                        @"LEFT JOIN Lieferanten ON Lieferanten.Lieferant = Lieferantenbestellung.Lieferant",
                        @"LEFT JOIN Versandart ON Versandart.Versandart = Lieferantenbestellung.Versandart",
                        @"LEFT JOIN Wochenaktion ON Wochenaktion.Wochenaktion = Lieferantenbestellung.Wochenaktion",
                        @"LEFT JOIN Zahlungsart ON Zahlungsart.Zahlungsart = Lieferantenbestellung.Zahlungsart",
						@"LEFT JOIN Waehrung ON Waehrung.WaehrungID = Lieferantenbestellung.Waehrung",
						@"LEFT JOIN Sprache ON Sprache.Sprache = Lieferantenbestellung.Sprache",
						@"LEFT JOIN Auftrag ON Lieferantenbestellung.Kunde = Auftrag.Versand"
					});
                    _KeyField = "Lieferantenbestellung.Lieferantenbestellung";

                    holder = new PlaceHolder("SUM(Auftragposition.Menge * Auftragposition.Preis)", "Mailtexte.Positionssumme") { TypIntern = this, SQLAggregation = true };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Vorname + ' ' + Kunden.Nachname", "Mailtexte.Kundenname") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Firma", "Mailtexte.Kundenfirma") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Strasse", "Mailtexte.Kundenstrasse") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.Vorname + ' ' + Lieferadressen.Nachname", "Mailtexte.Lieferempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.PLZ + ' ' + Lieferadressen.Ort", "Mailtexte.LieferPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.Vorname + ' ' + Rechnungsadressen.Nachname", "Mailtexte.Rechnungsempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.PLZ + ' ' + Rechnungsadressen.Ort", "Mailtexte.RechnungPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // Company name from the joined Lieferanten row.
                    holder = new PlaceHolder("Lieferanten.Firma", "Lieferantenbestellung.Lieferant") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // The same dd.mm.yyyy conversion as for the invoice date, applied to the date
                    // of the supplier order.
                    holder = new PlaceHolder("CONVERT(varchar(10), Lieferantenbestellung.Datum, 104)", "Lieferantenbestellung.Datum") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Zahlungsart.Name", "Lieferantenbestellung.Zahlungsart") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Waehrung.Name", "Lieferantenbestellung.Waehrung") { TypIntern = this };
                    AddPlaceHolder(holder);
                    break;

                // Returns carry their own customer column, so Kunden is joined through
                // Retoure.Kunde and not through the order.
                case cylatroMailtexte.cylatroMailtexteTypes.Retoure:
                    _DisplayText = "Retoure";
                    MainTable = "Retoure";
                    TablesToGet.AddRange(new List<string> {"Auftrag", "Auftragsadresse", "Auftragposition", "Auftragsadressealternativ", "Lieferadressen", "Rechnungsadressen", "Kunden"});
                    SQLCommands.AddRange(new List<string>
                    {
                        @"LEFT JOIN Auftrag ON Retoure.Auftrag = Auftrag.Versand",
                        @"LEFT JOIN Versandart ON Versandart.Versandart = Auftrag.Versandart",
                        @"LEFT JOIN Kunden ON Kunden.Kunde = Retoure.Kunde",
                        @"LEFT JOIN Kundengruppen ON Kunden.Kundengruppe = Kundengruppen.Kundengruppe",
                        @"LEFT JOIN Kundenkategorie2 ON Kunden.Kundenkategorie = Kundenkategorie2.Kundenkategorie",
                        @"LEFT JOIN Zahlungsart ON Zahlungsart.Zahlungsart = Auftrag.Zahlungsart",
                        @"LEFT JOIN Waehrung ON Waehrung.WaehrungID = Auftrag.Waehrung",
                        @"LEFT JOIN Sprache ON Sprache.Sprache = Auftrag.Sprache"
                    });
                    // Returns are matched by Retoure.Retoure.
                    _KeyField = "Retoure.Retoure";

                    holder = new PlaceHolder("SUM(Auftragposition.Menge * Auftragposition.Preis)", "Mailtexte.Positionssumme") { TypIntern = this, SQLAggregation = true };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Vorname + ' ' + Kunden.Nachname", "Mailtexte.Kundenname") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Firma", "Mailtexte.Kundenfirma") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Strasse", "Mailtexte.Kundenstrasse") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.Vorname + ' ' + Lieferadressen.Nachname", "Mailtexte.Lieferempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.PLZ + ' ' + Lieferadressen.Ort", "Mailtexte.LieferPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.Vorname + ' ' + Rechnungsadressen.Nachname", "Mailtexte.Rechnungsempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.PLZ + ' ' + Rechnungsadressen.Ort", "Mailtexte.RechnungPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("CONVERT(varchar(10), Retoure.Datum, 104)", "Retoure.Datum") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // Versandart is joined through the Auftrag row, so this value is empty when no
                    // order matches the return.
                    holder = new PlaceHolder("Versandart.Name", "Retoure.Versandart") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Zahlungsart.Name", "Retoure.Zahlungsart") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Waehrung.Name", "Retoure.Waehrung") { TypIntern = this };
                    AddPlaceHolder(holder);
                    break;

                // Offers reach customer, shipping, payment and currency data through the Auftrag
                // row found by Angebot.Auftrag.
                case cylatroMailtexte.cylatroMailtexteTypes.Angebot:
                    _DisplayText = "Angebote";
                    MainTable = "Angebot";
                    TablesToGet.AddRange(new List<string> {"Auftrag", "Auftragposition", "Lieferadressen", "Rechnungsadressen"});

                    SQLCommands.AddRange(new List<string>
					{
						@"LEFT JOIN Auftrag ON Angebot.Auftrag = Auftrag.Versand",
						@"LEFT JOIN Versandart ON Versandart.Versandart = Auftrag.Versandart",
						@"LEFT JOIN Kunden ON Auftrag.Kunde = Kunden.[Kunde]",
						@"LEFT JOIN Zahlungsart ON Auftrag.Zahlungsart = Zahlungsart.Zahlungsart",
						@"LEFT JOIN Waehrung ON Waehrung.WaehrungID = Auftrag.Waehrung"
					});
                    _KeyField = "Angebot.Angebot";

                    holder = new PlaceHolder("SUM(Auftragposition.Menge * Auftragposition.Preis)", "Mailtexte.Positionssumme") { TypIntern = this, SQLAggregation = true };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Vorname + ' ' + Kunden.Nachname", "Mailtexte.Kundenname") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Firma", "Mailtexte.Kundenfirma") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Strasse", "Mailtexte.Kundenstrasse") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.Vorname + ' ' + Lieferadressen.Nachname", "Mailtexte.Lieferempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.PLZ + ' ' + Lieferadressen.Ort", "Mailtexte.LieferPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.Vorname + ' ' + Rechnungsadressen.Nachname", "Mailtexte.Rechnungsempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.PLZ + ' ' + Rechnungsadressen.Ort", "Mailtexte.RechnungPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    break;

                // Credit notes follow the same pattern as offers: the Auftrag row is found by
                // Gutschrift.Auftrag, and the lookups hang off it.
                case cylatroMailtexte.cylatroMailtexteTypes.Gutschrift:
                    _DisplayText = "Gutschriften";
                    MainTable = "Gutschrift";
                    TablesToGet.AddRange(new List<string>
                    {
                        "Auftrag",
                        "Auftragposition",
                        "Lieferadressen",
                        "Rechnungsadressen"
                    }.ToArray());
                    SQLCommands.AddRange(new List<string>
					{
						@"LEFT JOIN Auftrag ON Gutschrift.Auftrag = Auftrag.Versand",
						@"LEFT JOIN Versandart ON Versandart.Versandart = Auftrag.Versandart",
						@"LEFT JOIN Kunden ON Auftrag.Kunde = Kunden.[Kunde]",
						@"LEFT JOIN Zahlungsart ON Zahlungsart.Zahlungsart = Auftrag.Zahlungsart",
						@"LEFT JOIN Waehrung ON Waehrung.WaehrungID = Auftrag.Waehrung"
					});
                    // Credit notes are matched by Gutschrift.Gutschrift.
                    _KeyField = "Gutschrift.Gutschrift";

                    holder = new PlaceHolder("SUM(Auftragposition.Menge * Auftragposition.Preis)", "Mailtexte.Positionssumme") { TypIntern = this, SQLAggregation = true };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Vorname + ' ' + Kunden.Nachname", "Mailtexte.Kundenname") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Firma", "Mailtexte.Kundenfirma") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Strasse", "Mailtexte.Kundenstrasse") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.Vorname + ' ' + Lieferadressen.Nachname", "Mailtexte.Lieferempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.PLZ + ' ' + Lieferadressen.Ort", "Mailtexte.LieferPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.Vorname + ' ' + Rechnungsadressen.Nachname", "Mailtexte.Rechnungsempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.PLZ + ' ' + Rechnungsadressen.Ort", "Mailtexte.RechnungPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    break;

                // This type shares its main table and key column with the Mahnung case. It joins
                // Rechnung without invoice positions and adds only the reminder date as an extra
                // placeholder.
                case cylatroMailtexte.cylatroMailtexteTypes.Dunning:
                    _DisplayText = "Mahnungen";
                    MainTable = "Mahnung";
                    TablesToGet.AddRange(new List<string>
                    {
                        "Auftrag",
                        "Auftragsadresse",
                        "Auftragsadressealternativ",
                        "Lieferadressen",
                        "Rechnungsadressen"
                    }.ToArray());

                    // dbo.Kunden and dbo.Kundengruppen name the schema. The ON clauses still refer
                    // to them as Kunden and Kundengruppen, which SQL Server accepts as their
                    // exposed names.
                    SQLCommands.AddRange(new List<string>
					{
						@"LEFT JOIN Auftrag ON Mahnung.kBestellung = Auftrag .kBestellung", 
						@"LEFT JOIN Rechnung ON Auftrag.kBestellung =  Rechnung .kBestellung", 
						@"LEFT JOIN dbo.Kunden ON Auftrag.kKunde = Kunden.[Kunde]", 
						@"LEFT JOIN dbo.Kundengruppen ON Kunden.Kundengruppe = Kundengruppen.Kundengruppe", 
						@"LEFT JOIN Waehrung ON Waehrung.WaehrungID = Auftrag.Waehrung", 
						@"LEFT JOIN Sprache ON Sprache.Sprache = Auftrag.Sprache"
					});
                    _KeyField = "Mahnung.Mahnung";

                    holder = new PlaceHolder("SUM(Auftragposition.Menge * Auftragposition.Preis)", "Mailtexte.Positionssumme") { TypIntern = this, SQLAggregation = true };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Vorname + ' ' + Kunden.Nachname", "Mailtexte.Kundenname") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Firma", "Mailtexte.Kundenfirma") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Strasse", "Mailtexte.Kundenstrasse") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.Vorname + ' ' + Lieferadressen.Nachname", "Mailtexte.Lieferempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.PLZ + ' ' + Lieferadressen.Ort", "Mailtexte.LieferPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.Vorname + ' ' + Rechnungsadressen.Nachname", "Mailtexte.Rechnungsempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.PLZ + ' ' + Rechnungsadressen.Ort", "Mailtexte.RechnungPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // Reminder date as dd.mm.yyyy text, the same conversion as in the other cases.
                    holder = new PlaceHolder("CONVERT(varchar(10), Mahnung.Datum, 104)", "Mahnung.Datum") { TypIntern = this };
                    AddPlaceHolder(holder);
                    break;

                // Compared with the Dunning case, this one adds a Rechnungsposition join and
                // placeholders for invoice number, invoice date, open amount, currency and
                // language, all registered before the eight common ones.
                case cylatroMailtexte.cylatroMailtexteTypes.Mahnung:
                    _DisplayText = "Mahnungen";
                    MainTable = "Mahnung";
                    TablesToGet.AddRange(new List<string>
                    {
                        "Auftrag",
                        "Auftragsadresse",
                        "Auftragsadressealternativ",
                        "Lieferadressen",
                        "Rechnungsadressen"
                    }.ToArray());

                    // Rechnung comes before Rechnungsposition, whose ON clause uses
                    // Rechnung.kRechnung, and Auftrag comes before both.
                    SQLCommands.AddRange(new List<string>
					{
                        @"LEFT JOIN Auftrag ON Mahnung.kBestellung = Auftrag.kBestellung", 
                        @"LEFT JOIN Rechnung ON Auftrag.kBestellung = Rechnung.kBestellung", 
						@"LEFT JOIN Rechnungsposition ON Rechnung.kRechnung = Rechnungsposition.kRechnung", 
						@"LEFT JOIN Kunden ON Auftrag.kKunde = Kunden.[Kunde]", 
						@"LEFT JOIN dbo.Kundengruppen ON Kunden.Kundengruppe = Kundengruppen.Kundengruppe", 
						@"LEFT JOIN Waehrung ON Waehrung.WaehrungID = Auftrag.Waehrung", 
						@"LEFT JOIN Sprache ON Sprache.Sprache = Auftrag.Sprache"
					});
                    _KeyField = "Mahnung.Mahnung";

                    holder = new PlaceHolder("CONVERT(varchar(10), Mahnung.Datum, 104)", "Mahnung.Datum") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // Invoice data comes from the Rechnung row joined through the order's
                    // kBestellung.
                    holder = new PlaceHolder("Rechnung.Rechnungsnummer", "Mahnung.Rechnungsnummer") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // The invoice date, converted to dd.mm.yyyy like the reminder date above it.
                    holder = new PlaceHolder("CONVERT(varchar(10), Rechnung.Datum, 104)", "Mahnung.Rechnungsdatum") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // This is not an aggregate, so the difference goes into the GROUP BY like a
                    // normal column.
                    holder = new PlaceHolder("Rechnung.Betrag - Rechnung.Bezahlt", "Mahnung.OffenerBetrag") { TypIntern = this };
                    AddPlaceHolder(holder);
                    // Name columns of the currency and language rows, which are joined through the
                    // order.
                    holder = new PlaceHolder("Waehrung.Name", "Mahnung.Waehrung") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Sprache.Name", "Mahnung.Sprache") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("SUM(Auftragposition.Menge * Auftragposition.Preis)", "Mailtexte.Positionssumme") { TypIntern = this, SQLAggregation = true };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Vorname + ' ' + Kunden.Nachname", "Mailtexte.Kundenname") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Firma", "Mailtexte.Kundenfirma") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Strasse", "Mailtexte.Kundenstrasse") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.Vorname + ' ' + Lieferadressen.Nachname", "Mailtexte.Lieferempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.PLZ + ' ' + Lieferadressen.Ort", "Mailtexte.LieferPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.Vorname + ' ' + Rechnungsadressen.Nachname", "Mailtexte.Rechnungsempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.PLZ + ' ' + Rechnungsadressen.Ort", "Mailtexte.RechnungPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    break;

                // Product suggestions use their own main table and reach article, client, customer
                // and currency data through the joins below.
                case cylatroMailtexte.cylatroMailtexteTypes.Proposal: // Vorschläge
                    MainTable = "ProductSuggestion";
                    _DisplayText = "Artikelvorschläge";

                    // Each of these tables has a matching join below, so every listed column can
                    // be selected by the value query.
                    TablesToGet.AddRange(new List<string>
                    {
                        "Artikel",
                        "ArtikelDaten",
                        "MailTemplate",
                        "Kunden",
                        "Kundengruppen",
                        "Mandant",
                        "Waehrung"
                    }.ToArray());
                    // Artikel comes before ArtikelDaten and Mandant, whose ON clauses use Artikel
                    // columns. Kunden comes before Kundengruppen and Kundenkategorie2 for the same
                    // reason.
                    SQLCommands.AddRange(new List<string>
                        {
                            @"LEFT JOIN Artikel ON Artikel.kArtikel = ProductSuggestion.kArtikel",
                            @"LEFT JOIN ArtikelDaten ON ArtikelDaten.kArtikel = Artikel.kArtikel",
                            @"LEFT JOIN Mandant ON Mandant.kMandant = Artikel.kMandant",
                            @"LEFT JOIN Kunden ON ProductSuggestion.kKunde = Kunden.[Kunde]",
                            @"LEFT JOIN Kundengruppen ON Kunden.Kundengruppe = Kundengruppen.Kundengruppe",
                            @"LEFT JOIN Kundenkategorie2 ON Kunden.Kundenkategorie = Kundenkategorie2.Kundenkategorie",
                            @"LEFT JOIN Waehrung ON Waehrung.WaehrungID = ProductSuggestion.Waehrung",
                            @"LEFT JOIN MailTemplate ON MailTemplate.MailTemplate = ProductSuggestion.MailTemplate"
                        }
                    );
                    // Suggestions are matched by their ID column.
                    _KeyField = "ProductSuggestion.ID";

                    holder = new PlaceHolder("SUM(Auftragposition.Menge * Auftragposition.Preis)", "Mailtexte.Positionssumme") { TypIntern = this, SQLAggregation = true };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Vorname + ' ' + Kunden.Nachname", "Mailtexte.Kundenname") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Firma", "Mailtexte.Kundenfirma") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Kunden.Strasse", "Mailtexte.Kundenstrasse") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.Vorname + ' ' + Lieferadressen.Nachname", "Mailtexte.Lieferempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Lieferadressen.PLZ + ' ' + Lieferadressen.Ort", "Mailtexte.LieferPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.Vorname + ' ' + Rechnungsadressen.Nachname", "Mailtexte.Rechnungsempfaenger") { TypIntern = this };
                    AddPlaceHolder(holder);
                    holder = new PlaceHolder("Rechnungsadressen.PLZ + ' ' + Rechnungsadressen.Ort", "Mailtexte.RechnungPLZOrt") { TypIntern = this };
                    AddPlaceHolder(holder);
                    break;

                // A type with no case leaves the main table, key and joins empty; in a debug build
                // Debug.Fail reports it, otherwise loading simply continues.
                default:
                    // DisplayText also stays unchanged. For a new instance that means it is still
                    // null and shows as an empty string.
                    Debug.Fail("Für die übergebene Mailart sind keine Platzhalter hinterlegt.");
                    break;
            }
        }
    }
}

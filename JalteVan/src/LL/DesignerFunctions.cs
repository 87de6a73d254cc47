/*
 * Defines six custom functions for report designer formulas and registers them with the engine
 * passed in. Two test or format dates, two run an SQL text taken from the formula over a
 * connection the engine supplies, and jSet and jGet store and read values in a dictionary owned by
 * this instance. The constructor builds each DesignerFunction with its signature and attaches its
 * evaluate handler, and only after that adds all six to the engine's collection. Each handler
 * writes a default result into the event arguments first, then overwrites it when its work
 * succeeds. The handlers catch exceptions from their main work and return text or a default
 * instead.
 */
namespace JalteVan.LL
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using DataProvider;
    using evrilix.ListLabel22;
    using evrilix.ListLabel22.DesignerExtensions;
    using JetBrains.Annotations;

    internal class DesignerFunctions
    {
        [NotNull]
        private readonly ListLabelEngine _engine;

        /// <summary>
        /// Shared store between jset and jget. Keys compare case-insensitively under the current
        /// culture, so a value set under "Summe" is found by "SUMME". An entry leaves only when
        /// jset is called for its key with a null value.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, object> _Container;

        private DesignerFunction _CYLATRO_DirectQuery;

        private DesignerFunction _CYLATRO_DirectTableQuery;

        private DesignerFunction _jget;

        private DesignerFunction _jset;

        private DesignerFunction _CYLATRO_IstDatum;

        private DesignerFunction _CYLATRO_DatumAlsText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DesignerFunctions([NotNull] ListLabelEngine engine)
        {
            _Container = new Dictionary<string, object>(StringComparer.CurrentCultureIgnoreCase);

            _engine = engine;

            #region CYLATRO_IstDatum

            this.CYLATRO_IstDatum = new DesignerFunction
                                {
                                    Description = @"Prueft ob der uebergebene Wert ein sinnvolles DateTime ist (Nicht 30.12.1899) und somit einen gueltigen Wert enthaelt.",
                                    FunctionName = @"CYLATRO_IstDatum(mCellvalue)",
                                    GroupName = @"CYLATRO-Objectprinter",
                                    MinimalParameters = 1,
                                    MaximumParameters = 1,
                                    ResultType = LlParamType.Boolean,
                                    Parameter1 = new DesignerFunctionParameter(@"mCellvalue") { Type = LlParamType.DateTime }
                                };
            this.CYLATRO_IstDatum.EvaluateFunction += this.CYLATRO_IstDatum_EvaluateFunction;

            #endregion CYLATRO_IstDatum

            #region CYLATRO_DatumAlsText

            this.CYLATRO_DatumAlsText = new DesignerFunction
                                    {
                                        Description = @"Gibt ein uebergebenes Datum/DateTime als kurzes Datumsstring zurueck.",
                                        FunctionName = @"CYLATRO_DatumAlsText(mCellvalue)",
                                        GroupName = @"CYLATRO-Objectprinter",
                                        MinimalParameters = 1,
                                        MaximumParameters = 1,
                                        ResultType = LlParamType.String,
                                        Parameter1 = new DesignerFunctionParameter(@"mCellvalue") { Type = LlParamType.DateTime }
                                    };
            this.CYLATRO_DatumAlsText.EvaluateFunction += this.CYLATRO_DatumAlsText_EvaluateFunction;

            #endregion CYLATRO_DatumAlsText

            #region CYLATRO_DirectQuery

            // ResultType is declared Unknown here, while the handler sets String on each
            // evaluation.
            this.CYLATRO_DirectQuery = new DesignerFunction
                                   {
                                       Description = @"Fuehrt einen SELECT durch.",
                                       FunctionName = @"CYLATRO_DirectQuery(sql)",
                                       GroupName = @"CYLATRO-Objectprinter",
                                       MinimalParameters = 1,
                                       MaximumParameters = 1,
                                       ResultType = LlParamType.Unknown,
                                       Parameter1 = new DesignerFunctionParameter(@"sql") { Type = LlParamType.String }
                                   };
            this.CYLATRO_DirectQuery.EvaluateFunction += this.CYLATRO_DirectQuery_EvaluateFunction;

            #endregion CYLATRO_DirectQuery

            #region CYLATRO_DirectTableQuery

            // Three required arguments: the query text, the column name read from each row, and
            // the text placed between the collected values.
            this.CYLATRO_DirectTableQuery = new DesignerFunction
                                        {
                                            Description = @"Fuehrt einen SELECT durch, der nur ein Feld zurueckliefert und konkateniert das Ergebnis mit den angebenem Trenner.",
                                            FunctionName = @"CYLATRO_DirectTableQuery(sql,spalte,trenner)",
                                            GroupName = @"CYLATRO-Objectprinter",
                                            MinimalParameters = 3,
                                            MaximumParameters = 3,
                                            ResultType = LlParamType.Unknown,
                                            Parameter1 = new DesignerFunctionParameter(@"sql") { Type = LlParamType.String },
                                            Parameter2 = new DesignerFunctionParameter(@"spalte") { Type = LlParamType.String },
                                            Parameter3 = new DesignerFunctionParameter(@"trenner") { Type = LlParamType.String }
                                        };
            this.CYLATRO_DirectTableQuery.EvaluateFunction += this.CYLATRO_DirectTableQuery_EvaluateFunction;

            #endregion CYLATRO_DirectTableQuery

            #region jget

            // One or two arguments: the key, and an optional fallback that the handler returns
            // when the key is absent.
            this.jget = new DesignerFunction
                        {
                            Description = @"Leeren den Container jGet(), funktioniert derzeitig höchstens direkt im Designer.",
                            FunctionName = @"jGet()",
                            GroupName = @"CYLATRO-Objectprinter",
                            MinimalParameters = 1,
                            MaximumParameters = 2,
                            Parameter1 = new DesignerFunctionParameter(@"key") { Type = LlParamType.String },
                            Parameter2 = new DesignerFunctionParameter(@"default")
                        };
            this.jget.EvaluateFunction += this.jget_EvaluateFunction;

            #endregion jget

            #region jset

            // Exactly two arguments; a null value removes the key instead of storing it.
            this.jset = new DesignerFunction
                        {
                            Description = @"Setzt im Container jGet() einen Wert , value=NULL löscht den Eintrag.",
                            FunctionName = @"jSet()",
                            GroupName = @"CYLATRO-Objectprinter",
                            MinimalParameters = 2,
                            MaximumParameters = 2,
                            Parameter1 = new DesignerFunctionParameter(@"key") { Type = LlParamType.String },
                            Parameter2 = new DesignerFunctionParameter(@"value")
                        };
            this.jset.EvaluateFunction += this.jset_EvaluateFunction;

            #endregion jset

            // Must stay after all six assignments above, because it reads the properties; called
            // earlier, it would add unset entries to the engine.
            this.AddFunctionsToListLabelEngine();
        }

        [NotNull]
        private DesignerFunction CYLATRO_DirectQuery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._CYLATRO_DirectQuery;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._CYLATRO_DirectQuery = value;
        }

        [NotNull]
        private DesignerFunction CYLATRO_DirectTableQuery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._CYLATRO_DirectTableQuery;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._CYLATRO_DirectTableQuery = value;
        }

        [NotNull]
        private DesignerFunction jget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._jget;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._jget = value;
        }

        [NotNull]
        private DesignerFunction jset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._jset;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._jset = value;
        }

        [NotNull]
        private DesignerFunction CYLATRO_IstDatum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._CYLATRO_IstDatum;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._CYLATRO_IstDatum = value;
        }

        [NotNull]
        private DesignerFunction CYLATRO_DatumAlsText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._CYLATRO_DatumAlsText;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this._CYLATRO_DatumAlsText = value;
        }

        /// <summary>
        /// Returns false when the text contains any listed keyword as a whole word in any letter
        /// case, or any word starting with sp_ or xp_; otherwise it returns true. Example: "select
        /// Name from Kunde" gives true and "SELECT * INTO t FROM x" gives false because of INTO.
        /// "select updated from t" gives true, because \b keeps UPDATE from matching inside
        /// "updated".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckInjection(string sql) => !Regex.IsMatch(sql, @"\b(CREATE|INSERT|UPDATE|DROP|DELETE|ALTER|MERGE|TRUNCATE|EXEC|EXECUTE|GRANT|REVOKE|DENY|INTO|BACKUP|RESTORE|SHUTDOWN|DBCC|BULK|OPENROWSET|OPENQUERY|OPENDATASOURCE|WRITETEXT|UPDATETEXT)\b|\b(sp|xp)_", RegexOptions.IgnoreCase);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFunctionsToListLabelEngine()
        {
            // Adds all six in one call, in the order of this array.
            this._engine._listLabelInstance.DesignerFunctions.AddRange(
                new DesignerFunction[]
                {
                    this.CYLATRO_DirectQuery,
                    this.jget,
                    this.jset,
                    this.CYLATRO_IstDatum,
                    this.CYLATRO_DatumAlsText,
                    this.CYLATRO_DirectTableQuery
                });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void jget_EvaluateFunction(object sender, EvaluateFunctionEventArgs e)
        {
            // Defaults: the result is null when the key is empty or blank, and it is an empty
            // string if anything below throws.
            e.ResultType = LlParamType.Unknown;
            e.ResultValue = null;

            try
            {
                // Convert.ToString turns a null argument into an empty string, and Trim turns a
                // key made only of spaces into an empty one, so both end with a null result.
                // Trimming also makes " a " and "a" the same entry.
                string key = Convert.ToString(e.Parameter1).Trim();

                if (!string.IsNullOrEmpty(key))
                {
                    object value;
                    if (this._Container.TryGetValue(key, out value))
                    {
                        e.ResultValue = value;
                    }
                    else
                    {
                        // The key is absent, so the second argument is returned as is, whatever
                        // its type, or whatever the engine passes when it is omitted.
                        e.ResultValue = e.Parameter2;
                    }
                }
            }
            catch (Exception)
            {
                e.ResultValue = @"";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void jset_EvaluateFunction(object sender, EvaluateFunctionEventArgs e)
        {
            e.ResultType = LlParamType.Unknown;
            e.ResultValue = null;

            try
            {
                string key = Convert.ToString(e.Parameter1).Trim();

                if (!string.IsNullOrEmpty(key))
                {
                    // A null value deletes the entry. Remove on a missing key does nothing, and
                    // the result stays null.
                    if (e.Parameter2 == null)
                    {
                        this._Container.Remove(key);
                    }
                    else
                    {
                        // The indexer adds a new entry or overwrites an existing one, and the
                        // stored value is also the result. So jSet("x", 5) yields 5, and a later
                        // jGet("x") returns 5.
                        e.ResultValue = this._Container[key] = e.Parameter2;
                    }
                }
            }
            catch (Exception)
            {
                e.ResultValue = @"";
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Reviewed. Suppression is OK here.")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CYLATRO_DirectQuery_EvaluateFunction(object sender, EvaluateFunctionEventArgs e)
        {
            e.ResultType = LlParamType.String;
            e.ResultValue = @"CYLATRO_DirectQuery()";

            string sql = Convert.ToString(e.Parameter1).Trim();

            // Text rejected by CheckInjection is not sent to the database; the result is the
            // function name followed by a fixed message.
            if (!CheckInjection(sql))
            {
                e.ResultValue = @"CYLATRO_DirectQuery() Unerlaubtes SQL";
                return;
            }

            try
            {
                // Both using blocks dispose the connection and the command after each evaluation,
                // so nothing stays open between formula evaluations.
                using (SqlConnection connection = this._engine.ConnectionFactory())
                {
                    connection.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, connection))
                    {
                        // ExecuteScalar returns the first column of the first row and ignores the
                        // rest. No rows, or a database NULL, becomes an empty string through
                        // Convert.ToString. Line breaks become " # " so a multi-line value stays
                        // on one line: "A", a NewLine, then "B" gives "A # B".
                        e.ResultValue = Convert.ToString(cmd.ExecuteScalar()).Replace(Environment.NewLine, @" # ");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors such as a failed connection or invalid SQL come back as the result text,
                // prefixed with the function name, instead of propagating.
                e.ResultValue = @"CYLATRO_DirectQuery() " + ex.Message;
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Reviewed. Suppression is OK here.")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CYLATRO_DirectTableQuery_EvaluateFunction(object sender, EvaluateFunctionEventArgs e)
        {
            e.ResultType = LlParamType.String;
            e.ResultValue = @"CYLATRO_DirectTableQuery()";

            string sql = Convert.ToString(e.Parameter1).Trim();
            // Column and separator are not trimmed. A null separator becomes an empty string, and
            // the values are then joined with nothing between them.
            string column = Convert.ToString(e.Parameter2);
            string separator = Convert.ToString(e.Parameter3);

            if (!CheckInjection(sql))
            {
                e.ResultValue = @"CYLATRO_DirectTableQuery() Unerlaubtes SQL";
                return;
            }

            // Rows collect here and reach the result only after the reader finishes, so an error
            // part-way yields only the error text, never a partial list.
            List<string> lines = new List<string>();
            try
            {
                using (SqlConnection connection = this._engine.ConnectionFactory())
                {
                    connection.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, connection))
                    {
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Reads the named column of each row and turns its line breaks
                                // into spaces. A column name missing from the result set throws,
                                // and the catch below handles it.
                                lines.Add(OnBreakString(Convert.ToString(reader[column])));
                            }
                        }
                    }
                }

                // Example: rows "A" and "B", NewLine, "C" with separator ", " give "A, B C"; a
                // query that returns no rows gives an empty string.
                e.ResultValue = string.Join(separator, lines);
            }
            catch (Exception ex)
            {
                e.ResultValue = @"CYLATRO_DirectTableQuery() " + ex.Message;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CYLATRO_IstDatum_EvaluateFunction(object sender, EvaluateFunctionEventArgs e)
        {
            e.ResultType = LlParamType.Boolean;
            // False stays the result when the argument is null or not a DateTime, because the cast
            // then throws and the catch leaves the default.
            e.ResultValue = false;

            try
            {
                DateTime dt = (DateTime)e.Parameter1;

                // True only for a date strictly after cylatroTableColumn.dtBeginDerZeit; that
                // value itself and anything earlier count as no date.
                e.ResultValue = dt > cylatroTableColumn.dtBeginDerZeit;
            }
            catch
            {
                // Nicht weiter schlimm. Man kann hier Exceptions einfach ignorieren, da der nichts ersetzt wird wenn hier dirket im LL-Designer mit Text und 0.0 gespielt wird.
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CYLATRO_DatumAlsText_EvaluateFunction(object sender, EvaluateFunctionEventArgs e)
        {
            e.ResultType = LlParamType.String;
            // The empty string is returned for dates at or before dtBeginDerZeit and whenever the
            // cast fails.
            e.ResultValue = "";

            try
            {
                DateTime dt = (DateTime)e.Parameter1;

                if (dt > cylatroTableColumn.dtBeginDerZeit)
                {
                    // Uses the short date format of the current culture, so the text differs
                    // between machines with different regional settings.
                    e.ResultValue = dt.ToShortDateString();
                }
                else
                {
                    e.ResultValue = "";
                }
            }
            catch
            {
                // Nicht weiter schlimm. Man kann hier Exceptions einfach ignorieren, da der nichts ersetzt wird wenn hier dirket im LL-Designer mit Text und 0.0 gespielt wird.
            }
        }

        /// <summary>
        /// Replaces each full Environment.NewLine with one space; a lone line-break character that
        /// does not form a whole Environment.NewLine stays in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string OnBreakString(string value) => value.Replace(Environment.NewLine, @" ");
    }
}

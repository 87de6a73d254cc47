using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using prireTec;
using eus4fsUra60Dryv9b2;

namespace melveFen.Classes.Startup.WawiUpgrade
{
    public static class DatabaseObfuscator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ObfuscateFields(IEnumerable<TablePKColumn> oFields_arr)
        {
            // Fields are handled in sequence, and each column's prepare statement runs before any
            // of its rows are read.
            foreach (TablePKColumn oField in oFields_arr)
            {
                PrepareColumn(oField.cTable, oField.cColumn);

                // The select is formatted with the key column, the value column and the table, in
                // that order. The loop below reads column 0 of each row as the key and column 1 as
                // the value.
                using (DataTable oTable_dt = DB.getDataRows(string.Format(eSTtrkpk2xnMmkLUTv.eHJNYN113(2013896), oField.cPKColumn, oField.cColumn, oField.cTable)))
                {
                    foreach (DataRow oRow_dr in oTable_dt.Rows)
                    {
                        // Null values are skipped and so stay null. The string cast below expects
                        // every non-null value in column 1 to be text.
                        if (!oRow_dr.IsNull(1))
                        {
                            // The update is formatted with the table, the column and the key,
                            // which differs from the select's argument order. Both parameter names
                            // are built by appending a column name to a fixed prefix.
                            DB.executeNonQuery(string.Format(eSTtrkpk2xnMmkLUTv.eHJNYN113(2013960), oField.cTable, oField.cColumn, oField.cPKColumn),
                                              new pelriTix(eSTtrkpk2xnMmkLUTv.eHJNYN113(2014052) + oField.cColumn, Obfuscator.Obfuscate((string)oRow_dr[1])),
                                              new pelriTix(eSTtrkpk2xnMmkLUTv.eHJNYN113(2014058) + oField.cPKColumn, oRow_dr[0]));
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ObfuscateFieldsWave0()
        {
            // Six triples, each naming a table, its key column and the column whose values are
            // rewritten.
            TablePKColumn[] oFields_arr =
            {
                new TablePKColumn { cTable = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014064), cPKColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014090), cColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014116) },
                new TablePKColumn { cTable = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014144), cPKColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014190), cColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014206) },
                new TablePKColumn { cTable = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014220), cPKColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014248), cColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014276) },
                new TablePKColumn { cTable = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014306), cPKColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014320), cColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014334) },
                new TablePKColumn { cTable = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014362), cPKColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014384), cColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014406) },
                new TablePKColumn { cTable = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014426), cPKColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014444), cColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014458) }
            };
            ObfuscateFields(oFields_arr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ObfuscateFieldsWave1()
        {
            // Same shape as wave 0, covering two further columns.
            TablePKColumn[] oFields_arr =
            {
                new TablePKColumn { cTable = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014482), cPKColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014504), cColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014526) },
                new TablePKColumn { cTable = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014546), cPKColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014564), cColumn = eSTtrkpk2xnMmkLUTv.eHJNYN113(2014578) }
            };
            ObfuscateFields(oFields_arr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PrepareColumn(string cTable, string cColumn)
        {
            // Runs a single statement formatted with the table and then the column, before any row
            // of that column is read.
            DB.executeNonQuery(string.Format(eSTtrkpk2xnMmkLUTv.eHJNYN113(2014602), cTable, cColumn));
        }

        /// <summary>
        /// Plain holder for one target column: cTable and cColumn locate it, and cPKColumn
        /// identifies each row for the update.
        /// </summary>
        public class TablePKColumn
        {
            public string cColumn;
            public string cPKColumn;
            public string cTable;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using lanvaFen;
using prireTec;

namespace melveFen.Classes.WawiUpgrade
{
    public static class DatabaseObfuscator
    {
        /// <summary>
        /// Names one table, its primary-key column and the column whose values are rewritten.
        /// </summary>
        public class TablePKColumn
        {
            public string cTable;
            public string cPKColumn;
            public string cColumn;
        }

        public static void ObfuscateFields(IEnumerable<TablePKColumn> oFields_arr)
        {
            foreach (var oField in oFields_arr)
            {
                ExpandVarchar(oField.cTable, oField.cColumn);

                // Column 0 of each row is the primary key and column 1 is the value to rewrite.
                using (var oDataTable = DB.getDataRows(string.Format("SELECT [{0}], [{1}] FROM [{2}]", oField.cPKColumn, oField.cColumn, oField.cTable)))
                {
                    foreach (var dataRow in oDataTable.Rows.Cast<System.Data.DataRow>())
                    {
                        // Null values are left as they are.
                        if (!dataRow.IsNull(1))
                        {
                            // Parameter names are built from the column names, and each row is
                            // updated on its own.
                            DB.executeNonQuery(string.Format("UPDATE [{0}] SET [{1}]=@{1} WHERE [{2}]=@{2}", oField.cTable, oField.cColumn, oField.cPKColumn),
                                new pelriTix("@" + oField.cColumn, Obfuscator.Obfuscate((string)dataRow[1])),
                                new pelriTix("@" + oField.cPKColumn, dataRow[0]));
                        }
                    }
                }
            }
        }

        private static void ExpandVarchar(string cTable, string cColumn)
        {
            // Whatever type and length the column had before are replaced by varchar(255).
            DB.executeNonQuery(string.Format("ALTER TABLE [{0}] ALTER COLUMN [{1}] varchar(255)", cTable, cColumn));
        }

        public static void ObfuscateFieldsWave0()
        {
            ObfuscateFields(new[]
            {
                new DatabaseObfuscator.TablePKColumn{cTable="twebversand", cPKColumn="kWebVersand", cColumn="cPasswortWeb"},

                new DatabaseObfuscator.TablePKColumn{cTable="tFirmaMailEinstellung", cPKColumn="kFirma", cColumn="cPass"},

                new DatabaseObfuscator.TablePKColumn{cTable="tMailVersand", cPKColumn="kMailVersand", cColumn="cPasswortPOP3"},

                new DatabaseObfuscator.TablePKColumn{cTable="tShop", cPKColumn="kShop", cColumn="cPasswortWeb"},
                
                new DatabaseObfuscator.TablePKColumn{cTable="ebay_user", cPKColumn= "kEbayUser", cColumn="Passwort"},

                new DatabaseObfuscator.TablePKColumn{cTable="pf_user", cPKColumn= "kUser", cColumn="cAuthToken"},
            });
        }

        public static void ObfuscateFieldsWave1()
        {
            ObfuscateFields(new[]
            {
                new DatabaseObfuscator.TablePKColumn{cTable="ebay_user", cPKColumn= "kEbayUser", cColumn="Passwort"},

                new DatabaseObfuscator.TablePKColumn{cTable="pf_user", cPKColumn= "kUser", cColumn="cAuthToken"},
            });
        }
    }
}

using System;
using System.Globalization;

namespace talteNor.cylatroListViewEx.Filter
{
    /// <summary>
    /// Database filter that restricts a column to the range between two bounds.
    /// </summary>
    public class cylatroListViewExFilter_IntervallFilter : cylatroListViewExFilter
    {
        internal double nUntereGrenze = 0;
        internal double nObereGrenze = 0;
        internal string cTable = string.Empty;
        internal string cSpalte = string.Empty;
        internal string cSQL = string.Empty;

        internal OperationEnum myOperation = OperationEnum.KleinerGroesser;


        /// <summary>
        /// Mögliche Operation
        /// </summary>
        public enum OperationEnum
        {
            KleinerGroesser,
            KleinerGleichGroesserGleich
        }

        /// <summary>
        /// Erstellt einen FilterIntervall
        /// </summary>
        /// <param name="cName">Name des Filters</param>
        /// <param name="nUntereGrenze">Untere Grenze des Intervalls</param>
        /// <param name="nObereGrenze">Obere Grenze des Intervalls</param>
        /// <param name="cTabelle">Tabelle für Datenbankfilter</param>
        /// <param name="cSpalte">Spalte der Daten für den Filter in der Datenbank</param>
        /// <param name="Operation">Operation der Filtergrenzen</param>
        public cylatroListViewExFilter_IntervallFilter(string cName, double nUntereGrenze, double nObereGrenze, string cTabelle,  string cSpalte,  OperationEnum Operation) :
            base(cName)
        {
            this.Name = cName;
            this.nObereGrenze = nObereGrenze;
            this.nUntereGrenze = nUntereGrenze;
            this.cTable = cTabelle;
            this.cSpalte = cSpalte;
            this.myOperation = Operation;

            this.Member = cSpalte;
            this.DataBaseMode = true;
            this.ObjectListMode = true;

            ResetSQL(nUntereGrenze, nObereGrenze, cTabelle, cSpalte, Operation);
        }

        /// <summary>
        /// Setzt die Filterrule des Filters neu
        /// </summary>
        /// <param name="nUntereGrenze">Untere Grenze</param>
        /// <param name="nObereGrenze">Obere Grenze</param>
        /// <param name="cTabelle">Datenbanktabelle der Spalte</param>
        /// <param name="cSpalte">Datenbankspalte</param>
        /// <param name="Operation">Operation der Filtergrenzen</param>
        public void ResetSQL(double nUntereGrenze, double nObereGrenze, string cTabelle, string cSpalte, OperationEnum Operation)
        {
            // Placeholders: 0 table, 1 column, 2 and 3 bounds, 4 and 5 operators; with T, P, 1.5,
            // 10 and inclusive this gives "T.P >= 1.5 AND T.P <= 10".
            this.cSQL = "{0}.{1} {4} {2} AND {0}.{1} {5} {3}";

            string cVergleichOperator1 = "";
            string cVergleichOperator2 = "";

            this.nUntereGrenze = nUntereGrenze;
            this.nObereGrenze = nObereGrenze;
            this.cTable = cTabelle;
            this.cSpalte = cSpalte;
            this.myOperation = Operation;
            if (this.myOperation == OperationEnum.KleinerGleichGroesserGleich)
            {
                cVergleichOperator1 = ">=";
                cVergleichOperator2 = "<=";
            }
            else if (this.myOperation == OperationEnum.KleinerGroesser)
            {
                cVergleichOperator1 = ">";
                cVergleichOperator2 = "<";
            }

            // InvariantCulture keeps the decimal point as '.', so a German locale cannot produce
            // "1,5" in the SQL.
            this.cSQL = string.Format(CultureInfo.InvariantCulture, this.cSQL, new Object[] { this.cTable, this.cSpalte, this.nUntereGrenze, this.nObereGrenze, cVergleichOperator1, cVergleichOperator2 });
            this.ResetSQLWhere(this.cSQL); 
        }
    }
}

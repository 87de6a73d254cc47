using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace prireTec
{
    /// <summary>
    /// Ein benannter Wert eines <see cref="cylatroObject"/> mit seinem SQL-Typ. Der Wert wird als Text gehalten,
    /// Zahlen in der Kultur der Oberfläche.
    /// </summary>
    public class cylatroMemberBase : INotifyPropertyChanged, IComparable
    {
        private readonly string cName;
        private string cWert;
        private SqlDbType oSqlDbTyp;

        public event PropertyChangedEventHandler PropertyChanged;

        public cylatroMemberBase(string cName, string cWert, SqlDbType oSqlDbTyp)
        {
            this.cName = cName;
            this.cWert = cWert;
            this.oSqlDbTyp = oSqlDbTyp;
        }

        public string getName()
        {
            return cName;
        }

        /// <summary>Der Wert; null, wenn die Datenbank NULL lieferte.</summary>
        public string getWert()
        {
            return cWert;
        }

        /// <summary>Der Wert, NULL als leerer Text.</summary>
        public string getWertSafe()
        {
            return cWert ?? "";
        }

        public void setWert(string cWert)
        {
            setWert(cWert, true);
        }

        /// <summary>Setzt den Wert; mit <paramref name="bMelden"/> wird PropertyChanged ausgelöst.</summary>
        public void setWert(string cWert, bool bMelden)
        {
            if (this.cWert == cWert)
                return;
            this.cWert = cWert;
            Geaendert = true;
            if (bMelden)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }

        /// <summary>Wahr, sobald der Wert nach dem Laden gesetzt wurde.</summary>
        public bool Geaendert { get; set; }

        /// <summary>Wahr für einen Teil des Primärschlüssels.</summary>
        public bool IstPrimaerschluessel { get; set; }

        /// <summary>Ein Wert nur im Speicher, der nicht in die Tabelle geschrieben wird.</summary>
        public bool IstVirtuell { get; set; }

        public SqlDbType getSqlDbTyp()
        {
            return oSqlDbTyp;
        }

        public void setSQLDbType(SqlDbType oSqlDbTyp)
        {
            this.oSqlDbTyp = oSqlDbTyp;
        }

        /// <summary>Der Wert in dem .NET-Typ, den sein SQL-Typ verlangt (für Parameter); NULL als DBNull.</summary>
        public object getDbWert()
        {
            if (cWert == null)
                return DBNull.Value;
            switch (oSqlDbTyp)
            {
                case SqlDbType.Int:
                case SqlDbType.SmallInt:
                case SqlDbType.TinyInt:
                    return cWert == "" ? (object)DBNull.Value : Convert.ToInt32(Convert.ToDecimal(cWert, CultureInfo.CurrentCulture));
                case SqlDbType.BigInt:
                    return cWert == "" ? (object)DBNull.Value : Convert.ToInt64(Convert.ToDecimal(cWert, CultureInfo.CurrentCulture));
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                case SqlDbType.SmallMoney:
                case SqlDbType.Float:
                case SqlDbType.Real:
                    return cWert == "" ? (object)DBNull.Value : Convert.ToDecimal(cWert, CultureInfo.CurrentCulture);
                case SqlDbType.Bit:
                    return cWert == "1" || string.Equals(cWert, "true", StringComparison.OrdinalIgnoreCase);
                case SqlDbType.DateTime:
                case SqlDbType.DateTime2:
                case SqlDbType.Date:
                case SqlDbType.SmallDateTime:
                    return cWert == "" ? (object)DBNull.Value : DateTime.Parse(cWert, CultureInfo.InvariantCulture);
                case SqlDbType.VarBinary:
                case SqlDbType.Binary:
                case SqlDbType.Image:
                    return Convert.FromBase64String(cWert);
                default:
                    return cWert;
            }
        }

        /// <summary>Zahlen werden als Zahlen verglichen, Datumswerte als Datum, alles andere als Text.</summary>
        public int CompareTo(object obj)
        {
            var oAnderer = obj as cylatroMemberBase;
            if (oAnderer == null)
                return 1;
            decimal dA, dB;
            if (decimal.TryParse(getWertSafe(), NumberStyles.Any, CultureInfo.CurrentCulture, out dA)
                && decimal.TryParse(oAnderer.getWertSafe(), NumberStyles.Any, CultureInfo.CurrentCulture, out dB))
                return dA.CompareTo(dB);
            DateTime tA, tB;
            if (DateTime.TryParse(getWertSafe(), CultureInfo.InvariantCulture, DateTimeStyles.None, out tA)
                && DateTime.TryParse(oAnderer.getWertSafe(), CultureInfo.InvariantCulture, DateTimeStyles.None, out tB))
                return tA.CompareTo(tB);
            return string.Compare(getWertSafe(), oAnderer.getWertSafe(), StringComparison.CurrentCulture);
        }

        public override string ToString()
        {
            return getWertSafe();
        }
    }
}

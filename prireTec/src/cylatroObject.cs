using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace prireTec
{
    /// <summary>
    /// Ein Datensatz mit benannten Werten (<see cref="cylatroMember"/>). Abgeleitete Klassen nennen ihre
    /// Tabelle und ihren Primärschlüssel und werden darüber gelesen und gespeichert.
    /// </summary>
    public class cylatroObject
    {
        private readonly Dictionary<string, cylatroMember> dMembers = new Dictionary<string, cylatroMember>(StringComparer.OrdinalIgnoreCase);
        private readonly string cTabelle;
        private readonly string[] aPrimaerschluessel;

        public cylatroObject()
            : this((string)null)
        {
        }

        /// <summary>Ein Abfrageergebnis mit den einfachen Werten eines JSON-Objekts (Objekte und Listen als JSON-Text).</summary>
        public cylatroObject(Newtonsoft.Json.Linq.JObject oJson)
            : this((string)null)
        {
            foreach (Newtonsoft.Json.Linq.JProperty oWert in oJson.Properties())
            {
                addOrSetMember(oWert.Name, oWert.Value is Newtonsoft.Json.Linq.JValue oEinfach
                    ? Convert.ToString(oEinfach.Value, CultureInfo.InvariantCulture)
                    : oWert.Value.ToString(Newtonsoft.Json.Formatting.None));
            }
        }

        /// <param name="cTabelle">Tabelle des Datensatzes (null für Abfrageergebnisse)</param>
        /// <param name="aPrimaerschluessel">Spalten des Primärschlüssels; die erste ist ein Identity-Wert, wenn es nur eine gibt und sie beim Einfügen nicht gesetzt ist</param>
        protected cylatroObject(string cTabelle, params string[] aPrimaerschluessel)
        {
            this.cTabelle = cTabelle;
            this.aPrimaerschluessel = aPrimaerschluessel ?? new string[0];
        }

        /// <summary>Frei verwendbare Zusatzinformation der Oberfläche.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public object Tag { get; set; }

        /// <summary>Haken in einer Liste mit Checkboxen.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool Checked { get; set; }

        public string Tabelle => cTabelle;

        /// <summary>Wahr, nachdem der Datensatz aus der Datenbank geladen wurde.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool FilledFromDB { get; set; }

        /// <summary>Wahr bei einem neuen Datensatz und bei einem geladenen, dessen Werte sich geändert haben.</summary>
        public bool HasChanged => !FilledFromDB || dMembers.Values.Any(m => m.Geaendert);

        /// <summary>Markiert alle Werte als geändert, so dass ein Update jede Spalte schreibt.</summary>
        public void MarkAllPropertiesDirty()
        {
            foreach (cylatroMember oMember in dMembers.Values)
                oMember.Geaendert = true;
        }

        /// <summary>Alle Werte nach Name.</summary>
        public Dictionary<string, cylatroMember> Members => dMembers;

        #region Werte

        /// <summary>Der Wert des Namens oder null, wenn es ihn nicht gibt.</summary>
        public cylatroMember getMember(string cName)
        {
            cylatroMember oMember;
            return cName != null && dMembers.TryGetValue(cName, out oMember) ? oMember : getVirtuellenMember(cName);
        }

        /// <summary>Ein Wert, der nicht gesetzt ist, sondern aus dem Objekt selbst kommt (<see cref="cylatroObjectTable"/>); sonst null.</summary>
        protected virtual cylatroMember getVirtuellenMember(string cName)
        {
            return null;
        }

        /// <summary>Die Namen der Werte, die aus dem Objekt selbst kommen.</summary>
        protected virtual IEnumerable<string> getVirtuelleMemberNamen()
        {
            return Enumerable.Empty<string>();
        }

        public void addMember(cylatroMember oMember)
        {
            dMembers[oMember.getName()] = oMember;
            if (aPrimaerschluessel.Contains(oMember.getName(), StringComparer.OrdinalIgnoreCase))
                oMember.IstPrimaerschluessel = true;
        }

        public bool memberExists(string cName)
        {
            return getMember(cName) != null;
        }

        /// <summary>Entfernt den Wert, so dass er weder gelesen noch gespeichert wird.</summary>
        public void unset(string cName)
        {
            dMembers.Remove(cName);
        }

        /// <summary>Setzt den Wert als Text; ein neuer Wert wird Text (NVarChar), ein vorhandener behält seinen Typ.</summary>
        public void addOrSetMember(string cName, string cWert)
        {
            cylatroMember oMember = getMember(cName);
            if (oMember == null)
                addMember(new cylatroMember(cName, cWert, SqlDbType.NVarChar));
            else
                oMember.setWert(cWert);
        }

        /// <summary>Setzt den Wert als Text (wie <see cref="addOrSetMember(string, string)"/>).</summary>
        public void add(string cName, string cWert)
        {
            addOrSetMember(cName, cWert);
        }

        /// <summary>Setzt den Wert als Zahl (Float).</summary>
        public void addOrSetMember(string cName, double fWert)
        {
            addOrSetMember(cName, fWert.ToString(CultureInfo.CurrentCulture), SqlDbType.Float);
        }

        /// <summary>Setzt den Wert als Dezimalzahl (Decimal).</summary>
        public void addOrSetMember(string cName, decimal dWert)
        {
            addOrSetMember(cName, dWert.ToString(CultureInfo.CurrentCulture), SqlDbType.Decimal);
        }

        /// <summary>Setzt den Wert als ganze Zahl (Int).</summary>
        public void addOrSetMember(string cName, int nWert)
        {
            addOrSetMember(cName, nWert.ToString(CultureInfo.CurrentCulture), SqlDbType.Int);
        }

        /// <summary>Setzt einen Wert beliebigen Typs (wie ein Wert der Zeile: Text mit dem passenden Typ).</summary>
        public void addOrSetMember(string cName, object oWert)
        {
            addOrSetMember(cName, ToText(oWert), SqlTypVon(oWert));
        }

        public void addOrSetMember(string cName, string cWert, SqlDbType oSqlDbTyp)
        {
            cylatroMember oMember = getMember(cName);
            if (oMember == null)
            {
                addMember(new cylatroMember(cName, cWert, oSqlDbTyp));
            }
            else
            {
                oMember.setSQLDbType(oSqlDbTyp);
                oMember.setWert(cWert);
            }
        }

        /// <summary>Der Wert als Text, wie <see cref="get(string, bool)"/>; setzen wie <see cref="set(string, object)"/>.</summary>
        public string this[string cName, bool bSafe = false]
        {
            get { return get(cName, bSafe); }
            set { set(cName, value); }
        }

        /// <summary>
        /// Der Wert als Text. Fehlt der Name, gibt es mit <paramref name="bSafe"/> einen leeren Text, sonst eine Ausnahme.
        /// </summary>
        public string get(string cName, bool bSafe = false)
        {
            cylatroMember oMember = getMember(cName);
            if (oMember == null)
            {
                if (bSafe)
                    return "";
                throw new ArgumentException("Der Wert " + cName + " ist nicht vorhanden.", nameof(cName));
            }
            return bSafe ? oMember.getWertSafe() : oMember.getWert();
        }

        /// <summary>Der Wert als Text, fehlend oder NULL als leerer Text.</summary>
        public string getSafe(string cName)
        {
            return get(cName, true);
        }

        public int getInt(string cName, bool bSafe = true)
        {
            string cWert = get(cName, bSafe);
            decimal dWert;
            if (string.IsNullOrEmpty(cWert) || !decimal.TryParse(cWert, NumberStyles.Any, CultureInfo.CurrentCulture, out dWert))
                return 0;
            return (int)dWert;
        }

        /// <summary>Der Wert als lange ganze Zahl; leer oder keine Zahl gibt 0.</summary>
        public long getInt64(string cName, bool bSafe = true)
        {
            string cWert = get(cName, bSafe);
            decimal dWert;
            if (string.IsNullOrEmpty(cWert) || !decimal.TryParse(cWert, NumberStyles.Any, CultureInfo.CurrentCulture, out dWert))
                return 0;
            return (long)dWert;
        }

        public double getDouble(string cName, bool bSafe = true)
        {
            string cWert = get(cName, bSafe);
            double dWert;
            if (string.IsNullOrEmpty(cWert) || !double.TryParse(cWert, NumberStyles.Any, CultureInfo.CurrentCulture, out dWert))
                return 0;
            return dWert;
        }

        public DateTime getDate(string cName)
        {
            DateTime tWert;
            return DateTime.TryParse(get(cName, true), CultureInfo.InvariantCulture, DateTimeStyles.None, out tWert) ? tWert : DateTime.MinValue;
        }

        /// <summary>Der Wert als Text, oder <paramref name="cStandard"/>, wenn es ihn nicht gibt oder er NULL ist.</summary>
        public string GetStringOrDefault(string cName, string cStandard = "")
        {
            cylatroMember oMember = getMember(cName);
            return oMember == null || oMember.getWert() == null ? cStandard : oMember.getWert();
        }

        /// <summary>Der Wert als Zahl, oder <paramref name="nStandard"/>, wenn es ihn nicht gibt, er NULL ist oder keine Zahl.</summary>
        public int GetInt32OrDefault(string cName, int nStandard = 0)
        {
            decimal dWert;
            return decimal.TryParse(GetStringOrDefault(cName, null), NumberStyles.Any, CultureInfo.CurrentCulture, out dWert) ? (int)dWert : nStandard;
        }

        /// <summary>Der Wert als lange Zahl, oder <paramref name="nStandard"/>, wenn es ihn nicht gibt, er NULL ist oder keine Zahl.</summary>
        public long GetInt64OrDefault(string cName, long nStandard = 0)
        {
            decimal dWert;
            return decimal.TryParse(GetStringOrDefault(cName, null), NumberStyles.Any, CultureInfo.CurrentCulture, out dWert) ? (long)dWert : nStandard;
        }

        /// <summary>
        /// Der Datensatz als JSON-Objekt, ein Feld je Wert (mit seinem Text, wie er abgelegt ist); ohne
        /// <paramref name="bMitLeerenWerten"/> fehlen die NULL-Werte.
        /// </summary>
        public string toJSON(bool bMitLeerenWerten, bool bEingerueckt)
        {
            var oJson = new Newtonsoft.Json.Linq.JObject();
            foreach (cylatroMember oMember in dMembers.Values)
            {
                string cWert = oMember.getWert();
                if (cWert != null || bMitLeerenWerten)
                {
                    oJson[oMember.Name] = cWert;
                }
            }

            return oJson.ToString(bEingerueckt ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None);
        }

        /// <summary>Der Wert als Zahl, oder <paramref name="fStandard"/>, wenn es ihn nicht gibt, er NULL ist oder keine Zahl.</summary>
        public double GetDoubleOrDefault(string cName, double fStandard = 0)
        {
            double fWert;
            return double.TryParse(GetStringOrDefault(cName, null), NumberStyles.Any, CultureInfo.CurrentCulture, out fWert) ? fWert : fStandard;
        }

        /// <summary>Der Wert als Zahl, oder <paramref name="dStandard"/>, wenn es ihn nicht gibt, er NULL ist oder keine Zahl.</summary>
        public decimal GetDecimalOrDefault(string cName, decimal dStandard = 0)
        {
            decimal dWert;
            return decimal.TryParse(GetStringOrDefault(cName, null), NumberStyles.Any, CultureInfo.CurrentCulture, out dWert) ? dWert : dStandard;
        }

        /// <summary>Der Wert als Datum, oder <paramref name="dStandard"/>, wenn es ihn nicht gibt, er NULL ist oder kein Datum.</summary>
        public DateTime GetDateTimeOrDefault(string cName, DateTime dStandard = default(DateTime))
        {
            DateTime dWert;
            return DateTime.TryParse(GetStringOrDefault(cName, null), CultureInfo.InvariantCulture, DateTimeStyles.None, out dWert) ? dWert : dStandard;
        }

        /// <summary>Der Wert in dem .NET-Typ seines SQL-Typs, oder <paramref name="oStandard"/>, wenn es ihn nicht gibt oder er NULL ist.</summary>
        /// <summary>Die Werte des Datensatzes, nach Spaltennamen.</summary>
        public Dictionary<string, string> toList()
        {
            var dWerte = new Dictionary<string, string>();
            foreach (cylatroMember oMember in dMembers.Values)
                dWerte[oMember.getName()] = oMember.getWert();
            return dWerte;
        }

        public object GetValueOrDefault(string cName, object oStandard)
        {
            cylatroMember oMember = getMember(cName);
            object oWert = oMember?.getDbWert();
            return oWert == null || oWert == DBNull.Value ? oStandard : oWert;
        }

        /// <summary>Der Wert in dem .NET-Typ seines SQL-Typs (zum Sortieren nach einer Spalte), null, wenn es ihn nicht gibt.</summary>
        public object GetProperty(string cName)
        {
            return GetValueOrDefault(cName, null);
        }

        /// <summary>Der Wert, umgewandelt in <paramref name="tTyp"/>; fehlt er, gibt es eine Ausnahme.</summary>
        public object GetValue(string cName, Type tTyp)
        {
            return Convert.ChangeType(GetValueOrDefault(cName, null) ?? get(cName), tTyp, CultureInfo.CurrentCulture);
        }

        /// <summary>Die Werte (Spalten) des Datensatzes, je einer mit seinem Namen.</summary>
        public List<CYLATRO.Domain.Base.IPropertyInfo> GetProperties()
        {
            return dMembers.Values.Cast<CYLATRO.Domain.Base.IPropertyInfo>().ToList();
        }

        /// <summary>Setzt einen Wert; Zahlen werden in der Kultur der Oberfläche abgelegt, Datum als yyyy-MM-dd HH:mm:ss.fff.</summary>
        public void set(string cName, object oWert)
        {
            set(cName, oWert, true);
        }

        /// <summary>
        /// Für Eigenschaften mit eigenem Feld: der Wert der Zeile unter dem Namen der Eigenschaft, wenn der Datensatz ihn hält,
        /// sonst das Feld.
        /// </summary>
        protected T Get<T>(T feld, [System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            cylatroMember oMember = getMember(cName);
            if (oMember == null || oMember.getWert() == null)
                return feld;
            Type tZiel = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            string cWert = oMember.getWert();
            if (tZiel == typeof(DateTime))
                return (T)(object)getDate(cName);
            if (tZiel == typeof(bool))
                return (T)(object)(cWert == "1" || string.Equals(cWert, "true", StringComparison.OrdinalIgnoreCase) || cWert == "Y");
            if (tZiel == typeof(int) || tZiel == typeof(long) || tZiel == typeof(short))
                return (T)Convert.ChangeType(decimal.Parse(cWert, NumberStyles.Any, CultureInfo.CurrentCulture), tZiel, CultureInfo.CurrentCulture);
            return (T)Convert.ChangeType(cWert, tZiel, CultureInfo.CurrentCulture);
        }

        /// <summary>Für Eigenschaften mit eigenem Feld: setzt das Feld und den Wert der Zeile unter dem Namen der Eigenschaft.</summary>
        protected void Set<T>(ref T feld, T wert, [System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            feld = wert;
            set(cName, wert);
        }

        /// <summary>Setzt einen Wert (wie <see cref="set(string, object)"/>).</summary>
        public void SetValue(string cName, object oWert)
        {
            set(cName, oWert);
        }

        /// <summary>Setzt einen Wert; ohne <paramref name="bMelden"/> erfährt die gebundene Oberfläche nichts davon.</summary>
        public void set(string cName, object oWert, bool bMelden)
        {
            string cWert = ToText(oWert);
            cylatroMember oMember = getMember(cName);
            if (oMember == null)
                addMember(new cylatroMember(cName, cWert, SqlTypVon(oWert)));
            else
                oMember.setWert(cWert, bMelden);
            if (bMelden)
                OnMemberChanged(cName);
        }

        /// <summary>Nach dem Setzen eines Wertes mit Meldung; ein Datensatz mit gebundener Oberfläche meldet die Spalte weiter.</summary>
        protected virtual void OnMemberChanged(string cName)
        {
        }

        /// <summary>Setzt einen Wert, der nur im Speicher steht und nicht in die Tabelle geschrieben wird.</summary>
        public void AddVirtualProperty(string cName, object oWert)
        {
            set(cName, oWert);
            getMember(cName).IstVirtuell = true;
        }

        /// <summary>Setzt einen Wert nur im Speicher, wie <see cref="AddVirtualProperty(string, object)"/>, mit seinem SQL-Typ (für Farbausdrücke der Listen).</summary>
        public void AddVirtualProperty(string cName, string cWert, SqlDbType oSqlDbTyp)
        {
            addOrSetMember(cName, cWert, oSqlDbTyp);
            getMember(cName).IstVirtuell = true;
        }

        /// <summary>
        /// Wertet einen Ausdruck über die Werte aus (Syntax der DataColumn-Ausdrücke, Werte mit ihrem
        /// Namen, z.B. "IIF(nStatus > 2, 1, 0)") und gibt das Ergebnis als Zahl zurück.
        /// </summary>
        public int evaluate(string cAusdruck)
        {
            var oTabelle = new DataTable();
            DataRow oZeile = oTabelle.NewRow();
            oTabelle.Rows.Add(oZeile);
            foreach (cylatroMember oMember in dMembers.Values.Concat(getVirtuelleMemberNamen().Where(c => !dMembers.ContainsKey(c)).Select(getVirtuellenMember)))
            {
                Type tSpalte = ClrTypVon(oMember.getSqlDbTyp());
                // A member without a name gets a column named by the table ("Column1"), so the value goes by the column.
                DataColumn oSpalte = oTabelle.Columns.Add(oMember.getName(), tSpalte);
                // A text that is no value of the member's type (the shipping data import's check result, kept as Int) counts as empty.
                object oWert;
                try
                {
                    oWert = oMember.getDbWert();
                }
                catch (FormatException)
                {
                    oWert = DBNull.Value;
                }
                oZeile[oSpalte] = oWert is string && tSpalte != typeof(string) ? DBNull.Value : oWert;
            }
            // A column of the expression evaluates functions such as IIF on the row (Compute takes aggregates only).
            object oErgebnis = oZeile[oTabelle.Columns.Add(Guid.NewGuid().ToString("N"), typeof(object), cAusdruck)];
            return oErgebnis == null || oErgebnis == DBNull.Value ? 0 : Convert.ToInt32(oErgebnis, CultureInfo.CurrentCulture);
        }

        private static Type ClrTypVon(SqlDbType oTyp)
        {
            switch (oTyp)
            {
                case SqlDbType.Int:
                case SqlDbType.SmallInt:
                case SqlDbType.TinyInt:
                    return typeof(int);
                case SqlDbType.BigInt:
                    return typeof(long);
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                case SqlDbType.SmallMoney:
                case SqlDbType.Float:
                case SqlDbType.Real:
                    return typeof(decimal);
                case SqlDbType.Bit:
                    return typeof(bool);
                case SqlDbType.DateTime:
                case SqlDbType.DateTime2:
                case SqlDbType.Date:
                case SqlDbType.SmallDateTime:
                    return typeof(DateTime);
                default:
                    return typeof(string);
            }
        }

        internal static string ToText(object oWert)
        {
            if (oWert == null || oWert == DBNull.Value)
                return null;
            if (oWert is bool)
                return (bool)oWert ? "1" : "0";
            if (oWert is DateTime)
                return ((DateTime)oWert).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (oWert is byte[])
                return Convert.ToBase64String((byte[])oWert);
            return Convert.ToString(oWert, CultureInfo.CurrentCulture);
        }

        internal static SqlDbType SqlTypVon(object oWert)
        {
            if (oWert is int || oWert is short || oWert is byte) return SqlDbType.Int;
            if (oWert is long) return SqlDbType.BigInt;
            if (oWert is decimal || oWert is double || oWert is float) return SqlDbType.Decimal;
            if (oWert is DateTime) return SqlDbType.DateTime;
            if (oWert is bool) return SqlDbType.Bit;
            if (oWert is byte[]) return SqlDbType.VarBinary;
            return SqlDbType.NVarChar;
        }

        internal static SqlDbType SqlTypVon(Type tSpalte)
        {
            if (tSpalte == typeof(int) || tSpalte == typeof(short) || tSpalte == typeof(byte)) return SqlDbType.Int;
            if (tSpalte == typeof(long)) return SqlDbType.BigInt;
            if (tSpalte == typeof(decimal) || tSpalte == typeof(double) || tSpalte == typeof(float)) return SqlDbType.Decimal;
            if (tSpalte == typeof(DateTime)) return SqlDbType.DateTime;
            if (tSpalte == typeof(bool)) return SqlDbType.Bit;
            if (tSpalte == typeof(byte[])) return SqlDbType.VarBinary;
            return SqlDbType.NVarChar;
        }

        #endregion

        #region Primärschlüssel

        /// <summary>Die Werte des Primärschlüssels.</summary>
        public List<cylatroMember> getPKs()
        {
            return aPrimaerschluessel.Select(getMember).Where(m => m != null).ToList();
        }

        /// <summary>Die Werte des Primärschlüssels als Text, durch Komma getrennt.</summary>
        public string GetIdentificationValue()
        {
            return string.Join(", ", getPKs().Select(m => m.getWertSafe()));
        }

        #endregion

        #region Füllen

        /// <summary>Übernimmt alle Spalten einer Zeile.</summary>
        public void fillFromDataRow(DataRow oRow)
        {
            foreach (DataColumn oSpalte in oRow.Table.Columns)
                addOrSetMember(oSpalte.ColumnName, ToText(oRow[oSpalte]), SqlTypVon(oSpalte.DataType));
            foreach (cylatroMember oMember in dMembers.Values)
                oMember.Geaendert = false;
        }

        /// <summary>Übernimmt alle Werte eines anderen Objekts.</summary>
        public void fillFromCylatroObject(cylatroObject oQuelle)
        {
            foreach (cylatroMember oMember in oQuelle.Members.Values)
                addOrSetMember(oMember.getName(), oMember.getWert(), oMember.getSqlDbTyp());
            Tag = oQuelle.Tag;
            Checked = oQuelle.Checked;
        }

        /// <summary>Wie die Werte eines anderen Objekts übernommen werden.</summary>
        public enum CopyOptions
        {
            /// <summary>Alle Werte, den Primärschlüssel mit.</summary>
            Nothing = 0,
            /// <summary>Alle Werte außer denen des Primärschlüssels: die Kopie wird als neuer Datensatz gespeichert.</summary>
            IgnorePrimaryKey = 1
        }

        /// <summary>
        /// Übernimmt die Werte eines anderen Objekts, mit <see cref="CopyOptions.IgnorePrimaryKey"/> ohne seinen Primärschlüssel und
        /// ohne den eigenen (eine wiederverwendete Kopie wird wieder als neuer Datensatz gespeichert).
        /// </summary>
        public void fillFromCylatroObject(cylatroObject oQuelle, CopyOptions eOptionen)
        {
            if (eOptionen == CopyOptions.IgnorePrimaryKey)
                foreach (string cSchluessel in dMembers.Keys.Where(n => aPrimaerschluessel.Contains(n, StringComparer.OrdinalIgnoreCase)).ToList())
                    unset(cSchluessel);
            foreach (cylatroMember oMember in oQuelle.Members.Values)
            {
                if (eOptionen == CopyOptions.IgnorePrimaryKey && aPrimaerschluessel.Contains(oMember.getName(), StringComparer.OrdinalIgnoreCase))
                    continue;
                addOrSetMember(oMember.getName(), oMember.getWert(), oMember.getSqlDbTyp());
            }
            Tag = oQuelle.Tag;
            Checked = oQuelle.Checked;
        }

        /// <summary>
        /// Übernimmt die Werte aller Spalten von <paramref name="oQuelle"/>; ohne <paramref name="bMelden"/> erfährt die
        /// gebundene Oberfläche nichts davon.
        /// </summary>
        public void copyMemberValues(cylatroObject oQuelle, bool bMelden)
        {
            foreach (cylatroMember oMember in oQuelle.Members.Values)
            {
                cylatroMember oZiel = getMember(oMember.getName());
                if (oZiel == null)
                    addOrSetMember(oMember.getName(), oMember.getWert(), oMember.getSqlDbTyp());
                else
                    oZiel.setWert(oMember.getWert(), bMelden);
            }
        }

        /// <summary>Lädt den Datensatz mit dem Primärschlüssel; wahr, wenn es ihn gibt.</summary>
        public bool fillFromDB(params object[] aSchluessel)
        {
            PruefeTabelle();
            if (aSchluessel.Length != aPrimaerschluessel.Length)
                throw new ArgumentException("Der Primärschlüssel von " + cTabelle + " hat " + aPrimaerschluessel.Length + " Teile.", nameof(aSchluessel));
            string cWhere = string.Join(" AND ", aPrimaerschluessel.Select((c, i) => "[" + c + "] = @pk" + i));
            DataRow oRow = DB.getSingleDataRow("SELECT * FROM " + cTabelle + " WHERE " + cWhere,
                aSchluessel.Select((o, i) => new pelriTix("@pk" + i, o)).ToArray());
            if (oRow == null)
                return false;
            fillFromDataRow(oRow);
            FilledFromDB = true;
            return true;
        }

        /// <summary>Auf wahr gesetzt, lädt es den Datensatz über seinen Primärschlüssel neu aus der Datenbank.</summary>
        public bool RefreshDataFromDB
        {
            get { return false; }
            set
            {
                if (value)
                    fillFromDB(getPKs().Select(m => m.getDbWert()).ToArray());
            }
        }

        /// <summary>Wahr, wenn es die Zeile mit dem Primärschlüssel in der Datenbank gibt.</summary>
        public bool ExistsInDB()
        {
            PruefeTabelle();
            List<cylatroMember> lSchluessel = getPKs();
            if (lSchluessel.Count < aPrimaerschluessel.Length)
                return false;
            string cWhere = string.Join(" AND ", lSchluessel.Select((m, i) => "[" + m.getName() + "] = @pk" + i));
            return DB.getScalar("SELECT COUNT(*) FROM " + cTabelle + " WHERE " + cWhere,
                lSchluessel.Select((m, i) => new pelriTix("@pk" + i, m.getDbWert())).ToArray()) != "0";
        }

        /// <summary>
        /// Lädt die erste Zeile einer Abfrage: {0} steht für die Tabelle, und ein Text, der mit WHERE beginnt, wird an
        /// SELECT * FROM Tabelle gehängt. Die Aufrufer geben mit <paramref name="fillInstantly"/> false wie true eine Abfrage.
        /// </summary>
        public bool fillFromDB(string cSQL, bool fillInstantly, params pelriTix[] aParameter)
        {
            string cAbfrage = cSQL.Replace("{0}", cTabelle);
            if (cAbfrage.TrimStart().StartsWith("WHERE", StringComparison.OrdinalIgnoreCase))
                cAbfrage = "SELECT * FROM " + cTabelle + " " + cAbfrage;
            return fillFromDB(cAbfrage, aParameter);
        }

        /// <summary>
        /// Wie <see cref="fillFromDB(string, bool, pelriTix[])"/>, lädt aber nur, wenn die Abfrage genau eine Zeile liefert.
        /// </summary>
        public bool fillFromDBExakt1Ergebnis(string cSQL, bool bSQL, params pelriTix[] aParameter)
        {
            string cAbfrage = bSQL ? cSQL.Replace("{0}", cTabelle) : cSQL;
            if (cAbfrage.TrimStart().StartsWith("WHERE", StringComparison.OrdinalIgnoreCase))
                cAbfrage = "SELECT * FROM " + cTabelle + " " + cAbfrage;
            DataTable oZeilen = DB.getDataRows(cAbfrage, aParameter);
            if (oZeilen.Rows.Count != 1)
                return false;
            fillFromDataRow(oZeilen.Rows[0]);
            FilledFromDB = true;
            return true;
        }

        /// <summary>Lädt die erste Zeile einer Abfrage; wahr, wenn es eine gibt.</summary>
        public bool fillFromDB(string cSQL, params pelriTix[] aParameter)
        {
            DataRow oRow = DB.getSingleDataRow(cSQL, aParameter);
            if (oRow == null)
                return false;
            fillFromDataRow(oRow);
            FilledFromDB = true;
            return true;
        }

        /// <summary>
        /// Lädt die erste Zeile der Tabelle, deren Spalten die gesetzten Werte haben (bei einem nicht geladenen Datensatz
        /// alle, sonst die geänderten); wahr, wenn es eine gibt.
        /// </summary>
        public bool fillByChangedProperties()
        {
            PruefeTabelle();
            List<cylatroMember> lWerte = dMembers.Values.Where(m => !m.IstVirtuell && (!FilledFromDB || m.Geaendert)).ToList();
            if (lWerte.Count == 0)
                return false;
            return fillFromDB("SELECT TOP 1 * FROM " + cTabelle + " WHERE " + string.Join(" AND ", lWerte.Select((m, i) => "[" + m.getName() + "] = @p" + i)),
                lWerte.Select((m, i) => new pelriTix("@p" + i, m.getDbWert())).ToArray());
        }

        #endregion

        #region Speichern

        private void PruefeTabelle()
        {
            if (string.IsNullOrEmpty(cTabelle) || aPrimaerschluessel.Length == 0)
                throw new InvalidOperationException(GetType().Name + " hat keine Tabelle mit Primärschlüssel.");
        }

        /// <summary>Die Spalten jeder Tabelle, je einmal aus der Datenbank gelesen.</summary>
        private static readonly Dictionary<string, HashSet<string>> dSpaltenJeTabelle = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Die Spalten der Tabelle: nur sie werden geschrieben, nicht die Werte, die die Oberfläche dem Datensatz
        /// zur Anzeige hinzufügt.
        /// </summary>
        protected HashSet<string> SpaltenDerTabelle()
        {
            lock (dSpaltenJeTabelle)
            {
                if (!dSpaltenJeTabelle.TryGetValue(cTabelle, out HashSet<string> lSpalten))
                {
                    lSpalten = new HashSet<string>(DB.getDataRows("SELECT TOP 0 * FROM " + cTabelle).Columns.Cast<DataColumn>().Select(c => c.ColumnName),
                        StringComparer.OrdinalIgnoreCase);
                    dSpaltenJeTabelle[cTabelle] = lSpalten;
                }
                return lSpalten;
            }
        }

        /// <summary>
        /// Wahr, wenn der Server den Schlüssel vergibt (Identity): ein einzelner k-Schlüssel, der noch nicht gesetzt ist;
        /// ein vorher reservierter Schlüssel (spGetAndUpdatePK) wird mitgeschrieben.
        /// </summary>
        private bool HatIdentity => aPrimaerschluessel.Length == 1 && aPrimaerschluessel[0].StartsWith("k") && getInt(aPrimaerschluessel[0]) <= 0;

        /// <summary>
        /// Schreibt den Datensatz als neue Zeile und gibt den neuen Schlüssel zurück (bei einem Schlüssel
        /// aus einer Spalte), sonst 0.
        /// </summary>
        public int insertInDB()
        {
            PruefeTabelle();
            HashSet<string> lTabellenSpalten = SpaltenDerTabelle();
            List<cylatroMember> lSpalten = dMembers.Values
                .Where(m => !(HatIdentity && m.IstPrimaerschluessel) && !m.IstVirtuell && !string.Equals(m.getName(), "rownum", StringComparison.OrdinalIgnoreCase)
                    && lTabellenSpalten.Contains(m.getName()))
                .ToList();
            string cSQL = "INSERT INTO " + cTabelle + " (" + string.Join(", ", lSpalten.Select(m => "[" + m.getName() + "]")) + ")"
                + (HatIdentity ? " OUTPUT INSERTED.[" + aPrimaerschluessel[0] + "]" : "")
                + " VALUES (" + string.Join(", ", lSpalten.Select((m, i) => "@p" + i)) + ")";
            pelriTix[] aParameter = lSpalten.Select((m, i) => new pelriTix("@p" + i, m.getDbWert())).ToArray();
            if (!HatIdentity)
            {
                DB.executeCommandSQL(cSQL, aParameter);
                return aPrimaerschluessel.Length == 1 ? getInt(aPrimaerschluessel[0]) : 0;
            }
            int nSchluessel = Convert.ToInt32(DB.getScalar(cSQL, aParameter), CultureInfo.CurrentCulture);
            addOrSetMember(aPrimaerschluessel[0], nSchluessel.ToString(CultureInfo.CurrentCulture), SqlDbType.Int);
            return nSchluessel;
        }

        /// <summary>Schreibt alle Werte außer dem Primärschlüssel in die vorhandene Zeile.</summary>
        public int updateInDB()
        {
            PruefeTabelle();
            HashSet<string> lTabellenSpalten = SpaltenDerTabelle();
            List<cylatroMember> lSpalten = dMembers.Values
                .Where(m => !m.IstPrimaerschluessel && !m.IstVirtuell && !string.Equals(m.getName(), "rownum", StringComparison.OrdinalIgnoreCase)
                    && lTabellenSpalten.Contains(m.getName()))
                .ToList();
            List<cylatroMember> lSchluessel = getPKs();
            // Ohne Schlüssel (ein Datensatz, der nicht geladen wurde) gibt es keine Zeile zu ändern.
            if (lSpalten.Count == 0 || lSchluessel.Count < aPrimaerschluessel.Length)
                return 0;
            string cSQL = "UPDATE " + cTabelle + " SET " + string.Join(", ", lSpalten.Select((m, i) => "[" + m.getName() + "] = @p" + i))
                + " WHERE " + string.Join(" AND ", lSchluessel.Select((m, i) => "[" + m.getName() + "] = @pk" + i));
            var lParameter = lSpalten.Select((m, i) => new pelriTix("@p" + i, m.getDbWert()))
                .Concat(lSchluessel.Select((m, i) => new pelriTix("@pk" + i, m.getDbWert())));
            return DB.executeCommandSQL(cSQL, lParameter.ToArray());
        }

        /// <summary>Vergisst, welche Werte sich geändert haben: der Datensatz gilt als unverändert.</summary>
        public void MarkClean()
        {
            foreach (cylatroMember oMember in dMembers.Values)
                oMember.Geaendert = false;
        }

        /// <summary>Schneidet die Leerzeichen vor und nach jedem Text ab, den eine Eigenschaft des Datensatzes liest und schreibt.</summary>
        public void TrimStringFields()
        {
            foreach (System.Reflection.PropertyInfo oEigenschaft in GetType().GetProperties()
                         .Where(p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                if (oEigenschaft.GetValue(this) is string cWert && cWert.Trim() != cWert)
                    oEigenschaft.SetValue(this, cWert.Trim());
            }
        }

        /// <summary>Speichert den Datensatz (wie <see cref="saveInDB"/>).</summary>
        public void Save()
        {
            saveInDB();
        }

        /// <summary>
        /// Neu anlegen, wenn der Schlüssel fehlt oder es die Zeile noch nicht gibt, sonst ändern; gibt den Schlüssel zurück (bei einem
        /// Schlüssel aus einer Spalte), sonst 0.
        /// </summary>
        public int saveInDB()
        {
            PruefeTabelle();
            List<cylatroMember> lSchluessel = getPKs();
            // 0 heißt nur bei einem einzelnen Schlüssel "neu"; in einem Schlüssel aus mehreren Spalten ist 0 ein Wert (kShop 0: die Wawi).
            bool bNeu = lSchluessel.Count < aPrimaerschluessel.Length || lSchluessel.Any(m => string.IsNullOrEmpty(m.getWert()) || (aPrimaerschluessel.Length == 1 && m.getWert() == "0"));
            if (!bNeu)
            {
                string cWhere = string.Join(" AND ", lSchluessel.Select((m, i) => "[" + m.getName() + "] = @pk" + i));
                bNeu = DB.getScalar("SELECT COUNT(*) FROM " + cTabelle + " WHERE " + cWhere,
                    lSchluessel.Select((m, i) => new pelriTix("@pk" + i, m.getDbWert())).ToArray()) == "0";
            }
            if (bNeu)
                return insertInDB();
            updateInDB();
            return aPrimaerschluessel.Length == 1 ? getInt(aPrimaerschluessel[0]) : 0;
        }

        /// <summary>Schreibt ins Protokoll (Trace), dass der Datensatz geändert wurde, mit Tabelle, Schlüssel und Anlass.</summary>
        public void logUpdateInDb(string cAnlass = null)
        {
            System.Diagnostics.Trace.WriteLine("Update " + cTabelle + " " + string.Join(", ", getPKs().Select(m => m.getName() + " = " + m.getDbWert()))
                + (string.IsNullOrEmpty(cAnlass) ? "" : ": " + cAnlass));
        }

        /// <summary>Löscht den Datensatz aus seiner Tabelle (wie <see cref="deleteInDB"/>); die Zahl der gelöschten Zeilen.</summary>
        public int Delete()
        {
            return deleteInDB();
        }

        /// <summary>
        /// Eine Kopie des Datensatzes mit allen Werten außer dem Primärschlüssel: gespeichert wird sie eine neue Zeile. Ein
        /// zusammengesetzter Schlüssel (die Sprache einer Beschreibung, …) wird mitkopiert: der Aufrufer ändert einen seiner Teile.
        /// </summary>
        public T getCopy<T>() where T : cylatroObject, new()
        {
            T oKopie = new T();
            oKopie.fillFromCylatroObject(this, aPrimaerschluessel.Length == 1 ? CopyOptions.IgnorePrimaryKey : CopyOptions.Nothing);
            return oKopie;
        }

        /// <summary>Löscht die Zeile mit dem Primärschlüssel.</summary>
        public int deleteInDB()
        {
            PruefeTabelle();
            List<cylatroMember> lSchluessel = getPKs();
            string cWhere = string.Join(" AND ", lSchluessel.Select((m, i) => "[" + m.getName() + "] = @pk" + i));
            return DB.executeCommandSQL("DELETE FROM " + cTabelle + " WHERE " + cWhere,
                lSchluessel.Select((m, i) => new pelriTix("@pk" + i, m.getDbWert())).ToArray());
        }

        #endregion
    }
}

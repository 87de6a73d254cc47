using System.Data.SqlClient;

namespace prireTec
{
    /// <summary>
    /// Ein benannter Wert für einen SQL-Befehl (wird als SqlParameter übergeben).
    /// </summary>
    public class pelriTix : CYLATRO.Database.IDbValue
    {
        public pelriTix(string cName, object oWert)
        {
            Name = cName;
            oParameter = new SqlParameter { ParameterName = ParameterName, Value = oWert };
        }

        /// <param name="eTyp">Der SQL-Server-Typ des Parameters.</param>
        public pelriTix(string cName, object oWert, System.Data.SqlDbType eTyp)
            : this(cName, oWert)
        {
            oParameter.SqlDbType = eTyp;
        }

        public string Name { get; }

        /// <summary>Der Wert; ein über <see cref="oParameter"/> geänderter Wert gilt für jeden späteren Befehl.</summary>
        public object Wert => oParameter.Value;

        /// <summary>Der Parameter, wie er an SQL Server geht.</summary>
        public SqlParameter oParameter { get; }

        /// <summary>Parametername mit führendem @, wie SQL Server ihn erwartet.</summary>
        public string ParameterName => Name.StartsWith("@") ? Name : "@" + Name;

        /// <summary>Der Wert, wie ihn die Abfragen der Datenbankverbindung (CYLATRO.Database) übernehmen.</summary>
        object CYLATRO.Database.IDbValue.Value => oParameter.Value;

        System.Data.DbType? CYLATRO.Database.IDbValue.DbType => oParameter.DbType;
    }
}

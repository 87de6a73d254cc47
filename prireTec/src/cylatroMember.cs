using System.Data;

namespace prireTec
{
    /// <summary>
    /// Ein Wert eines <see cref="cylatroObject"/>.
    /// </summary>
    public class cylatroMember : cylatroMemberBase, CYLATRO.Domain.Base.IPropertyInfo
    {
        /// <summary>Name des Werts (der Spalte).</summary>
        public string Name => getName();

        public cylatroMember(string cName, string cWert)
            : base(cName, cWert, SqlDbType.VarChar)
        {
        }

        public cylatroMember(string cName, string cWert, SqlDbType oSqlDbTyp)
            : base(cName, cWert, oSqlDbTyp)
        {
        }

        /// <summary>Ein Wert aus Bytes (Image, VarBinary), abgelegt wie jeder Bytewert als Base64; null bleibt NULL.</summary>
        public cylatroMember(string cName, byte[] aWert, SqlDbType oSqlDbTyp)
            : base(cName, aWert == null ? null : System.Convert.ToBase64String(aWert), oSqlDbTyp)
        {
        }
    }
}

/*
 * Wraps a custom action parameter row and adds runtime state, UseDotLiquid and Value, that is not
 * stored in the row. SetDbo copies Name and Pos and derives DataType from the row's SQL type name,
 * so swapping the row refreshes those three while the other properties read straight through to
 * the current row. Only Pos, Name, UseDotLiquid and Value are marked as data members.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace melveFen.Workflows.CustomWorkflows.Models;

[DataContract]
public class CustomActionParameter
{
    public CustomActionParameterDbo Dbo { get; private set; }

    public CustomActionParameter(CustomActionParameterDbo dbo)
    {
        SetDbo(dbo);
    }

    public void SetDbo(CustomActionParameterDbo dbo)
    {
        Dbo = dbo;
        Name = dbo.Name;
        Pos = dbo.Pos;
        DataType = GetSystemTypeCompat();
    }

    public string ActionName => Dbo.ActionName;

    [DataMember]
    public int Pos { get; private set; }

    [DataMember]
    public string Name { get; private set; }

    [DataMember]
    public bool UseDotLiquid { get; set; }

    [DataMember]
    public object Value { get; set; }

    public string ParameterName => Dbo.ParameterName;

    public string UserType => Dbo.UserType;

    public Type DataType { get; private set; }

    public string DisplayName => Dbo.DisplayName;

    public string Description => Dbo.Description;

    private static SqlDbType GetSqlDbType(string cTypeName)
    {
        // SqlDbType has no Numeric member, so numeric is parsed as Decimal instead, and matching
        // ignores case, so "INT" and "int" both give Int.
        if (string.Equals("numeric", cTypeName, StringComparison.InvariantCultureIgnoreCase))
            cTypeName = "decimal";

        // A name that is not a SqlDbType member makes Enum.Parse throw, and that also stops the
        // constructor.
        return (SqlDbType)Enum.Parse(typeof(SqlDbType), cTypeName, true);
    }

    /// <summary>
    /// Parsed again from the row on every read.
    /// </summary>
    public SqlDbType SqlDbType => GetSqlDbType(Dbo.DataType);

    /// <summary>
    /// Maps the SQL type to a CLR type: TinyInt gives int, Money and Decimal give double, and every
    /// type not listed here, such as NVarChar, gives string.
    /// </summary>
    private Type GetSystemTypeCompat()
    {
        switch (SqlDbType)
        {
            case SqlDbType.Bit:
                return typeof(bool);
            case SqlDbType.TinyInt:
                return typeof(int);
            case SqlDbType.Binary:
            case SqlDbType.Image:
            case SqlDbType.VarBinary:
                return typeof(byte[]);
            case SqlDbType.Float:
            case SqlDbType.Real:
                return typeof(double);
            case SqlDbType.UniqueIdentifier:
                return typeof(Guid);
            case SqlDbType.SmallInt:
                return typeof(short);
            case SqlDbType.Int:
                return typeof(int);
            case SqlDbType.BigInt:
                return typeof(long);
            case SqlDbType.Variant:
                return typeof(object);
            case SqlDbType.Date:
                return typeof(DateTime);
            case SqlDbType.Money:
                return typeof(double);
            case SqlDbType.Decimal:
                return typeof(double);
            default:
                return typeof(string);
        }
    }
}

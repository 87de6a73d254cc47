/*
 * Severity levels ordered by value, which lets Response compare them with > and Max, serialized by
 * name.
 */
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace CYLATRO.Web.Shipping.BaseContracts
{
    [DataContract]
    public enum Status
    {
        [EnumMember]
        Ok = 0,

        [EnumMember]
        Warning = 10,

        [EnumMember]
        Error = 100,

        [EnumMember]
        Fatal = 1000
    }
}

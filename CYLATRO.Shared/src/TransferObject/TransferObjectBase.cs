using System.Runtime.Serialization;

namespace CYLATRO.Shared.TransferObject
{
    /// <summary>
    /// Base of the data transfer objects.
    /// </summary>
    [DataContract]
    public abstract class TransferObjectBase
    {
    }
}

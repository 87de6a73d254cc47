using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a grid layout.
    /// </summary>
    [DataContract]
    public class GridControlLayoutKey : SimpleIdentityKey
    {
        public GridControlLayoutKey(int kGridControlLayout)
        {
            this.kGridControlLayout = kGridControlLayout;
        }

        [Key]
        [DataMember]
        public int kGridControlLayout { get; protected set; }

        /// <summary>The name of the list whose layout this is, as the user sees it.</summary>
        [DataMember]
        public string DisplayName { get; set; }

        public override int GetIdentifier()
        {
            return this.kGridControlLayout;
        }
    }
}

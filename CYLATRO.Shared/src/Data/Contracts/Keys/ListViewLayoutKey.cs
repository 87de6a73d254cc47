using System.Runtime.Serialization;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Names the saved layout of a list view: its key and the name shown for it.
    /// </summary>
    [DataContract]
    public class ListViewLayoutKey
    {
        public ListViewLayoutKey(string key, string name)
        {
            Key = key;
            Name = name;
        }

        [DataMember]
        public string Key { get; }

        [DataMember]
        public string Name { get; }
    }
}

using System;

namespace privaNix
{
    /// <summary>
    /// Beschreibung einer Schaltfläche im <see cref="cylatroDialogFooter"/>.
    /// </summary>
    [Serializable]
    public class cylatroFooterItem
    {
        public cylatroFooterItem()
        {
        }

        public cylatroFooterItem(cylatroFooterType eType, string cName)
        {
            Type = eType;
            Name = cName;
        }

        public cylatroFooterType Type { get; set; }

        /// <summary>Die Beschriftung der Schaltfläche.</summary>
        public string Name { get; set; }
    }
}

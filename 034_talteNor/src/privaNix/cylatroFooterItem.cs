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

        public cylatroFooterItem(cylatroFooterType eTyp, string cText)
        {
            Typ = eTyp;
            Text = cText;
        }

        public cylatroFooterType Typ { get; set; }

        public string Text { get; set; }
    }
}

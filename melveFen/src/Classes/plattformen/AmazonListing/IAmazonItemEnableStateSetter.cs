namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Sets enabled state of items.
    /// </summary>
    public interface IAmazonItemEnableStateSetter
    {
        /// <summary>
        /// Setzt den Enable-Status aller Items des geplanten Parentgroup-Objekt.
        /// Da ich die Methode eigentlich so schreiben sollte dass sie auch für 
        /// ChildAmazonGroups Objekte passt.
        ///  Wir machen uns hier zu nutze mit diesem Interface im einfachsten Sinne
        ///  für jeden möglichen child-group-Typ "gecastet" zu werden.
        /// </summary>
        void SetEnableStateOfParentItems(IAmazonGroup parentGroup);

        /// <summary>
        /// Works on any group, parent or child.
        /// </summary>
        void SetEnableStateOfItems(IAmazonGroup amazonGroup);
    }
}

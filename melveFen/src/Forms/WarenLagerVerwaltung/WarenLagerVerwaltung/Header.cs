namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    /// <summary>
    /// The columns of the warehouse dialog's list of the articles on its bins, by their header IDs.
    /// </summary>
    public static class Header
    {
        /// <summary>The header IDs; no file of the first commit gives their numbers.</summary>
        public static class chHeader
        {
            /// <summary>The first comment of an article on its bin (cKommentar_1).</summary>
            public const int STANDORT_BEMERKUNG_1 = 1;

            /// <summary>The second comment of an article on its bin (cKommentar_2).</summary>
            public const int STANDORT_BEMERKUNG_2 = 2;
        }
    }
}

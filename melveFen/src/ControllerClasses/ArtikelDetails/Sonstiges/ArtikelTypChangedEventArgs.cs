using System;

namespace melveFen.ControllerClasses.ArtikelDetails.Sonstiges
{
    /// <summary>
    /// Argumente für das ArtikelTypChanged Event.
    /// </summary>
    public class ArtikelTypChangedEventArgs
        : EventArgs
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ArtikelTypChangedEventArgs"/> class.
        /// </summary>
        /// <param name="artikelTypIstStandard">wenn true, ist artikelTyp der Standardartikel</param>
        /// <param name="artikelTypIstGutscheinDigital">wenn true, ist artikelTyp ein digitaler Gutschein</param>
        /// <param name="artikelTypIstGutscheinPhysikalisch">wenn true, ist artikelTyp ein physikalischer Gutschein</param>
        public ArtikelTypChangedEventArgs(bool artikelTypIstStandard, bool artikelTypIstGutscheinDigital, bool artikelTypIstGutscheinPhysikalisch)
        {
            // The constructor accepts any combination of the three flags and does not check that
            // exactly one is true. Handlers should read each flag on its own and not assume that a
            // false flag means one of the others is set. The values cannot change after
            // construction because the properties have only getters.
            ArtikelTypIstStandard = artikelTypIstStandard;
            ArtikelTypIstGutscheinDigital = artikelTypIstGutscheinDigital;
            ArtikelTypIstGutscheinPhysikalisch = artikelTypIstGutscheinPhysikalisch;
        }

        /// <summary>
        /// Ruft ab, ob der artikelTyp der Standardartikel ist.
        /// </summary>
        public bool ArtikelTypIstStandard { get; }

        /// <summary>
        /// Ruft ab, ob der artikelTyp ein digitaler Gutschein ist.
        /// </summary>
        public bool ArtikelTypIstGutscheinDigital { get; }

        /// <summary>
        /// Ruft ab, ob der artikelTyp ein physikalischer Gutschein ist.
        /// </summary>
        public bool ArtikelTypIstGutscheinPhysikalisch { get; }
    }
}

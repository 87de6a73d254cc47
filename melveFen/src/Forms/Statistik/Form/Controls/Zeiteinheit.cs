namespace melveFen.Forms.Statistik.Form.Controls
{
    using System;


    /// <summary>
    /// Stellt eine Zeiteinheit dar
    /// </summary>
    public class Zeiteinheit
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der<see cref="Zeiteinheit"/> Klasse.
        /// </summary>
        /// <param name="name">Der name der Einheit</param>
        /// <param name="einheitTyp">Der type der Zeiteinheit</param>
        private Zeiteinheit(string name, ZeiteinheitTyp einheitTyp)
        {
            // Only the static properties below create instances, so names and types always pair as
            // shown.
            this.Name = name;
            this.EinheitTyp = einheitTyp;
        }

        /// <summary>
        /// Gibt den Namen der Zeiteinheit zurück. (z.B. Jahre)
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gibt den Type der Zeiteinheit zurück. (z.B. Jahr)
        /// </summary>
        public ZeiteinheitTyp EinheitTyp { get; }

        #region Overrides of Object

        /// <inheritdoc />
        public override string ToString()
        {
            // The list view shows the unit via ToString, so Name is the text users see.
            return this.Name;
        }

        #endregion

        /// <summary>
        /// Repräsentiert die Zeiteinheit 'Jahr'
        /// </summary>
        public static Zeiteinheit JahrEinheit => new Zeiteinheit("Jahr(e)", ZeiteinheitTyp.Jahr);

        /// <summary>
        /// Repräsentiert die Zeiteinheit 'Monat'
        /// </summary>
        public static Zeiteinheit MonatEinheit => new Zeiteinheit("Monat(e)", ZeiteinheitTyp.Monat);

        /// <summary>
        /// Repräsentiert die Zeiteinheit 'Tag'
        /// </summary>
        public static Zeiteinheit TagEinheit => new Zeiteinheit("Tag(e)", ZeiteinheitTyp.Tag);
    }
}

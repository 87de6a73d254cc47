using System;

namespace mellaRel.Localization
{
    /// <summary>
    /// Die übersetzten Texte der Oberfläche, nach den Schlüsseln ihrer Bereiche (die Aufzählungen der inneren Klassen).
    /// Ein Text, den keine Übersetzung hält, ist sein Schlüssel.
    /// </summary>
    public static class Localization
    {
        /// <summary>Der Text zum Schlüssel.</summary>
        public static string GetString(Enum eSchluessel)
        {
            return eSchluessel.ToString();
        }

        /// <summary>Die Texte der Bildbearbeitung.</summary>
        public static class Bildbearbeitung
        {
            public enum Strings
            {
                AdoptPictures_ControlHeaderDescription_AdoptImages,
            }
        }
    }
}

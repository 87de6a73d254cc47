/*
 * Builds two fixed lists of combo box items, one for Amazon categories and one for item
 * conditions, each pairing a label string with a numeric code string. Each list is held in a
 * static field and filled lazily the first time its public getter is called. Every later call
 * returns that same list instance without rebuilding it.
 */
using System.Collections.Generic;

namespace talteNor.GuiObjectsFromDB
{
    public class AmazonKategorienComboBox
    {
        /// <summary>
        /// Shared by all callers for the life of the process, so any item a caller adds or removes
        /// changes what every later caller of GetKategorienComboBox receives.
        /// </summary>
        private static List<cylatroComboBoxItem> lKategorien = new List<cylatroComboBoxItem>();
        private static List<cylatroComboBoxItem> lZustaende = new List<cylatroComboBoxItem>();

        /// <summary>
        /// Generation is keyed on Count rather than a flag, so if a caller empties the returned
        /// list, the next call adds all category items again.
        /// </summary>
        public static List<cylatroComboBoxItem> GetKategorienComboBox()
        {
            if (lKategorien.Count == 0)
            {
                GenerateKategorien();
            }
            return lKategorien;
        }

        private static void GenerateKategorien()
        {
            // Items keep insertion order, which is not sorted by code: "108" through "116" come
            // before "107", and "123" to "127" come first after "100".
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_BEKLEIDUNG_SCHUHE_HANDTASCHEN", "100"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_AUTOMOBILZUBEHOER", "123"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_PARFUEMERIE_UND_KOSMETIK", "124"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_ELEKTRONIKARTIKEL", "125"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_COMPUTER", "126"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_DROGERIE_UND_BAD", "127"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_HAUS_UND_GARTEN", "108"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_BAUMARKT", "109"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_BELEUCHTUNG", "110"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_MUSIKINSTRUMENTE_UND_DJ_EQUIPMENT", "111"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_BUEROARTIKEL", "112"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_PETSUPPLIES", "113"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_SPORT_UND_FREIZEITARTIKEL", "114"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_SOFTWARE_UND_VIDEOSPIELE", "115"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_SPIELWAREN_UND_BABYARTIKEL", "116"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_LEBENSMSTTEL_UND_GETRÄNKE", "107"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_SCHMUCK", "117"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_KÜCHE_UND_HAUSHALT", "118"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_Schuhe_und_Handtaschen", "119"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_SOFTWARE", "120"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_Spielzeug", "121"));
            lKategorien.Add(new cylatroComboBoxItem("AMAZON_DE_Uhren", "122"));

        }

        /// <summary>
        /// Appends to lZustaende without clearing it, so it must only run while the list is empty,
        /// as GetZustaendeComboBox ensures.
        /// </summary>
        private static void GenerateZustandComboBox()
        {
            // Codes count down from "11" to "1" in insertion order.
            lZustaende.Add(new cylatroComboBoxItem("Neu", "11"));
            lZustaende.Add(new cylatroComboBoxItem("B-Ware", "10"));
            lZustaende.Add(new cylatroComboBoxItem("Nicht benutzt", "9"));
            lZustaende.Add(new cylatroComboBoxItem("Sammlerstück, annehmbar", "8"));
            lZustaende.Add(new cylatroComboBoxItem("Sammlerstück, gut", "7"));
            lZustaende.Add(new cylatroComboBoxItem("Sammlerstück, sehr gut", "6"));
            lZustaende.Add(new cylatroComboBoxItem("Sammlerstück, wie neu", "5"));
            lZustaende.Add(new cylatroComboBoxItem("Grbraucht, annehmbar", "4"));
            lZustaende.Add(new cylatroComboBoxItem("Gebraucht, gut", "3"));
            lZustaende.Add(new cylatroComboBoxItem("Gebraucht, sehr gut", "2"));
            lZustaende.Add(new cylatroComboBoxItem("Gebraucht, wie neu", "1"));
        }

        /// <summary>
        /// Follows the same lazy pattern and shared-instance rule as GetKategorienComboBox.
        /// </summary>
        public static List<cylatroComboBoxItem> GetZustaendeComboBox()
        {
            if (lZustaende.Count == 0)
            {
                GenerateZustandComboBox();
            }
            return lZustaende;
        }
    }
}

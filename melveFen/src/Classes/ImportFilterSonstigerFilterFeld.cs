namespace melveFen.Classes
{
    /// <summary>
    /// Ein Eintrag der Liste "Sonstige Filter" der erweiterten Suche (im Tag seiner Zeile): die Beschriftungen der Werte X und Y,
    /// deren Typen für die Eingabeprüfung und die wählbaren Operatoren.
    /// </summary>
    public class ImportFilterSonstigerFilterFeld
    {
        /// <summary>Beschriftung des Werts X; leer: die Zeile hat keinen Wert X.</summary>
        public string cX = string.Empty;

        /// <summary>Beschriftung des Werts Y.</summary>
        public string cY = string.Empty;

        /// <summary>Datenbanktyp, gegen den der Wert X geprüft wird.</summary>
        public string cTypeX = string.Empty;

        /// <summary>Datenbanktyp, gegen den der Wert Y geprüft wird.</summary>
        public string cTypeY = string.Empty;

        /// <summary>Die wählbaren Operatoren.</summary>
        public string[] cArrOperatoren = new string[0];
    }
}

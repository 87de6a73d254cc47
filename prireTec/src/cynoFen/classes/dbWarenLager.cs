namespace cynoFen.classes
{
    /// <summary>
    /// Ein Lager in tWarenLager mit den Spalten des Lagerplatz-Assistenten: wie Gang, Regal, Spalte und Ebene eines
    /// Platzes heißen und gezählt werden (Zahlen_*: "J" aktiv, Typ "numerisch" oder Buchstaben, Stellen), ihre Präfixe
    /// und ob die Plätze nach links, oben und hinten ansteigen.
    /// </summary>
    public class dbWarenLager : prireTec.DBObjekt
    {
        public dbWarenLager()
        {
            Table = "tWarenLager";
            addRow(new prireTec.DBSpalte("kWarenLager", "int", 4, true, true, false));
            addRow(new prireTec.DBSpalte("Warenlager", "varchar", 255, false, false, true));
            foreach (string cName in new[] { "Gang", "Regal", "Spalte", "Ebene", "GangPraefix", "RegalPraefix", "Pfand", "PraefixPfand",
                "AnsteigendNachlinks", "AnsteigendNachoben", "AnsteigendNachhinten" })
                addRow(new prireTec.DBSpalte(cName, "varchar", 255, false, false, true));
            foreach (string cRichtung in new[] { "NachVorne", "NachLinks", "NachOben", "NachHinten" })
            {
                addRow(new prireTec.DBSpalte("Zahlen_" + cRichtung, "varchar", 1, false, false, true));
                addRow(new prireTec.DBSpalte("Zahlen_" + cRichtung + "_Typ", "varchar", 255, false, false, true));
                addRow(new prireTec.DBSpalte("Zahlen_" + cRichtung + "_Anzahl_Stellen", "varchar", 255, false, false, true));
            }
        }
    }
}

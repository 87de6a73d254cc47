using System;
using System.Windows.Forms;
using prireTec;
using talteNor;

namespace privaNix
{
    /// <summary>
    /// Gemeinsame Hilfen der Filterdialoge mit <see cref="ListViewEx"/>.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Widens the opened list of the combo box <paramref name="sender"/> to its longest entry, at least to the box's
        /// own width.
        /// </summary>
        public static void AdjustDropDownWidthComboBox_DropDown(object sender, EventArgs e)
        {
            if (!(sender is ComboBox comboBox))
                return;
            int breite = comboBox.Width;
            foreach (object eintrag in comboBox.Items)
            {
                int eintragBreite = TextRenderer.MeasureText(comboBox.GetItemText(eintrag), comboBox.Font).Width + SystemInformation.VerticalScrollBarWidth;
                if (eintragBreite > breite)
                    breite = eintragBreite;
            }
            comboBox.DropDownWidth = breite;
        }

        /// <summary>
        /// Gibt einem Dialog das Aussehen der Dialoge des Programms: ohne Symbol, ohne Eintrag in der Taskleiste, ohne
        /// Minimieren und Maximieren.
        /// </summary>
        public static void SetExtendedForm(Form oForm)
        {
            oForm.ShowIcon = false;
            oForm.ShowInTaskbar = false;
            oForm.MinimizeBox = false;
            oForm.MaximizeBox = false;
        }

        /// <summary>
        /// Füllt cb mit den Operatoren, die zu Typ (cDBTyp) und Prüfung (cValidation) des Datenbankfelds im Tag der Zeile passen.
        /// Ohne Feld oder bei unbekanntem Typ bleibt der einzige Eintrag "nicht zugeordnet", so dass Items[0] immer besteht.
        /// </summary>
        public static ComboBox gibCBmitOperationen(ListViewItem lvi, ComboBox cb)
        {
            cb.Items.Clear();

            cylatroObject oFeld = lvi.Tag as cylatroObject;
            if (oFeld != null)
            {
                string cValidation = oFeld.getSafe("cValidation");
                switch (oFeld.getSafe("cDBTyp"))
                {
                    case "int":
                    case "int8":
                    case "int16":
                    case "int32":
                    case "int64":
                    case "real":
                        if (cValidation == "bool01")
                        {
                            hinzufuegen(cb, "10", "11");
                        }
                        else
                        {
                            hinzufuegen(cb, "20", "22", "21");
                        }
                        break;
                    case "char":
                    case "text":
                    case "varchar":
                    case "image":
                        if (cValidation == "bool")
                        {
                            hinzufuegen(cb, "30", "31");
                        }
                        else if (cValidation == "date")
                        {
                            hinzufuegen(cb, "41", "40", "42");
                        }
                        else
                        {
                            hinzufuegen(cb, "50", "56", "51", "57", "52", "58", "53", "59", "54", "55");
                        }
                        break;
                }
            }

            if (cb.Items.Count == 0)
            {
                cb.Items.Add("nicht zugeordnet");
            }

            return cb;
        }

        private static void hinzufuegen(ComboBox cb, params string[] aCodes)
        {
            foreach (string cCode in aCodes)
            {
                cb.Items.Add(new BasicItem(lanvaFen.Global.getOperatorName(cCode), cCode));
            }
        }
    }
}

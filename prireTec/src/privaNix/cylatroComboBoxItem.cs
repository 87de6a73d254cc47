using System.Drawing;

namespace privaNix
{
    /// <summary>
    /// Eintrag einer <see cref="lanvaFen.cylatroComboBox"/>: Text, Schlüssel und ein Bild davor; die Grundlage von
    /// <c>privaNix.cylatroLangSelectItem</c>, unter dem Namen, den auch die Filter der Amazon-Gutschriftenliste nennen.
    /// </summary>
    public class cylatroComboBoxItem
    {
        public cylatroComboBoxItem(string cText, int nId, Bitmap oBitmap, bool bFett)
        {
            Text = cText;
            Id = nId;
            Bitmap = oBitmap;
            Fett = bFett;
        }

        public cylatroComboBoxItem(string cText, int nId)
            : this(cText, nId, null, false)
        {
        }

        /// <summary>Ein Eintrag, dessen Schlüssel ein beliebiger Wert ist (die Filter der Amazon-Gutschriftenliste: Texte neben Zahlen).</summary>
        public cylatroComboBoxItem(string cText, object oData)
            : this(cText, 0, null, false)
        {
            _data = oData;
        }

        private readonly object _data;

        public string Text { get; set; }

        /// <summary>Der Schlüssel des Eintrags: der gegebene Wert, sonst <see cref="Id"/>.</summary>
        public object Data => _data ?? Id;


        public int Id { get; set; }

        public Bitmap Bitmap { get; set; }

        /// <summary>Der Text wird fett gezeichnet.</summary>
        public bool Fett { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

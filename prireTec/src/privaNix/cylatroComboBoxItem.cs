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

        public string Text { get; set; }

        /// <summary>Der Schlüssel des Eintrags (<see cref="Id"/>).</summary>
        public object Data => Id;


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

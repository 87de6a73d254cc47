using System;
using System.Windows.Forms;

using prireTec;


namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// DropdownComboBox um dem Anwender die Eingabe von Daten in der cylatroListView zu erleichtern.\n
    /// Lädt anhand der oben angegebenen Tabelle und Spalte verschiedene Werte.
    /// </summary>
    public class cylatroListViewExUserEingabeComboBox : ComboBox
    {

        private System.ComponentModel.IContainer components;


        private string cTabelle = "";
        private string cSpalte = "";
        private cylatroListViewEx oListViewEx;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// In dieser Tabelle werden die Werte gesucht.
        /// </summary>
        public string Tabelle
        {
            get { return cTabelle; }
            set { cTabelle = value; }
        }
        /// <summary>
        /// In dieser Spalte der besagten Tabelle werden die Werte gesucht.
        /// </summary>
        public string Spalte
        {
            get { return cSpalte; }
            set { cSpalte = value; }
        }
        /// <summary>
        /// Diese Eigenschaft wird zur Kommunikation mit der übergeordneten Listview verwendet.
        /// Manuell sollte hier kein Eintrag erfolgen.
        /// </summary>
        internal cylatroListViewEx ListViewEx
        {
            get { return oListViewEx; }
            set { oListViewEx = value; }
        }

        public cylatroListViewExUserEingabeComboBox(string cTabelle, string cSpalte)
            : this()
        {
            this.cTabelle = cTabelle;
            this.cSpalte = cSpalte;            
        }                

        public cylatroListViewExUserEingabeComboBox()
        {
            InitializeComponent();

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(myKeyDown);
            this.SelectedIndexChanged += new EventHandler(mySelectedIndexChanged);
        }
        /// <summary>
        /// Lädt die entsprechenden Items aus der Datenbank.
        /// </summary>
        public void LoadItems()
        {
            Items.Clear();

            cylatroObjectList<cylatroObject> oObjects = WerteSpeicher.GetWert(cTabelle, cSpalte);
            foreach (cylatroObject obj in oObjects)
            {
                if (!string.IsNullOrWhiteSpace(obj.get("cString", true)))
                {
                    Items.Add(obj.get("cString", true));
                }
            }
        }
        /// <summary>
        /// Prüft eventuelle Tastendrücke, nur Enter ist von Interesse.
        /// </summary>
        /// <param name="e">KeyEvent.Argumente (wird für KeyCode ausgewertet)</param>
        private void myKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (!string.IsNullOrWhiteSpace(this.Text))
                {
                    WerteSpeicher.SetWert(cTabelle, cSpalte, this.Text);
                }
                if (oListViewEx != null)
                {
                    oListViewEx.EndEditing(!string.IsNullOrWhiteSpace(this.Text));
                }
            }
        }
        /// <summary>
        /// Fordert bei Auswahl eines Feldes das Ende der Editierung der Zeile an.
        /// </summary>
        private void mySelectedIndexChanged(object sender, EventArgs e)
        {
                if (oListViewEx != null)
                {
                    oListViewEx.EndEditing(true);
                }
        }
  
    }
}

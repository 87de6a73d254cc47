using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using prireTec;
using System.Windows.Forms;

namespace talteNor
{
    [Serializable()]
    public abstract class cylatroListViewEditableCell : ICloneable
    {
        #region Felder

        private Color oCellColor;

        #region PublicMethods

        /// <summary>
        /// Prüft die Eingabe gegen die vorher definierten Parameter
        /// </summary>
        /// <param name="cInput">Der zu prüfende string</param>
        /// <returns>Fehlerstring wenn die Bedingungen nicht erfüllt sind</returns>
        public abstract string validate(string cInput);

        /// <summary>
        /// Legt bei einer editierte Zelle ein Entsprechendes UPDATE SQL an und führt es aus
        /// </summary>
        /// <param name="cInput">Wert, welcher in den Parameter #INPUT# eingetragen wird</param>
        /// <param name="dPK">Wörterbuch aller Verfügbaren Werte welche durch #NAME# gefüllt werden können.
        /// Wird für Parameter #FK# und Co. benötigt</param>
        public abstract void saveInDB(string cInput, Dictionary<string, string> dPK);

        /// <summary>
        /// Legt bei einer editierten Zelle die Wertänderung im entsprechenden cylatroObject ab.
        /// Das Objekt muss unter der Haube bereits im Repository liegen, desshalb erwartet die Methode als Parameter
        /// bereits ein cylatroObject und nicht eine ID oder etwas anderes.
        /// </summary>
        /// <param name="cInput">Wert, welcher in das cylatroObject gesetzt wird</param>
        /// <param name="o">objekt auf welches die Eigenschaft gesetzt wird. nochmal die Warnung oben beachten.</param>
        /// <param name="cMemberName">Name der zu ändernden Eigenschaft des cylatroObjects.</param>
        public abstract void saveInObject(string cInput, cylatroObject o, string cMemberName);

        #endregion PublicMethods

        /// <summary>
        /// Gibt die Cell-Farbe zurück
        /// </summary>
        public Color CellColor
        {
            get { return oCellColor; }
            set { oCellColor = value; }
        }

        /// <summary>
        /// Gibt die SQL zum Speichern für diese Zelle zurück
        /// </summary>
        public List<string> SQL
        {
            get { return lSQL; }
            set { lSQL = value; }
        }
         
        /// <summary>
        /// Gibt die Mappingwerte für diese Zelle zurück
        /// </summary>
        public Dictionary<string,string> MappingValues
        {
            get { return dMappingValues; }
            set { dMappingValues = value; }
        }
        #endregion Felder

        private List<string> lSQL = new List<string>();

        public object Clone()
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Serialize(ms, this);
            ms.Position = 0;
            object obj = bf.Deserialize(ms);
            ms.Close();
            return obj;
        }


        private Dictionary<string,string> dMappingValues = new Dictionary<string,string>();
    }

    [Serializable()]
    public class cylatroListViewEditableCellTextBox : cylatroListViewEditableCell
    {

        #region Konstruktoren

        public cylatroListViewEditableCellTextBox(string cTyp, string cValidation, int nMaxStringLength, Color cCellColor)
        {
            this.CellColor = cCellColor;
            this.cTyp = cTyp;
            this.cValidation = cValidation;
            this.nMaxStringLength = nMaxStringLength;
        }

        #endregion Konstruktoren

        #region PublicMethods

        /// <summary>
        /// Prüft die Eingabe gegen die vorher definierten Parameter
        /// </summary>
        /// <param name="cInput">Der zu prüfende string</param>
        /// <returns>Fehlerstring wenn die Bedingungen nicht erfüllt sind,sonst null</returns>
        public override string validate(string cInput)
        {
            EingabenCheck check = EingabenCheck.checkeEingabe(cInput, cTyp, nMaxStringLength, cValidation, true);
            return check.ToString();
        }

        /// <summary>
        /// Legt bei einer editierte Zelle ein Entsprechendes UPDATE SQL an und führt es aus
        /// </summary>
        /// <param name="cInput">Wert, welcher in den Parameter #INPUT# eingetragen wird</param>
        /// <param name="dPK">Wörterbuch aller Verfügbaren Werte welche durch #NAME# gefüllt werden können.
        /// Wird für Parameter #FK# und Co. benötigt</param>
        public override void saveInDB(string cInput, Dictionary<string, string> dPK)
        {
            string cMappedInput = cInput;

            if (MappingValues.ContainsKey(cInput))
                cMappedInput = MappingValues[cInput];

            if (cTyp == "float" || cTyp == "real" || cTyp == "double")
            {
                cMappedInput = cMappedInput.Replace(',', '.');
            }


            foreach (string cSQL in SQL)
            {
                // Die Eingabe geht als Parameter @INPUT an die Datenbank, ob #INPUT# in Hochkommas steht oder nicht.
                string cSQLToex = cSQL.Replace("'#INPUT#'", "@INPUT").Replace("#INPUT#", "@INPUT");

                System.Collections.IDictionaryEnumerator pkEnum = dPK.GetEnumerator();

                while (pkEnum.MoveNext())
                {
                    cSQLToex = cSQLToex.Replace("#" + pkEnum.Key.ToString() + "#", pkEnum.Value.ToString().Replace("'", "''"));
                }

                DB.executeCommandSQL(cSQLToex, new pelriTix("@INPUT", cMappedInput));
            }

        }
        /// <summary>
        /// Legt bei einer editierten Zelle die Wertänderung im entsprechenden cylatroObject ab.
        /// Das Objekt muss unter der Haube bereits im Repository liegen, desshalb erwartet die Methode als Parameter
        /// bereits ein cylatroObject und nicht eine ID oder etwas anderes.
        /// </summary>
        /// <param name="cInput">Wert, welcher in das cylatroObject gesetzt wird</param>
        /// <param name="o">objekt auf welches die Eigenschaft gesetzt wird. nochmal die Warnung oben beachten.</param>
        /// <param name="cMemberName">Name der zu ändernden Eigenschaft des cylatroObjects.</param>
        public override void saveInObject(string cInput, cylatroObject o, string cMemberName)
        {
            if (o == null)
                return;

            string cMappedInput = cInput;

            if (MappingValues.ContainsKey(cInput))
                cMappedInput = MappingValues[cInput];

            if (cTyp == "float" || cTyp == "real" || cTyp == "double")
            {
                cMappedInput = cMappedInput.Replace(',', '.');
            }

            o.set(cMemberName, cMappedInput);
        }


        #endregion PublicMethods

        #region Felder
        private string cTyp;
        private string cValidation;
        private int nMaxStringLength;
        #endregion Felder

    }

    [Serializable()]
    public class cylatroListViewEditableCellTextBoxOhneSQL : cylatroListViewEditableCell
    {

        #region Konstruktoren

        public cylatroListViewEditableCellTextBoxOhneSQL(string cTyp, string cValidation, int nMaxStringLength, Color cCellColor)
        {
            this.CellColor = cCellColor;
            this.cTyp = cTyp;
            this.cValidation = cValidation;
            this.nMaxStringLength = nMaxStringLength;
        }

        #endregion Konstruktoren

        #region PublicMethods

        /// <summary>
        /// Prüft die Eingabe gegen die vorher definierten Parameter
        /// </summary>
        /// <param name="cInput">Der zu prüfende string</param>
        /// <returns>Fehlerstring wenn die Bedingungen nicht erfüllt sind,sonst null</returns>
        public override string validate(string cInput)
        {
            if (cInput.Contains('.') == true)
            {
                cInput = cInput.Replace('.', ',');
            }
           
            EingabenCheck check = EingabenCheck.checkeEingabe(cInput, cTyp, nMaxStringLength, cValidation, false);
            return check.ToString();
        }

        public override void saveInDB(string cInput, Dictionary<string, string> dPK)
        { }

        public override void saveInObject(string cInput, cylatroObject o, string cMemberName)
        { }


        #endregion PublicMethods

        #region Felder
        private string cTyp;
        private string cValidation;
        private int nMaxStringLength;
        #endregion Felder

    }

    [Serializable()]
    public class cylatroListViewEditableCellButton : cylatroListViewEditableCell
    {
        [NonSerialized]
        private Button btnEdit = new Button();
        private string cTyp;
        private int ListViewId;
        private int HeaderId;
      
        public cylatroListViewEditableCellButton(string cTyp, Color color, int ListViewId, int HeaderId)
        {
            this.cTyp = cTyp;
            this.CellColor = color;
            this.ListViewId = ListViewId;
            this.HeaderId = HeaderId;
            btnEdit.Text = "editieren";
            btnEdit.Click += new EventHandler(btnEdit_Click);
        }

        [System.Runtime.Serialization.OnDeserialized]
        private void onDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            btnEdit = new Button();
            btnEdit.Text = "editieren";
            btnEdit.Click += new EventHandler(btnEdit_Click);
        }

        public Button getBtnEditCell()
        {
            return btnEdit;
        }
                
        /// <summary>
        /// Öffnet einen ColorDialog
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.ShowDialog();
        }

        public override void saveInDB(string cInput, Dictionary<string, string> dPK)
        {
        }

        public override void saveInObject(string cInput, cylatroObject o, string cMemberName)
        {
        }

        public override string validate(string cInput)
        {
            return "";
        }
    }

    [Serializable()]
    public class cylatroListViewEditableCellComboBox : cylatroListViewEditableCell
    {
        private SerializableComboBox cbEditable = new SerializableComboBox();
        private string cTyp;
        private string cValidation;
        private int nMaxStringLength;
        public bool bSQL = true;


        #region Konstruktoren

        public cylatroListViewEditableCellComboBox(string cTyp, string cValidation, int nMaxStringLength, Color cCellColor)
        {
            this.CellColor = cCellColor;
            this.cTyp = cTyp;
            this.cValidation = cValidation;
            this.nMaxStringLength = nMaxStringLength;
            cbEditable.TextChanged += new EventHandler(cbEditable_TextChanged);
        }

        public void addComboBoxItem(cylatroComboBoxItem cbi)
        {
            cbEditable.Items.Add(cbi);
        }
     
        #endregion Konstruktoren

        public SerializableComboBox getComboBox()
        {
            return cbEditable;
        }

        #region PublicMethods

        private void cbEditable_TextChanged(object sender, EventArgs e)
        {

            if (cbEditable.Items.Count > 0)
            {
                string name = cbEditable.Text;
                int i = 0;
                foreach (cylatroComboBoxItem jcbi in cbEditable.Items)
                {
                    if (jcbi.Name == name)
                    {
                        cbEditable.SelectedIndex = i;
                        return;
                    }
                    i++;
                }
            }




        }

        public void setEditableComboBox(List<cylatroComboBoxItem> lCBI)
        {
            foreach (cylatroComboBoxItem jcbi in lCBI)
            {
                cbEditable.Items.Add(jcbi);
            }
            if (cbEditable.Items.Count > 0)
            {
                cbEditable.SelectedIndex = 0;
            }
        }
       

        public override string validate(string cInput)
        {
            EingabenCheck check = EingabenCheck.checkeEingabe(cInput, cTyp, nMaxStringLength, cValidation, true);
            return check.ToString();
        }

        /// <summary>
        /// Legt bei einer editierte Zelle ein Entsprechendes UPDATE SQL an und führt es aus
        /// </summary>
        /// <param name="cInput">Wert, welcher in den Parameter #INPUT# eingetragen wird</param>
        /// <param name="dPK">Wörterbuch aller Verfügbaren Werte welche durch #NAME# gefüllt werden können.
        /// Wird für Parameter #FK# und Co. benötigt</param>
        public override void saveInDB(string cInput, Dictionary<string, string> dPK)
        {
            if (bSQL)
            {
                string cMappedInput = cInput.Replace("'", "''");

                if (MappingValues.ContainsKey(cInput))
                    cMappedInput = MappingValues[cInput];

                if (cTyp == "float" || cTyp == "real" || cTyp == "double")
                {
                    cMappedInput = cMappedInput.Replace(',', '.');
                }


                foreach (string cSQL in SQL)
                {
                    string cSQLToex = cSQL.Replace("#INPUT#", cMappedInput);

                    System.Collections.IDictionaryEnumerator pkEnum = dPK.GetEnumerator();

                    while (pkEnum.MoveNext())
                    {
                        cSQLToex = cSQLToex.Replace("#" + pkEnum.Key.ToString() + "#", pkEnum.Value.ToString().Replace("'", "''"));
                    }

                    DB.executeCommandSQL(cSQLToex);
                }
            }
        }

        public override void saveInObject(string cInput, cylatroObject o, string cMemberName)
        {
            
        }


        public ComboBox getEditableComboBox()
        {
            return cbEditable;
        }
       
        #endregion PublicMethods

        #region Felder
       
        #endregion Felder

    }
}

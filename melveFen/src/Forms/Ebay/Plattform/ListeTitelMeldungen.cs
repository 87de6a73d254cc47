using System.Collections.Generic;
using System.Data;
using talteNor;
using prireTec;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Ebay.Plattform
{
    /// <summary>
    /// Das Fenster dient dazu, dem Benutzer Details über Meldungen von Eoder und der Plattform anzuzeigen.
    /// Eine Suchfunktion ist nicht vorgesehen
    /// </summary>
    public partial class ListeTitelMeldungen : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// One row of the dialog: the title goes into the first column, the message into the
        /// second.
        /// </summary>
        public struct TitleMessagePair
        {
            public string cTitle;
            public string cMessage;
            
            public TitleMessagePair(string cTitle, string cMessage)
            {
                this.cTitle = cTitle;
                this.cMessage = cMessage;
            }
        }
        
        /// <summary>
        /// Initialisiert die Form.
        /// </summary>
        public ListeTitelMeldungen(List<TitleMessagePair> lTitleMessagePairs, string cText, string cHeaderTitel, string cHeaderMeldung)
        {
            // InitializeComponent must run first, because the code below uses dh, lv and df, which
            // it creates.
            InitializeComponent();
            this.DoubleBuffered = true;

            this.Text = cText;

            // Überschrift in den Dialog schreiben
            this.dh.Text = cText;

            //"Übring" bleibt bei der Übergabe an die Datenliste erhalten und kommt dann über
            //das OPT Feld im QuerySetting in den Querypart
            string cSpaltenName1 = "OverfillTitel";
            // These keys have to match the last argument of the two header definitions below, or
            // the columns show no data.
            string cSpaltenName2 = "OverfillMeldung";

            // Datenliste erstellen
            cylatroObjectList<cylatroObject> oData = new cylatroObjectList<cylatroObject>();
            // An empty list gives an empty grid. A null list throws here.
            foreach (var pair in lTitleMessagePairs)
            {
                cylatroObject oLVItem = new cylatroObject();
                oLVItem.add(cSpaltenName1, pair.cTitle);
                oLVItem.add(cSpaltenName2, pair.cMessage);

                oData.Add(oLVItem);
            }

            // HeaderItems hinzufügen
            lv.setListViewHeader(new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>()
            {
                new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, cHeaderTitel, cSpaltenName1) {Sortable = false, Size=510, StdOrderBy= OrderBy.SortierungAufsteigend, SQLDbType=SqlDbType.VarChar},
                new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 0, cHeaderMeldung, cSpaltenName2) {Clickable = false, Sortable = false, Size=320, SQLDbType=SqlDbType.VarChar}
            });

            // The data is set after the headers, so the column keys already exist when the list is
            // filled.
            lv.setDataObjectList(oData);
            lv.refreshData();

            // The Close button gets DialogResult.OK, so closing through it ends ShowDialog with OK
            // and not Cancel.
            df.getButton(privaNix.cylatroFooterType.Close).DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}

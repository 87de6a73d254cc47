/*
 * A designer-placed component that assembles a SQL query from a list of data object units and
 * paired primary-key columns and values, then shows the results in Windows Forms controls.
 * refreshData drives it: it builds the SELECT, ORDER BY, GROUP BY and WHERE parts into the shared
 * oSQLHandler, passes the units to the handler's fillDataSet, and then copies each unit's Value
 * into its bound control. The three lists and the handler are the state that all the methods
 * share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

/*
cylatroDataObject:

Es wird alles in eine Hauptklasse verpackt: Hier kann man als Designer alles eintragen, was wichtig ist: 
Die SQL-Werte, wie im Backend, und auch die PKs.
*/


namespace talteNor
{
    [ToolboxItem(false)] 
    public class cylatroDataObject : Component
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Column names for the WHERE clause, matched by index with lPK; lPK needs at least as many
        /// entries as this list, or the lookup in setSQLWhere throws.
        /// </summary>
        List<string> lSQLPK = new List<string>();
        List<string> lPK = new List<string>();
        List<cylatroDataObjectUnit> lDataObjectUnits = new List<cylatroDataObjectUnit>();
        cylatroSQLHandler oSQLHandler = new cylatroSQLHandler();


        public cylatroDataObject()
        {
            InitializeComponent();
        }
        public cylatroDataObject(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// DataObjectUnits festlegen
        /// </summary>
        /// <param name="list"></param>
        public void setDataObjectUnits(List<cylatroDataObjectUnit> list)
        {
            // Stores the caller's list itself, not a copy, so later changes by the caller show up
            // on the next refresh.
            lDataObjectUnits = list;
        }

        /// <summary>
        /// SQLSelect aus lDataObjectUnits zusammenfügen.
        /// </summary>
        private void setSQLSelect()
        {
            string strList = "";
            int i = 0;
            foreach (cylatroDataObjectUnit dou in lDataObjectUnits)
            {
                // Joins the SQL of every unit with commas, for example "a" and "SUM(b) AS s" give
                // "a, SUM(b) AS s"; an empty list gives an empty string.
                if (i > 0)
                {
                    strList += ", ";
                }
                strList += dou.SQL;
                i++;
            }
            oSQLHandler.setSelectSQL(strList);
        }
        private void setSQLWhere()
        {
            string strList = "";
            int i = 0;
            foreach (string str in lSQLPK)
            {
                if (i > 0)
                {
                    strList += " AND ";
                }
                // Each column is paired with the key value at the same index, for example columns
                // id and nr with values 5 and 7 give "id=5 AND nr=7".
                strList += str + "=" + lPK[i];
                i++;
            }
            oSQLHandler.setWhereSQL(strList);
        }
        private void setSQLOrderBy()
        {
            string strList = "";
            // The ORDER BY part is always set to an empty string.
            oSQLHandler.setOrderBySQL(strList);
        }
        private void setSQLGroupBy()
        {
            string strList = "";
            int i = 0;
            foreach (cylatroDataObjectUnit dou in lDataObjectUnits)
            {
                // Only non-aggregated units are grouped, since aggregate expressions cannot appear
                // in GROUP BY.
                if (!dou.SQLAggregation)
                {                    
                    if (i > 0)
                    {
                        strList += ", ";
                    }
                    // Drops the alias so the bare expression is grouped, for example "t.name AS n"
                    // becomes "t.name"; the uppercase form is checked before the lowercase one.
                    if (dou.SQL.IndexOf(" AS ") > 0)
                    {
                        strList += dou.SQL.Substring(0, dou.SQL.IndexOf(" AS "));
                    }
                    else if (dou.SQL.IndexOf(" as ") > 0)
                    {
                        strList += dou.SQL.Substring(0, dou.SQL.IndexOf(" as "));
                    }
                    else
                    {
                        strList += dou.SQL;
                    }
                    i++;
                }
            } 
            oSQLHandler.setGroupBySQL(strList);
        }
        /// <summary>
        /// Refresh
        /// </summary>
        public void refreshData()
        {
            // All four clause parts must be set before fillDataSet runs, and the GUI is refreshed
            // last so it shows the freshly filled values.
            setSQLSelect();
            setSQLOrderBy();
            setSQLGroupBy();
            setSQLWhere();
            oSQLHandler.fillDataSet(lDataObjectUnits);
            refreshGUIValues();
        }
        /// <summary>
        /// Refresh all GUI-Controls
        /// </summary>
        public void refreshGUIValues()
        {
            Control oCurrentControl;            
            foreach (cylatroDataObjectUnit oDataObjectUnit in lDataObjectUnits)
            {
                oCurrentControl = oDataObjectUnit.getControl();
                if (oCurrentControl != null)
                {
                    // Only Label and TextBox controls receive the value; units with any other
                    // control type are skipped.
                    if ((oCurrentControl is Label) || (oCurrentControl is TextBox))
                    {
                        oCurrentControl.Text = oDataObjectUnit.Value;
                    }
                }
            }

        }

        /// <summary>
        /// DataObjectUnits
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<cylatroDataObjectUnit> DataObjectUnits
        {
            // Returns the live list; because of the Content serialization setting, the designer
            // saves the list's items rather than replacing the list.
            get { return lDataObjectUnits; }
            set { lDataObjectUnits = value; }
        }

        /// <summary>
        /// SQLFrame
        /// </summary>
        public string SQLFrame
        {
            // The frame is not stored here; it is read from and written to the handler.
            get { return oSQLHandler.getFrameSQL(); }
            set { oSQLHandler.setFrameSQL(value); }
        }

        /// <summary>
        /// SQLPK
        /// </summary>
        public List<string> SQLPK
        {
            get { return lSQLPK; }
            set { lSQLPK = value; }
        }
        /// <summary>
        /// PK
        /// </summary>
        public List<string> PK
        {
            get { return lPK; }
            set { lPK = value; }
        }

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
    }
}

using System;
using System.Collections;
using System.Collections.Generic;

using prireTec;
using System.Data.OleDb;
using System.Drawing;

namespace talteNor
{
    /// <summary>
    /// Das cylatroDataRow ist eine Zeile. Eine Zeile kann beliebig viele Cells enthalten.
    /// Diese Klasse speichert auch den Focus, als erstes Element der Liste "lDataCell" 
    /// </summary>
    public class cylatroDataRow
    {
        /// <summary>
        /// Cells are stored in header order, so a cell index equals the column index that
        /// setColorAtCell expects.
        /// </summary>
        private List<cylatroDataCell> lDataCell = new List<cylatroDataCell>();

        #region cylatroObject
        private cylatroObject oObject;
        /// <summary>
        /// Objekt welches dieser DataRow repräsentiert
        /// </summary>
        public cylatroObject Object
        {
            get { return this.oObject; }
            set { this.oObject = value; }
        }
        #endregion

        #region Primary Keys

        /// <summary>
        /// Dictionary ist wie eine 2d List. Also key - value Paare. In diese speichern wir den Namen des PKs und i-wie getrennt dessen Wert
        /// </summary>
        private Dictionary<string, string> dPK = new Dictionary<string, string>();
        
        /// <summary>
        /// Fügt einen Key-Value Wert in die Dict ein
        /// </summary>
        /// <param name="cPKSQL">Key</param>
        /// <param name="cPKValue">Value</param>
        public void addPK(string cPKSQL, string cPKValue)
        {
            // A duplicate PK name overwrites the earlier value, so the last call wins.
            if (!this.dPK.ContainsKey(cPKSQL))
            {
                this.dPK.Add(cPKSQL, cPKValue);
            }
            else
            {
                this.dPK[cPKSQL] = cPKValue;
            }
        }
        #endregion 

        /// <summary>
        /// Besondere Farbung bei Plugin
        /// </summary>
        private bool bSubItemColor;

        private Color colorValue;

        /// <summary>
        /// Erzeugt eine DataRow anhand einzelner Cells
        /// </summary>
        /// <param name="dbo">einzelne Felder</param>
        public cylatroDataRow(DBObjekt dbo, List<cylatroListViewHeader> lHeader)
        {
            // One cell is added per header even when the field is missing. Empty strings keep the
            // columns aligned instead of shifting them.
            foreach (cylatroListViewHeader wth in lHeader)
            {
                string cValue = "";

                if (dbo.get(wth.SQL) != null)
                {
                    cValue = dbo.get(wth.SQL);
                }

                cylatroDataCell dc = new cylatroDataCell(cValue);
                AddCell(dc);
            }
        }

        /// <summary>
        /// Erzeugt eine DataRow anhand eines cylatroObjects
        /// </summary>
        /// <param name="o"></param>
        public cylatroDataRow(cylatroObject o, List<cylatroListViewHeader> lHeader, List<cylatroListViewColor> lColors)
        {
            // Für jeden Header das Objekt "parsen", also den SQL String anhand des Objektes auflösen
            foreach (cylatroListViewHeader oHead in lHeader)
            {
                // A null result becomes "" for the same column-alignment reason.
                string cValue = o.get(oHead.SQL, true);
                if (cValue == null)
                {
                    cValue = "";
                }

                cylatroDataCell oCell = new cylatroDataCell(cValue);

                // Hier werden die Cells gefärbt
                if (lColors != null)
                {
                    foreach (cylatroListViewColor wtc in lColors)
                    {
                        // Nur färben wenn der Color Eintrag nicht für die Zeile ist sondern für einen SubColoritem
                        if (wtc.HeaderID != oHead.HeaderID)
                        {
                            continue;
                        }

                        // The comparison is on the decimal string, so 3 matches a Wert of "3" but
                        // not "03".
                        int nSelectID = o.evaluate(wtc.SQLSelect);

                        foreach (cylatroListViewSubColorObject wc in wtc.lSubColors)
                        {
                            if (nSelectID.ToString() == wc.Wert)
                            {
                                // The cell is colored directly; bSubItemColor is set only by
                                // setColorAtCell, not here.
                                oCell.setColor(wc.color);   
                                break; // Keine weitere suche innerhalb der SubColors
                            }
                        }

                        break; // Keine weitere Suche nach SubItems
                    }
                }

                // Neue Zelle, Cells OK!
                this.AddCell(oCell);
            }

            // Loope alle ListViewColors durch (hauptsächlich für den einfachen Fall, wenn die Farbe für die ganze Zeile gilt)
            if (lColors != null)
            {
                foreach (cylatroListViewColor wtc in lColors)
                {
                    // Nur färben wenn der Color Eintrag für die Zeile ist und nicht für einen SubColoritem
                    if (wtc.HeaderID != 0)
                    {
                        continue;
                    }

                    int nSelectID = o.evaluate(wtc.SQLSelect);

                    foreach (cylatroListViewSubColorObject wc in wtc.lSubColors)
                    {
                        if (nSelectID.ToString() == wc.Wert)
                        {
                            // If no subcolor matches, colorValue stays at its default,
                            // Color.Empty.
                            this.setColor(wc.color);
                            break; // Keine weitere suche innerhalb der SubColors
                        }
                    }
                    
                    break; // Keine weitere Suche nach SubItems
                }
            }

            // Primary Keys hinzufügen, die werden in diversen Operationen wieder benötigt.
            foreach (cylatroMember jM in o.getPKs())
            {
                // The PKs are kept by name for later per-row operations such as getPK(name).
                this.addPK(jM.getName(), jM.getWert());
            }

            this.Object = o;
        }

        /// <summary>
        /// Standard ctor
        /// </summary>
        public cylatroDataRow()
        { }

        /// <summary>
        /// Selbst defininierter toString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string ret = "";
            foreach (cylatroDataCell dc in this.lDataCell)
            {
                // Each cell is prefixed with a space, so the result starts with one. A row without
                // cells gives "".
                ret += " " + dc.ToString();
            }

            return ret;
        }

        /// <summary>
        /// Fügt ein Zelle hinzu
        /// </summary>
        /// <param name="oDataCell"></param>
        public void AddCell(cylatroDataCell oDataCell)
        {
            this.lDataCell.Add(oDataCell);
        }

        /// <summary>
        /// Gibt die Liste der Zellen zurück
        /// </summary>
        /// <returns></returns>
        public List<cylatroDataCell> getDataCellList()
        {
            return this.lDataCell;
        }

        /// <summary>
        /// Setzt Color an einem Cell
        /// </summary>
        /// <param name="col">color</param>
        /// <param name="nIndex">index</param>
        public void setColorAtCell(Color col, int nIndex)
        {
            // nIndex must be below the cell count, otherwise List throws
            // ArgumentOutOfRangeException.
            this.lDataCell[nIndex].setColor(col);
            this.bSubItemColor = true;
        }

        /// <summary>
        /// Setter um eine SubItemColor zu releasen, damit kann die Verwaltung der Farben anders getätigt werden.
        /// </summary>
        /// <param name="col">Farbe</param>
        public void setColor(Color col)
        {
            // Only the row color changes; bSubItemColor is left as it is.
            this.colorValue = col;
        }

        /// <summary>
        /// Getter, um abzufragen ob für eine Row Cells gefärbt werden müssen
        /// </summary>
        /// <returns></returns>
        public bool isSubItemColor()
        {
            return this.bSubItemColor;
        }

        /// <summary>
        /// Getter, um abzufragen ob für eine Rows die ganze ItemColor gefärbt werden muss
        /// </summary>
        /// <returns></returns>
        public bool getSubItemColor()
        {
            // Returns the same flag as isSubItemColor.
            return this.bSubItemColor;
        }

        /// <summary>
        /// Getter, um Farbe abzufragen
        /// </summary>
        /// <returns></returns>
        public Color getColor()
        {
            return this.colorValue;
        }

        /// <summary>
        /// Getter, um einen PK anhand eines "Namens" abzufragen. Im Grunde kann so überprüft werden ob man für 
        /// eine Tabelle den gewünschten PK hat, bzw. ob diese im Dictionary vorhanden ist.
        /// </summary>
        /// <param name="cPKSQL">Name des PK</param>
        /// <returns></returns>
        public string getPK(string cPKSQL)
        {
            // A missing name returns "" without throwing, so a stored empty value cannot be told
            // apart from a missing key.
            return dPK.ContainsKey(cPKSQL) ? this.dPK[cPKSQL] : "";
        }

        /// <summary>
        /// Getter, um einen PK abzufragen. Wird für Normale List Views verwendet, da diese nur einen PK haben/brauchen.
        /// Für komplexe ListViews ist dies aber nicht gegeben! Darum sollte der Name wert angegeben werden.
        /// </summary>
        /// <returns>Value</returns>
        public string getPK()
        {
            // PK ist bekannt, direktes zurückgeben ist OK
            IDictionaryEnumerator oEnum = dPK.GetEnumerator();
            // Dictionary does not define its enumeration order, so with several PKs the one
            // returned is not fixed. This overload only fits rows with a single PK; with none it
            // returns "".
            if (oEnum.MoveNext())
            {
                return oEnum.Value.ToString();
            }

            // Passiert in der Regel wenn cylatroListView anstatt ein cylatroListViewEx verwendet wird.
            return "";
        }

        /// <summary>
        /// Getter, der einfach nur den Dictionary übergibt
        /// </summary>
        /// <returns>Dictionary mit PKs für eine Zeile</returns>
        public Dictionary<string, string> getDictPK()
        {
            // The live dictionary is returned, so changes made by the caller alter this row's PKs.
            return this.dPK;
        }
    }
}

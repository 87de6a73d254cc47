using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using prireTec;

namespace talteNor.cylatroListViewEx
{
    public class cylatroListViewExFilterComboBox : cylatroComboBoxAmazonBase
    {
        /// <summary>
        /// virutalisiertes ListView
        /// </summary>
        private cylatroListViewEx oListViewEx;

        public cylatroListViewEx ListViewEx
        {
            get { return this.oListViewEx; }
            set { this.oListViewEx = value; }
        }

        /// <summary>The name under which the designer identifies the box (e.g. "SLFremdLieferant").</summary>
        public string slId { get; set; }

        /// <summary>
        /// "Alle" erlaubt
        /// </summary>
        private bool bAlle;

        /// <summary>
        /// Aktivieren, wenn das Control ein Dataset-Select erhalten hat
        /// </summary>
        private bool bReloadActivated;

        /// <summary>
        /// Getter/Setter, ob ein Update durchgeführt werden darf.
        /// </summary>
        public bool ReloadActivated
        {
            get { return this.bReloadActivated; }
            set { this.bReloadActivated = value; }
        }

        /// <summary>
        /// Getter für die selektierte PK?
        /// </summary>
        public object SelectedValueObject
        {
            get
            {
                // No selection returns null instead of throwing.
                if(this.SelectedIndex == -1)
                {
                    return null;
                }

                // An item of another type makes the cast fail, and null is returned instead of the
                // exception.
                try
                {
                    cylatroComboBoxFilterItem oItem = (cylatroComboBoxFilterItem)this.SelectedItem;
                    return oItem.ValueObject;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Getter
        /// </summary>
        public string SelectedPK
        {
            get
            {
                if (this.SelectedIndex == -1)
                {
                    return "";
                }

                // Unlike SelectedValueObject, this cast is not guarded and throws for items that
                // are not filter items.
                cylatroComboBoxFilterItem oItem = (cylatroComboBoxFilterItem)this.SelectedItem;
                return oItem.Value;
            }
        }

        public int SelectedPKInteger
        {
            get 
            {
                int nRet = 0;
                // An empty (unselected) or non-numeric value yields -1, so 0 remains a valid PK.
                if(Int32.TryParse(SelectedPK, out nRet))
                {
                    return nRet;
                }

                return -1;
            }
        }

        private ComboBoxDataSet.ComboBoxSelect select;

        /// <summary>
        /// Initialisiert #st die #st #st aus der Datenbank
        /// </summary>
        /// <param name="select"></param>
        /// <param name="bAlle"></param>
        public void Init(ComboBoxDataSet.ComboBoxSelect select, bool bAlle = false, string cSQLWhere = null, string cOperation = "21", string cLabelMemberName = null, bool EmptyItem = false, object[] args = null)
        {
            this.Items.Clear();
            this.lObject.Clear();
            bool bSelectFirst = false;

            if (EmptyItem)
            {
                // This matches the object constructor, so Name is "" and Value keeps its default
                // "0". PushSQLWhereIntoItems skips exactly this combination when cNotToPush is
                // "0".
                cylatroComboBoxFilterItem box = new cylatroComboBoxFilterItem(new cylatroObject(), "", null);
                this.Items.Add(box);
                lObject.Add((cylatroObject)box.ValueObject);
            }

            foreach (cylatroComboBoxFilterItem oItem in ComboBoxDataSet.InitComboBox(select, bAlle, args))
            {
                this.Items.Add(oItem);

                // Items without an object are not added to lObject. They therefore vanish when
                // setItems/updateItems rebuild the list from lObject below.
                if (oItem.ValueObject != null)
                {
                    this.lObject.Add((cylatroObject)oItem.ValueObject); 
                }
            }

            // ItemName stuff, notwendig wenn für ComboBox einer anderes Attr als "Name" gesetzt werden soll
            if (cLabelMemberName != null)
            {
                // The items from InitComboBox are replaced by object-based items labelled with
                // that member.
                this.setItems(this.lObject, cLabelMemberName);
                this.updateItems();
            }
            else if (select == ComboBoxDataSet.ComboBoxSelect.TimesOfDayQuarterHourSteps)
            {
                this.setItems(this.lObject, ComboBoxDataSet.cDisplayDummy);
                this.updateItems();

                this.cLabelMemberName = ComboBoxDataSet.cDisplayDummy;
                this.cLabelMemberData = ComboBoxDataSet.cDataDummy;
            }
            else if (this.Items.Count > 0)
            {
                // Only this branch preselects the first item. The other branches leave no
                // selection after the rebuild.
                bSelectFirst = true;
            }
            // set, ende


            // SQL-Where Statement, wird in alle Unter SQLs hinzugefügt.
            if (!String.IsNullOrEmpty(cSQLWhere))
            {
                // The condition must hold a qualified column (containing ".") or an alias (" AS
                // "), otherwise a configuration exception is thrown.
                if (!cSQLWhere.Contains(".") && !cSQLWhere.Contains(" AS "))
                {
                    throw new cylatroListViewExConfigurationException("Hast Du Dir schon mal Gedanken um das Ergebnis gemacht?");
                }

                // This runs after the item list is final, so rebuilt items also receive the
                // condition.
                this.PushSQLWhereIntoItems(cSQLWhere, cOperation);
            }

            if (bSelectFirst)
            {
                this.SelectedIndex = 0;
            }

            // Nur für das Refill!!
            if (select == ComboBoxDataSet.ComboBoxSelect.Default)
            {
                // Default disables the control and returns before select, bAlle and
                // bReloadActivated are stored, so Reload stays unavailable.
                this.Enabled = false;
                return;
            }
            this.select = select;
            this.bAlle = bAlle;
            this.bReloadActivated = true;
        }

        /// <summary>
        /// Wie das Init oben; mit <paramref name="bAuswahl"/> steht zuerst <paramref name="cAuswahlText"/> (Wert "0") statt des
        /// Eintrags für alle. So ruft die Picklistenvorlage der WMS sie auf.
        /// </summary>
        public void Init(ComboBoxDataSet.ComboBoxSelect select, bool bAuswahl, string cAuswahlText, string cSQLWhere, string cLabelMemberName, bool EmptyItem, object[] args, string cOperation)
        {
            this.Init(select, bAuswahl, cSQLWhere, cOperation ?? "21", cLabelMemberName, EmptyItem, args);
            if (bAuswahl && cAuswahlText != null && this.Items.Count > 0 && this.Items[0] is cylatroComboBoxFilterItem oErster && oErster.ValueObject == null)
            {
                this.Items[0] = new cylatroComboBoxFilterItem(cAuswahlText, "0", null, null);
                this.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Macht fast das gleiche wie Init, nur das anstatt einer Auswahl aus der DB die Liste genommen wird.
        /// Die Liste wird dann angezeigt. Diese Methode ist dafür gedacht um <Alle> ggf. benutzen zu können.
        /// 
        /// Des Weiteren wird diese Methode sehr bald die Methode Init ersetzen. Dabei wird seitens des Programmieres die Klasse
        /// ComboBoxDataset ersetzt werden. Diese initialisiert die ComboBox am besten Schnellsten weg aus der Datenbank, aber
        /// eigentlich solls ja auch per Plugin oder über Anziehen der Combobox mit Daten gehen.
        /// </summary>
        /// <param name="lObject">Liste mit Objekten vom Typ einer passenden Modellklasse, z.B cylatroKonto</param>
        /// <param name="cMemberName">Attribut der Modellklasse welches in der ComboBox angezeigt werden soll.</param>
        /// <param name="cMemberValue"></param>
        /// <param name="cSQLWhere"></param>
        /// <summary>
        /// Füllt die Auswahl mit den Objekten; <paramref name="cName"/> gibt den angezeigten Text, <paramref name="cValue"/> den Wert.
        /// </summary>
        public void Init<T>(IEnumerable<T> lObject, Func<T, string> cName, Func<T, string> cValue) where T : cylatroObject
        {
            this.Items.Clear();
            foreach (T o in lObject)
            {
                this.Items.Add(new cylatroComboBoxFilterItem(cName(o), cValue(o), o));
            }
        }

        /// <summary>
        /// Wählt den ersten Eintrag, dessen Objekt die Bedingung erfüllt; false, wenn keiner sie erfüllt.
        /// </summary>
        public bool SelectItem<T>(Func<T, bool> bedingung) where T : cylatroObject
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.Items[i] is cylatroComboBoxFilterItem oItem && oItem.ValueObject is T o && bedingung(o))
                {
                    this.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }

        public void PushObjectList<T>(cylatroObjectList<T> lObject, string cMemberName, string cMemberValue, string cSQLWhere = null, string cOperation = "21") where T : cylatroObject, new()
        {
            this.Items.Clear();

            foreach (T o in lObject)
            {
                cylatroObject jO = (cylatroObject)o;
                cylatroComboBoxFilterItem oItem = new cylatroComboBoxFilterItem(jO.getSafe(cMemberName), jO.getSafe(cMemberValue), jO);
                this.Items.Add(oItem);
            }

            if (!String.IsNullOrEmpty(cSQLWhere))
            {
                // Unlike Init, no "." or " AS " check is made on the condition here.
                this.PushSQLWhereIntoItems(cSQLWhere, cOperation);
            }

            if (this.Items.Count > 0)
            {
                this.SelectedIndex = 0;
            }
        }

        public void PushSQLWhereIntoItems(string cSQLWhere, string cOperation = "21", string cNotToPush = "0")
        {
            switch(cOperation)
            {
                case "21":
                    // Each code maps to a suffix template, and #VALUE# is later replaced by the
                    // item value. Example: "t.kLand" with "21" and value "5" gives "t.kLand = 5".
                    // Codes 21, 22 and 20 insert the value unquoted, so it must be numeric; 54 and
                    // 55 use no value.
                    cOperation = " = #VALUE#";
                    break;
                case "22":
                    cOperation = " > #VALUE#";
                    break;
                case "20":
                    cOperation = " < #VALUE#";
                    break;
                case "51":
                    cOperation = " LIKE '%#VALUE#'";
                    break;
                case "57":
                    cOperation = " NOT LIKE '%#VALUE#'";
                    break;
                case "52":
                    cOperation = " LIKE '%#VALUE#%'";
                    break;
                case "58":
                    cOperation = " NOT LIKE '%#VALUE#%'";
                    break;
                case "50":
                    cOperation = " LIKE '#VALUE#%'";
                    break;
                case "56":
                    cOperation = " NOT LIKE '#VALUE#%'";
                    break;
                case "53":
                    cOperation = " = '#VALUE#'";
                    break;
                case "59":
                    cOperation = " != '#VALUE#'";
                    break;
                case "54":
                    cOperation = " IS NULL";
                    break;
                case "55":
                    cOperation = " IS NOT NULL";
                    break;
                case "40":
                    cOperation = " < '#VALUE#'";
                    break;
                case "43":
                    cOperation = " <= '#VALUE#'";
                    break;
                case "42":
                    cOperation = " = '#VALUE#'";
                    break;
                case "41":
                    cOperation = " > '#VALUE#'";
                    break;
                case "44":
                    cOperation = " >= '#VALUE#'";
                    break;
                default:
                    // An unknown code throws before any item has been changed.
                    throw new cylatroListViewExConfigurationException("Das war ne interessante Operation!");
            }

            // SQL where für die Items setzen
            foreach (cylatroComboBoxFilterItem oItem in this.Items)
            {
                // Bei dem <Alle> Item soll auch nur in dessen SQLs gepusht werden, kein anderes pushen.
                // Ansonsten fehlerhafte SQLs möglich. Liefert immer alle Datensätze.
                if ((oItem.Value == cNotToPush) && (oItem.Name.Contains("Alle") || String.IsNullOrWhiteSpace(oItem.Name)))
                {
                    continue;
                }

                // Single quotes are doubled for the quoted templates, so "O'Neil" becomes
                // "O''Neil". A null value is inserted as "".
                oItem.AddSQLWhere((cSQLWhere + cOperation).Replace("#VALUE#", (oItem.Value ?? "").Replace("'", "''")));
            }
        }

        /// <summary>
        /// Falls ein "Init" mit Daten aus der DB benutzt wird, kann man hier ein "Reload" der Daten machen.
        /// Was am Ende einem kompletten Init entspricht.
        /// 
        /// return Ergebnis des Reload
        /// </summary>
        public bool Reload()
        {
            if (this.bReloadActivated == false || this.select == ComboBoxDataSet.ComboBoxSelect.Default)
            {
                return false;
            }

            // The static cache is cleared so Init reads from the database again. Init is called
            // only with select and bAlle, so cSQLWhere, the label member, EmptyItem and args from
            // the first call are not reapplied.
            ComboBoxDataSet.Clear();
            this.Init(select, bAlle);

            return true;
        }

        /// <summary>
        /// Selektieren nach einer vorgegebenen PK
        /// </summary>
        /// <param name="cPK">PK</param>
        public bool SelectByValue(string cPK)
        {
            if (this.Items.Count > 0)
            {
                // Kompliziertere Variante (aber auch bessere) im Falle das die Liste mit PKs nicht kosistent ist.
                if (this.Items[0] is cylatroComboBoxFilterItem)
                {
                    foreach (cylatroComboBoxFilterItem fS in this.Items)
                    {
                        // Exact, case-sensitive string comparison of the stored value.
                        if (fS.Value == cPK)
                        {
                            this.SelectedItem = fS;
                            return true;
                        }
                    }   
                }

                // Einfachere Variante (schneller) im Falle von cylatroComboBoxItems
                if (this.Items[0] is cylatroComboBoxItem)
                {
                    foreach (cylatroComboBoxItem fS in this.Items)
                    {
                        if (fS.Value == cPK)
                        {
                            this.SelectedItem = fS;
                            return true;
                        }
                    }
                }
            }

            return false;
        }


        public bool SelectByValue(int nPK)
        {
            return this.SelectByValue(nPK.ToString());
        }

        public bool SelectByValue(long nPK)
        {
            return this.SelectByValue(nPK.ToString());
        }

        public bool SelectByValue(double dPK)
        {
            // double.ToString uses the current culture; for example, 1.5 becomes "1,5" under a
            // German culture.
            return this.SelectByValue(dPK.ToString());
        }

        /// <summary>
        /// Sucht Element in der ComboBoxList anhand eines ObjektAttributes
        /// </summary>
        /// <param name="oObject"></param>
        /// <param name="cMemberValue"></param>
        /// <returns></returns>
        public bool SelectByValue(cylatroObject oObject, string cMemberValue)
        {
            string cPropVal = oObject.get(cMemberValue, true);

            return this.SelectByValue(cPropVal);
        }

        /// <summary>
        /// Sucht Element in der ComboBoxList anhand eines Objektes
        /// </summary>
        /// <param name="oObject"></param>
        /// <returns></returns>
        public bool SelectByValue(cylatroObject oObject)
        {
            foreach (cylatroComboBoxFilterItem fS in this.Items)
            {
                if (fS.ValueObject != null)
                {
                    // Reference equality: a different object with equal values does not match.
                    if (fS.ValueObject == oObject)
                    {
                        this.SelectedItem = fS;
                        return true;
                    }
                }
            }

            return false;
        }

        #region PushList

        public void fillPrimitive(List<string> lValues)
        {
            this.Items.Clear();
            foreach (string c in lValues)
            {
                cylatroObject o = new cylatroObject();
                o.set("Name", c);
                o.set("Value", c);

                this.Items.Add(new cylatroComboBoxFilterItem(c, c, o));
            }

            if(this.Items.Count > 0)
            {
                this.SelectedIndex = 0;
            }
        }

        #endregion

        public override void updateItems()
        {
            this.Items.Clear();

            foreach(cylatroObject o in this.lObject)
            {
                // Items are rebuilt from lObject, so SQL conditions pushed into the previous items
                // are lost.
                cylatroComboBoxFilterItem oItem = new cylatroComboBoxFilterItem(o, o.getSafe(this.cLabelMemberName));
                this.Items.Add(oItem);
            }
        }

        /// <summary>
        /// Tritt ein wenn sich der index ändert
        /// </summary>
        /// <param name="e">evtl Infos</param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // Filter im ListViewEx setzen
            if (this.oListViewEx != null)
            {
                // Wenn das ListView Einträge hat, wird an den Anfang gescrollt
                if (this.oListViewEx.VirtualListSize > 0)
                {
                    // The guard matters because EnsureVisible(0) on an empty virtual list is out
                    // of range.
                    this.oListViewEx.EnsureVisible(0);
                }

                // Every selection change refreshes the dravidor, including the programmatic
                // SelectedIndex = 0 in Init.
                this.oListViewEx.refreshData(false);
            }
        }
    }
}

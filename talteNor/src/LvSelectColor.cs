using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mellaRel;
using StructsAndEnums = mellaRel.StructsAndEnums;
using prireTec;
using System.Diagnostics;
using privaNix;
using System.Drawing;

namespace talteNor
{
    public partial class LvSelectColor : Form
    {
        private Color chosenColor;
        private cylatroListView incListView;
        private ListViewItem editLVI;

        private List<cylatroListViewColor> lEnabledColors = new List<cylatroListViewColor>();
        private List<cylatroListViewColor> lAvailableColors = new List<cylatroListViewColor>();
        private List<cylatroListViewHeader> incHeaders = new List<cylatroListViewHeader>();

        private List<StructsAndEnums.SaveForDBUpdate> lSaveDB = new List<StructsAndEnums.SaveForDBUpdate>();
        private int nListViewId = -1;
        private int editItem = -1;
        private int editSubItem = -1;
        private int editItemInListEnabledColors = -1;
        private int nUserID = -1;
        private int nNrDesColoriertenSubitems = 1;
        private string cRechnername = "";

        public Color ChosenColor
        {
            get
            {
                return chosenColor;
            }
            set
            {
                chosenColor = value;
            }
        }

        public LvSelectColor(cylatroListView incListView)
        {
            InitializeComponent();
            lvSelectColors.SubItemClicked += new SubItemEventHandler(lvSelectColors_SubItemClicked);

            this.incListView = incListView;

            this.lEnabledColors = incListView.ColorsEnabled;
            this.lAvailableColors = incListView.ColorsAvailable;
            this.nListViewId = incListView.ListViewID;
            this.incHeaders = incListView.HeadersAvailable;
            this.nUserID = incListView.UserID;
            this.cRechnername = System.Net.Dns.GetHostName();

            lvSelectColors.ListViewID = 14;
            lvSelectColors.URLtoHelp = "http://wiki.vendor.example/index.php?title=1_Einrichtung_Amazon#Farben_einstellen";
            List<cylatroListViewHeader> lHeaders = new List<cylatroListViewHeader>();
            lvSelectColors.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.Width;
            lvSelectColors.UseDatabase = false;
            lvSelectColors.addSQLPK("nHeaderId");
            lvSelectColors.addSQLPK("nListViewId");

            lvSelectColors.setSQLFrame(@"#SELECT#
                                        FROM pf_amazon_colors
                                        #WHERE#
                                        #GROUPBY#");
            
            cylatroListViewHeader oHeader = new cylatroListViewHeader(1, 0, "Spaltenname", "", 150);
            oHeader.Removable = false;
            oHeader.Sortable = false;
            oHeader.TextAlign = HorizontalAlignment.Left;
            lHeaders.Add(oHeader);
            oHeader = new cylatroListViewHeader(2, 1, "Farbname", "", 475);
            oHeader.Removable = false;
            oHeader.Sortable = false;
            oHeader.TextAlign = HorizontalAlignment.Left;
            lHeaders.Add(oHeader);

            lvSelectColors.setListViewHeader(lHeaders, 14);
            lvSelectColors.setListViewColors();
            
            cylatroDataRow oDataRow;
            cylatroDataCell oDataCell = new cylatroDataCell("");
            
            List<cylatroListViewHeader> lActiveHeaders = incListView.getEnabledHeaders();

            foreach (cylatroListViewColor oColor in lEnabledColors)
            {
                oDataRow = new cylatroDataRow();

                if (oColor.HeaderID == 0)
                {
                    oDataCell = new cylatroDataCell("Ganze Zeile");
                }
                else
                {
                    String kolumnname = "";

                    foreach (cylatroListViewHeader header in lActiveHeaders)
                    {
                        if (header.HeaderID == oColor.HeaderID)
                        {
                            kolumnname = header.Name;
                        }
                    }

                    oDataCell = new cylatroDataCell(kolumnname);
                }

                oDataRow.AddCell(oDataCell);

                oDataCell = new cylatroDataCell(oColor.Name);
                oDataRow.AddCell(oDataCell);

                lvSelectColors.appendDataRow(oDataRow);
            }

            lvSelectColors.generateEnabledHeaders();
            lvSelectColors.showHeaders();
            lvSubColors.ListViewID = 15;
            lvSubColors.URLtoHelp = "http://wiki.vendor.example/index.php?title=1_Einrichtung_Amazon#Farben_einstellen";
            lHeaders = new List<cylatroListViewHeader>();
            lvSubColors.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.Width;
            lvSubColors.UseDatabase = false;
            lvSubColors.addSQLPK("nHeaderId");
            lvSubColors.addSQLPK("nListViewId");

            lvSubColors.setSQLFrame(@"#SELECT#
                                        FROM pf_amazon_colors
                                        #WHERE#
                                        #GROUPBY#");

            oHeader = new cylatroListViewHeader(1, 0, "Bedeutung", "", 450);
            oHeader.Removable = false;
            oHeader.Sortable = false;
            oHeader.TextAlign = HorizontalAlignment.Left;
            lHeaders.Add(oHeader);
            oHeader = new cylatroListViewHeader(2, 0, "Farbe", "", 175);
            oHeader.Removable = false;
            oHeader.Sortable = false;
            oHeader.TextAlign = HorizontalAlignment.Left;
            lHeaders.Add(oHeader);

            lvSubColors.setListViewHeader(lHeaders, 15);
            lvSubColors.setListViewColors(new List<cylatroListViewColor>());
            lvSubColors.generateEnabledHeaders();
            lvSubColors.showHeaders();
        }

       
        /// <summary>
        /// Event aufgerufen wenn auf ein Subitem geklickt wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvSelectColors_SubItemClicked(object sender, SubItemEventArgs e)
        {
            Debug.WriteLine("Item Clicked: " + e.Item + "SubITem: " + e.SubItem);
            this.editItemInListEnabledColors = lvSelectColors.SelectedIndices[0];
            cylatroListViewColor aktuelleFarbe = lEnabledColors[e.Item.Index];
            lvSubColors.clearDataRows();
            cylatroDataRow dataRow;
            cylatroDataCell dataCell;

            foreach (cylatroListViewSubColorObject oObject in aktuelleFarbe.lSubColors)
            {
                dataRow = new cylatroDataRow();
                dataCell = new cylatroDataCell(oObject.Beschreibung); //Bedeutung wird immer gezeigt
                dataRow.AddCell(dataCell);
                dataCell = new cylatroDataCell("");
                dataCell.setColor(oObject.color);
                
                foreach (StructsAndEnums.SaveForDBUpdate aenderung in lSaveDB)
                {
                    //hier wird geschaut ob die farbe upgedatet werden muss
                    if (aenderung.SubColorId == oObject.SubColorID && aktuelleFarbe.ColorID == aenderung.ColorId)
                    {

                        Debug.WriteLine("SubID: " + oObject.SubColorID + "ID: " + aktuelleFarbe.ColorID + "Color: " + oObject.color.R + ";" + oObject.color.G + ";" + oObject.color.B);
                        Debug.WriteLine("SubID: " + aenderung.SubColorId + "ID: " + aenderung.ColorId + "Color: " + aenderung.RGB.ToString());
                        int r = -1;
                        int g = -1;
                        int b = -1;
                        try
                        {
                            String sNumber;
                            int zweites = aenderung.RGB.IndexOf(';');
                            int letztes = aenderung.RGB.LastIndexOf(';');
                            sNumber = aenderung.RGB.Substring(0, zweites);
                            r = Int32.Parse(sNumber);
                            sNumber = aenderung.RGB.Substring(zweites + 1, letztes - 1 - zweites);
                            g = Int32.Parse(sNumber);
                            sNumber = aenderung.RGB.Substring(letztes + 1, aenderung.RGB.Length - 1 - letztes);
                            b = Int32.Parse(sNumber);
                        }
                        catch (Exception)
                        {
                        }
                        
                        if (r != -1 && b != -1 && g != -1)
                        {
                            dataCell.setColor(Color.FromArgb(r, g, b));
                        }

                    }
                }
                dataRow.AddCell(dataCell);

                lvSubColors.appendDataRow(dataRow);
            }
            lvSubColors.Items.Clear();
            lvSubColors.Invalidate();
            lvSubColors.refreshData();
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {

            this.Close();
        }

        /// <summary>
        /// Event aufgerufen wenn auf ein Subitem geklickt wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvSubColors_SubItemClicked(object sender, SubItemEventArgs e)
        {
            editItem = e.Item.Index;
            editSubItem = e.SubItem;
            editLVI = e.Item;
        }
        
        
        private void lvSubColors_DoubleClick(object sender, EventArgs e)
        {
         
            SubItemEndEditingEventArgs args = new SubItemEndEditingEventArgs(editLVI, editSubItem, lvSubColors.ToString(), false);

            lvSelectColors.setSaveSubItemEventArgsWhileEditing(args);
            cylatroListViewHeader header = (cylatroListViewHeader)lvSubColors.Columns[editSubItem].Tag;

            if(editItem == lvSubColors.SelectedIndices[0])
            {
                Color chosenColor;
                ColorDialog oColor = new ColorDialog();
                if (oColor.ShowDialog() == DialogResult.OK)
                {
                    chosenColor = oColor.Color;
                    ListViewItem item = lvSubColors.Items[editItem];
                    item.SubItems[nNrDesColoriertenSubitems].BackColor = chosenColor;

                    cylatroDataRow row = new cylatroDataRow();
                    cylatroDataCell cell;

                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        if (i == lvSubColors.getHeaderSortByName("Farbe")) //einzigste Spalte bei der die Farbe geupdated wird
                        {
                            cell = new cylatroDataCell("");
                            cell.setColor(chosenColor);
                        }
                        else
                        {
                            cell = new cylatroDataCell(item.SubItems[i].Text);
                        }
                        row.AddCell(cell);

                    }
                    lvSubColors.refreshDataRow(editItem, row);
                    lvSubColors.OnSubItemEndEditing(item, editSubItem);

                    lvSubColors.refreshData();
                    
                    StructsAndEnums.SaveForDBUpdate oSave = new StructsAndEnums.SaveForDBUpdate();

                    oSave.ColorId = lEnabledColors[editItemInListEnabledColors].ColorID;
                    oSave.ListViewId = nListViewId;

                    oSave.RGB = oColor.Color.R.ToString() + ";" + oColor.Color.G.ToString() + ";" + oColor.Color.B.ToString();
                    int nListViewIndex= lvSubColors.SelectedIndices[0];
                    oSave.SubColorId = lEnabledColors[editItemInListEnabledColors].lSubColors[nListViewIndex].SubColorID;
                    int position = -1;

                    foreach (StructsAndEnums.SaveForDBUpdate aenderung in lSaveDB)
                    {
                        position++;
                        if(aenderung.ColorId == oSave.ColorId && aenderung.SubColorId == oSave.SubColorId)
                        {
                            lSaveDB.RemoveAt(position);
                            break;
                        }
                    }

                    lSaveDB.Add(oSave);
                    Debug.WriteLine("Saved: " + oSave.RGB + " SubID: " + oSave.SubColorId + " ID: " + oSave.ColorId);
                    
                }
            }

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lSaveDB.Count > 0)
            {
                String sqlbefehl;
                foreach (StructsAndEnums.SaveForDBUpdate save in lSaveDB)
                {
                    sqlbefehl = @"DELETE FROM pf_listview_colors
WHERE nColorId =" + save.ColorId + " AND nSubColorId =" + save.SubColorId + " AND nListViewId =" + save.ListViewId;
                    DB.executeCommandSQL(sqlbefehl);
                    sqlbefehl = @"INSERT INTO pf_listview_colors 
                                (nColorId, nSubColorId, nListViewId, cRGB) 
                                VALUES 
                                (" + save.ColorId + "," + save.SubColorId + "," + save.ListViewId + ",'"
                                    + save.RGB + "')";
                    DB.executeCommandSQL(sqlbefehl);
                }
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.None;
            }
            

            this.Close();
        }

        private void btnStandard_Click(object sender, EventArgs e)
        {

            String sqlbefehl = @"DELETE FROM pf_listview_colors
WHERE nListViewId =" + nListViewId;
           
            DB.executeCommandSQL(sqlbefehl);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://wiki.vendor.example/index.php?title=1_Einrichtung_Amazon#Farben_einstellen");
        }

        private void LvSelectColor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                this.Close();
            }
        }
    }
}

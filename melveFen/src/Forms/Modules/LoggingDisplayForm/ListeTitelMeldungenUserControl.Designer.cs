#region

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.Collections;
using mellaRel.StructsAndEnums;

#endregion

namespace melveFen.Forms.Modules.LoggingDisplayForm
{
    [ToolboxItem(false)]
    public class ListeTitelMeldungenUserControl : UserControl
    {
        private IContainer components;
        private cylatroListViewEx listView1;

        #region Instance Constructors

        /// <summary>Erstellt eine neue Instanz von ListeTitelMeldungenUserControl.</summary>
        public ListeTitelMeldungenUserControl()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        #endregion

        #region Instance Methods

        public void Fill(IEnumerable<TitleMessagePair> lTitleMessagePairs, string cHeaderTitel, string cHeaderMeldung)
        {
            var lObjects = new cylatroObjectList<cylatroObject>();

            foreach (var tmp in lTitleMessagePairs)
            {
                var jO = new cylatroObject();
                jO.add("Title", tmp.Title);
                jO.add("Message", tmp.Message);
                lObjects.Add(jO);
            }

            listView1.setListViewHeader(new List<cylatroListViewExHeader>()
                                            {
                                                new cylatroListViewExHeader(1, 0, cHeaderTitel, "Title")
                                                {
                                                    Sortable = false,
                                                    Size = 490,
                                                    StdOrderBy = OrderBy.SortierungNone,
                                                    SQLDbType = System.Data.SqlDbType.VarChar
                                                },
                                                new cylatroListViewExHeader(2, 0, cHeaderMeldung, "Message")
                                                {
                                                    Clickable = false,
                                                    Sortable = false,
                                                    Size = 320,
                                                    SQLDbType = System.Data.SqlDbType.VarChar
                                                }
                                            });

            listView1.setDataObjectList(lObjects, false);
            listView1.refreshData(false);
        }

        #endregion

        #region Methods

        /// <summary>Die verwendeten Ressourcen bereinigen.</summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (ListeTitelMeldungenUserControl));
            listView1 = new cylatroListViewEx();
            SuspendLayout();
            // 
            // listView1
            // 
            listView1.AllowColumnReorder = true;
            listView1.AutoEvents = true;
            listView1.AutoResizeLastColumn = false;
            listView1.DataCountSummary = "";
            listView1.Dock = DockStyle.Fill;
            listView1.DontMoveEditControl = false;
            listView1.DontUseNotEditableRows = false;
            listView1.EditableCellColor = Color.LightPink;
            listView1.FilterVerunden = true;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HeaderImageWidth = 16;
            listView1.HelpButton = null;
            listView1.HelpURL = "http://wiki.example/Core/Logdetails";
            listView1.HelpURLMulti = null;
            listView1.HideSelection = false;
            listView1.InitalCheckedStatus = true;
            listView1.ItemHeight = 16;
            listView1.CYLATROCheckBoxes = false;
            listView1.cylatroListViewItems = null;
            listView1.cylatroObjectType = null;
            listView1.ListViewID = 0;
            listView1.Location = new Point(0, 0);
            listView1.Name = "listView1";
            listView1.NotEditableRows = (List<int>) resources.GetObject("listView1.NotEditableRows");
            listView1.OptSQL = (List<string>) resources.GetObject("listView1.OptSQL");
            listView1.RefreshAllowed = true;
            listView1.SaveButton = null;
            listView1.SettingsColumnAvailable = SettingsColumn.OnlyIntern;
            listView1.ShowEditToolTip = false;
            listView1.ShowEditToolTipDuration = 2000;
            listView1.Size = new Size(138, 106);
            listView1.SQLFrame = null;
            listView1.SQLOverFill = (List<string>) resources.GetObject("listView1.SQLOverFill");
            listView1.SummaryControl = null;
            listView1.TabIndex = 0;
            listView1.ToggleWhiteAndGray = false;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.VirtualMode = true;
            listView1.VisibleRows = 60;
            // 
            // ListenTitelMeldungenUserControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(listView1);
            Name = "ListenTitelMeldungenUserControl";
            Size = new Size(138, 106);
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}

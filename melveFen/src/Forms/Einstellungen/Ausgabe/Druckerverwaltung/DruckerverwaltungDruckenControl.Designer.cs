#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Ausgabe.Drucken;
using privaNix;
using talteNor.cylatroListViewEx;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe.Drucken;

#endregion

namespace melveFen.Forms.Einstellungen.Ausgabe.Druckerverwaltung
{
    public class DruckerverwaltungDruckenControl : cylatroUserControl
    {
        private readonly cylatroListViewExBinder<cylatroFormulardruckeinstellung> listViewBinder;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private cylatroListViewEx listView1;
        private GroupBox groupBox2;
        private Button buttonDrucken;
        private FormularDruckEinstellungControl formulardruckeinstellungenControl1;

        #region Instance Constructors

        /// <summary>
        ///     Erstellt eine neue Instanz von <see cref="DruckerverwaltungDruckenControl" />.
        /// </summary>
        public DruckerverwaltungDruckenControl()
        {
            InitializeComponent();
            listViewBinder = new cylatroListViewExBinder<cylatroFormulardruckeinstellung>(listView1);
            initControls();
            formulardruckeinstellungenControl1.VerfuegbareDrucker =
                Drucker.VerfuegbareDruckerFuerSetup.ToList();
        }

        #endregion

        #region Instance Properties

        public brireRix<cylatroFormulardruckeinstellung> DataSource
        {
            get { return (brireRix<cylatroFormulardruckeinstellung>) listViewBinder.DataSource; }
            set
            {
                listViewBinder.DataSource = value;
                initControls();
            }
        }

        public cylatroFormulardruckeinstellung EinstellungsControlDataSource
        {
            get { return formulardruckeinstellungenControl1.DataSource; }
            set { formulardruckeinstellungenControl1.DataSource = value; }
        }

        /// <summary>
        ///     Ruft die ausgewählten Elemente der Liste ab.
        /// </summary>
        /// <returns>Die ausgewählten Elemente der Liste ab.</returns>
        public
            cylatroListViewExBinder<cylatroFormulardruckeinstellung>.SelectedItemsCollection SelectedItems
        {
            get { return listViewBinder.SelectedItems; }
        }

        #endregion

        #region Instance Methods

        private void initControls()
        {
            if (DesignMode) return;

            var nummerHeader = listViewBinder.AvailableHeaders[nameof(cylatroFormulardruckeinstellung.kFormular)];
            nummerHeader.ValueMappings.pushValues(DataSource, c => c.kFormular, c => c.Formular.cName);
            nummerHeader.Size = 140;

            var einstellungHeader =
                listViewBinder.AvailableHeaders[nameof(cylatroFormulardruckeinstellung.cFormularEinstellungen)];
            einstellungHeader.Size = 130;

            var aktiveEinstellungHeader =
                listViewBinder.AvailableHeaders[nameof(cylatroFormulardruckeinstellung.cAktiveEinstellung)];
            aktiveEinstellungHeader.Size = 130;

            var standardDruckerHeader =
                listViewBinder.AvailableHeaders[nameof(cylatroFormulardruckeinstellung.cNameStandarddrucker)];
            if (!einstellungHeader.ValueMappings.Any())
            {
                foreach (var nameTmp in Drucker.VerfuegbareDruckerFuerSetup)
                {
                    einstellungHeader.ValueMappings.Add(nameTmp.cValue, nameTmp.cName);
                    standardDruckerHeader.ValueMappings.Add(nameTmp.cValue, nameTmp.cName);
                }
            }
            standardDruckerHeader.Size = 130;

            var standardPapierHeader =
                listViewBinder.AvailableHeaders[nameof(cylatroFormulardruckeinstellung.cNameStandardpapierschacht)];
            standardPapierHeader.Size = 130;

            listViewBinder.SelectHeaders(new[]
                                         {
                                             nummerHeader.Member,
                                             einstellungHeader.Member,
                                             aktiveEinstellungHeader.Member,
                                             standardDruckerHeader.Member,
                                             standardPapierHeader.Member
                                         });
        }

        private void ButtonDruckenClick(object sender, EventArgs e)
        {
            DruckEinstellungenUebernehmen?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler DruckEinstellungenUebernehmen;

        private void ListView1SelectedIndexChanged(object sender, EventArgs e)
        {
            formulardruckeinstellungenControl1.Enabled = listView1.SelectedCYLATROObjects.Any();
        }

        #region Disposed Handling

        /// <summary>Die verwendeten Ressourcen bereinigen.</summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Der Designer benötigt diese Methode.
        ///     Verwenden Sie nicht den Editor, um diese Methode zu ändern.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (DruckerverwaltungDruckenControl));
            tableLayoutPanel1 = new TableLayoutPanel();
            groupBox1 = new GroupBox();
            listView1 = new cylatroListViewEx();
            groupBox2 = new GroupBox();
            buttonDrucken = new Button();
            formulardruckeinstellungenControl1 = new FormularDruckEinstellungControl();
            tableLayoutPanel1.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(groupBox2, 0, 1);
            tableLayoutPanel1.Controls.Add(buttonDrucken, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(615, 432);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(listView1);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(609, 297);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Verfügbare Druckeinstellungen";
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
            listView1.EditableCellColor = System.Drawing.Color.LightPink;
            listView1.FilterVerunden = true;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HeaderImageWidth = 16;
            listView1.HelpButton = null;
            listView1.HelpURL = "http://wiki.example/de/Core/Tabs/Zahlungsarten";
            listView1.HelpURLMulti = null;
            listView1.HideSelection = false;
            listView1.InitalCheckedStatus = true;
            listView1.ItemHeight = 16;
            listView1.CYLATROCheckBoxes = false;
            listView1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            listView1.cylatroObjectType = null;
            listView1.ListViewID = 0;
            listView1.Location = new System.Drawing.Point(3, 16);
            listView1.Name = "listView1";
            listView1.NotEditableRows =
                ((System.Collections.Generic.List<int>) (resources.GetObject("listView1.NotEditableRows")));
            listView1.OptSQL = null;
            listView1.RefreshAllowed = true;
            listView1.SaveButton = null;
            listView1.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.OnlyIntern;
            listView1.ShowEditToolTip = false;
            listView1.ShowEditToolTipDuration = 2000;
            listView1.Size = new System.Drawing.Size(603, 278);
            listView1.SQLFrame = null;
            listView1.SQLOverFill =
                ((System.Collections.Generic.List<string>) (resources.GetObject("listView1.SQLOverFill")));
            listView1.SummaryControl = null;
            listView1.TabIndex = 0;
            listView1.ToggleWhiteAndGray = false;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.VirtualMode = true;
            listView1.VisibleRows = 60;
            listView1.SelectedIndexChanged += ListView1SelectedIndexChanged;

            //
            // groupBox2
            // 
            groupBox2.Controls.Add(formulardruckeinstellungenControl1);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(3, 306);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(609, 94);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Bearbeitung der Druckeinstellungen";
            // 
            // buttonDrucken
            // 
            buttonDrucken.Location = new System.Drawing.Point(3, 406);
            buttonDrucken.Name = "buttonDrucken";
            buttonDrucken.Size = new System.Drawing.Size(104, 23);
            buttonDrucken.TabIndex = 2;
            buttonDrucken.Text = "Druck ausführen";
            buttonDrucken.UseVisualStyleBackColor = true;
            buttonDrucken.Click += ButtonDruckenClick;
            // 
            // formulardruckeinstellungenControl1
            // 
            formulardruckeinstellungenControl1.AutoSize = true;
            formulardruckeinstellungenControl1.DataSource = null;
            formulardruckeinstellungenControl1.Dock = DockStyle.Fill;
            formulardruckeinstellungenControl1.Location = new System.Drawing.Point(3, 16);
            formulardruckeinstellungenControl1.Name = "formulardruckeinstellungenControl1";
            formulardruckeinstellungenControl1.Size = new System.Drawing.Size(603, 75);
            formulardruckeinstellungenControl1.TabIndex = 3;
            formulardruckeinstellungenControl1.VerfuegbareDrucker = null;
            // 
            // DruckerverwaltungDruckenControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "DruckerverwaltungDruckenControl";
            Size = new System.Drawing.Size(615, 432);
            tableLayoutPanel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}

/*
 * A user control that shows import results in a list view with a summary label beneath it. The
 * public DataSource property passes straight through to a binder wrapped around the list view.
 * Outside the designer, the constructor configures that binder: it colours rows and assigns icons
 * by Fehlercode, sets a descending default sort, and finally calls SelectHeaders.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using melveFen.Classes.Versand.SendungsdatenImport;
using melveFen.Forms.Binder;

namespace melveFen.Forms.Versand.SendungsdatenImport
{
    /// <summary>
    ///     The Sendungsdaten import result.
    /// </summary>
    public class SendungsdatenImportErgebnis : privaNix.cylatroUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx1;

        /// <summary>
        /// Assigned as the list view's SummaryControl; it sits in the table's auto-sized second row
        /// under the list.
        /// </summary>
        private Label label1;

        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Holds three images keyed by file name; SetupCylatroListViewExBinder looks them up by
        /// these exact keys.
        /// </summary>
        private ImageList imageList1;

        /// <summary>
        /// The cylatro list view binder.
        /// </summary>
        private readonly cylatroListViewExBinder<SendungsdatenImportResult> cylatroListViewExBinder;

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        public BindingList<SendungsdatenImportResult> DataSource
        {
            get
            {
                // The list is held only by the binder; this control keeps no copy of its own.
                return this.cylatroListViewExBinder.DataSource;
            }

            set
            {
                this.cylatroListViewExBinder.DataSource = value;
            }
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SendungsdatenImportErgebnis"/> class.
        /// </summary>
        public SendungsdatenImportErgebnis()
        {
            this.InitializeComponent();

            // The binder must be created after InitializeComponent, because cylatroListViewEx1 is
            // still null before that call.
            this.cylatroListViewExBinder = new cylatroListViewExBinder<SendungsdatenImportResult>(this.cylatroListViewEx1);

            // In the designer the binder is left unconfigured, so no colour or image mappings
            // apply there.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.SetupCylatroListViewExBinder();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // imageList1 was created with components as its container, so it is disposed here.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendungsdatenImportErgebnis));
            this.cylatroListViewEx1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.label1 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.imageList1 = new ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroListViewEx1
            // 
            this.cylatroListViewEx1.AllowColumnReorder = true;
            this.cylatroListViewEx1.AutoEvents = true;
            this.cylatroListViewEx1.AutoResizeLastColumn = false;
            this.cylatroListViewEx1.DataCountSummary = "";
            this.cylatroListViewEx1.Dock = DockStyle.Fill;
            this.cylatroListViewEx1.DontMoveEditControl = false;
            this.cylatroListViewEx1.DontUseNotEditableRows = false;
            this.cylatroListViewEx1.EditableCellColor = Color.LightPink;
            this.cylatroListViewEx1.FilterVerunden = true;
            this.cylatroListViewEx1.FullRowSelect = true;
            this.cylatroListViewEx1.GridLines = true;
            this.cylatroListViewEx1.HeaderImageWidth = 16;
            this.cylatroListViewEx1.HelpButton = null;
            this.cylatroListViewEx1.HelpURL = "";
            this.cylatroListViewEx1.HelpURLMulti = null;
            this.cylatroListViewEx1.HideSelection = false;
            this.cylatroListViewEx1.InitalCheckedStatus = true;
            this.cylatroListViewEx1.ItemHeight = 16;
            this.cylatroListViewEx1.CYLATROCheckBoxes = false;
            this.cylatroListViewEx1.cylatroListViewItems = new ListViewItem[0];
            this.cylatroListViewEx1.cylatroObjectType = null;
            this.cylatroListViewEx1.ListViewID = 0;
            this.cylatroListViewEx1.Location = new Point(3, 3);
            this.cylatroListViewEx1.MultiSelect = false;
            this.cylatroListViewEx1.Name = "cylatroListViewEx1";
            this.cylatroListViewEx1.NotEditableRows = (List<int>)resources.GetObject("cylatroListViewEx1.NotEditableRows");
            this.cylatroListViewEx1.OptSQL = (List<string>)resources.GetObject("cylatroListViewEx1.OptSQL");
            this.cylatroListViewEx1.RefreshAllowed = true;
            this.cylatroListViewEx1.SaveButton = null;
            this.cylatroListViewEx1.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.cylatroListViewEx1.ShowEditToolTip = false;
            this.cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx1.Size = new Size(1012, 544);
            this.cylatroListViewEx1.SQLFrame = null;
            this.cylatroListViewEx1.SQLOverFill = (List<string>)resources.GetObject("cylatroListViewEx1.SQLOverFill");
            this.cylatroListViewEx1.SummaryControl = this.label1;
            this.cylatroListViewEx1.TabIndex = 0;
            this.cylatroListViewEx1.ToggleWhiteAndGray = false;
            this.cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx1.View = View.Details;
            this.cylatroListViewEx1.VirtualMode = true;
            this.cylatroListViewEx1.VisibleRows = 60;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(3, 550);
            this.label1.Name = "label1";
            this.label1.Size = new Size(1012, 13);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cylatroListViewEx1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(1018, 563);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "14px - Ok.png");
            this.imageList1.Images.SetKeyName(1, "14px - Warnung.png");
            this.imageList1.Images.SetKeyName(2, "14px - Dokument_stark_Erweitert.png");
            // 
            // SendungsdatenImportErgebnis
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SendungsdatenImportErgebnis";
            this.Size = new Size(1018, 563);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        ///     The setup control binder.
        /// </summary>
        private void SetupCylatroListViewExBinder()
        {
            // Rows are coloured by their Fehlercode value given as text: "1" LightCoral, "2"
            // Orange, "0" LightGreen.
            this.cylatroListViewExBinder.Colors.Add("Success", new[] { new cylatroListViewExBinder<SendungsdatenImportResult>.ColorInformation("Fehlercode", 1.ToString(), Color.LightCoral), new cylatroListViewExBinder<SendungsdatenImportResult>.ColorInformation("Fehlercode", 2.ToString(), Color.Orange), new cylatroListViewExBinder<SendungsdatenImportResult>.ColorInformation("Fehlercode", 0.ToString(), Color.LightGreen) }, true);

            // The column named by SendungsdatenImportResult.ColOrder sorts descending by default.
            this.cylatroListViewExBinder.AvailableHeaders[SendungsdatenImportResult.ColOrder].StdOrderBy = talteNor.OrderBy.SortierungAbsteigend;

            // The same three codes get icons: 1 the warning image, 2 the document image, 0 the ok
            // image.
            this.cylatroListViewExBinder.AvailableHeaders["Fehlercode"].ControlMappings.PushImage(1.ToString(), this.imageList1.Images["14px - Warnung.png"]);
            this.cylatroListViewExBinder.AvailableHeaders["Fehlercode"].ControlMappings.PushImage(2.ToString(), this.imageList1.Images["14px - Dokument_stark_Erweitert.png"]);
            this.cylatroListViewExBinder.AvailableHeaders["Fehlercode"].ControlMappings.PushImage(0.ToString(), this.imageList1.Images["14px - Ok.png"]);
            // A width of 16 matches the list view's HeaderImageWidth, leaving room for just the
            // icon.
            this.cylatroListViewExBinder.AvailableHeaders["Fehlercode"].Size = 16;

            // Called last, after the colours, sort order and image mappings are in place.
            this.cylatroListViewExBinder.SelectHeaders( );
        }
    }
}

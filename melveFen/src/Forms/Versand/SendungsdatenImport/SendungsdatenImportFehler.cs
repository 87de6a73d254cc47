/*
 * Shows the outcome of each import step as a list of VorgangErgebnis rows, lets the user filter
 * them and opens details for a chosen row. The constructor builds the designer controls, wraps the
 * list view in a binder and routes the button, menu entry, Enter key and double-click into
 * ActionFehlerDetails. It then sets up columns, icons, colours, the filter combo box and the
 * footer. Callers hand in rows through DataSource, and the form fires ActionFehlerDetails but has
 * no details logic of its own. Each VorgangErgebnis derives its display text, status and sort key
 * from whether its Error is null.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using talteNor;
using privaNix;
using melveFen.Forms.Binder;
using talteNor.Actions;
using JetBrains.Annotations;

#endregion

namespace melveFen.Forms.Versand.SendungsdatenImport
{
    public class SendungsdatenImportFehler : Form
    {
        /// <summary>
        /// Assigned once, in the constructor right after InitializeComponent, so DataSource, the
        /// filter and the header setup only work once construction has passed that point.
        /// </summary>
        private readonly cylatroListViewExBinder<VorgangErgebnis> _importFehlerBinder;

        /// <summary>
        /// Created as a field initialiser, so it already exists when the constructor body binds it
        /// to controls.
        /// </summary>
        public readonly cylatroAction<VorgangErgebnis> ActionFehlerDetails = cylatroActionFactory.ForSingleArgument<VorgangErgebnis>();

        [UsedImplicitly]
        public BindingList<VorgangErgebnis> DataSource
        {
            // Both accessors go straight to the binder, and the form keeps no copy of the list.
            get { return _importFehlerBinder.DataSource; }
            set { _importFehlerBinder.DataSource = value; }
        }

        /// <summary>
        /// The order matters: the binder wraps the list view that InitializeComponent creates, and
        /// InitDynamicComponents and InitComboBox use the binder, so neither can run before it is
        /// assigned.
        /// </summary>
        public SendungsdatenImportFehler()
        {
            InitializeComponent();
            _importFehlerBinder = new cylatroListViewExBinder<VorgangErgebnis>(this.cylatroListViewEx1);
            _importFehlerBinder.BindAction(ActionFehlerDetails);
            _importFehlerBinder.BindKeyEnter(ActionFehlerDetails);
            // One action drives the button, the context-menu entry, list activation and Enter, so
            // all of them open the same details.
            ActionFehlerDetails.Bind(btnDetails, detailsToolStripMenuItem);

            InitDynamicComponents();

            InitFooter();
        }

        private void InitFooter()
        {
            AcceptButton = (IButtonControl) this.cylatroDialogFooter1.getButton(cylatroFooterType.Zurück);
            // The footer's back button becomes the accept button, and pressing it closes the
            // dialog with DialogResult.OK.
            AcceptButton.DialogResult = DialogResult.OK;
        }

        private void InitDynamicComponents()
        {
            // AvailableHeaders is indexed by column key, so each key used here must match a header
            // the binder knows for VorgangErgebnis.
            this._importFehlerBinder.AvailableHeaders["Vorgang"].Size = 200;
            // With a width of 0 the "Fehler" column stays among the selected headers but takes no
            // visible space.
            this._importFehlerBinder.AvailableHeaders["Fehler"].Size = 0;
            // AL_Fehler is given a descending default order even though SelectHeaders below does
            // not show it.
            this._importFehlerBinder.AvailableHeaders["AL_Fehler"].StdOrderBy = OrderBy.SortierungAbsteigend;
            // Hide_AL_Fehler takes the name AL_Fehler, and its width of 16 matches the list view's
            // HeaderImageWidth, so it holds just one icon.
            this._importFehlerBinder.AvailableHeaders["Hide_AL_Fehler"].Name = "AL_Fehler";
            this._importFehlerBinder.AvailableHeaders["Hide_AL_Fehler"].Size = 16;

            // The image indices must exist in imageList1, which holds four images (0 to 3).
            this._importFehlerBinder.AvailableHeaders["Hide_AL_Fehler"].ControlMappings.PushImage("Error", imageList1.Images[3]);
            this._importFehlerBinder.AvailableHeaders["AL_Fehler"].ControlMappings.PushImage("Ok", imageList1.Images[1]);

            // The keys "Ok" and "Error" match the image keys pushed above, pairing each icon with
            // a success or error colour and its hint text.
            _importFehlerBinder.Colors.Add("BlueColors", "AL_Fehler", cylatroListViewExBinder<VorgangErgebnis>.ColorInformation.Success("Ok","Gehe zu Bewegungsdaten Sendungsdaten  und überprüfen Sie die Zuordnungen in der Spalte   CYLATRO- Wawi Menü"),
                cylatroListViewExBinder<VorgangErgebnis>.ColorInformation.Error("Error", "CYLATRO - Wawi Menü  Bewegungsdaten  /  Sendungsdaten überarbeiten und Importvorgang neu starten"));

            // Only these four headers are shown, in this order.
            this._importFehlerBinder.SelectHeaders(new[]
            {
                "Hide_AL_Fehler",
                "Vorgang",
                "Fehler",
                "Fehlertext"
            });

            // Runs last, so the first filter is applied after every header is configured.
            InitComboBox();
        }

        private void InitComboBox()
        {
            // This assignment raises SelectedIndexChanged, so the filter is reset to null as soon
            // as the dialog is built.
            this.cylatroComboBox1.SelectedIndex = 0;
        }

        private void OnChangeFilter()
        {
            // Index 1 shows only failed steps, index 2 only successful ones; index 0 or any other
            // value clears the filter and shows every row.
            switch (this.cylatroComboBox1.SelectedIndex)
            {
                case 1:
                    // Filters test Error directly, the same rule that drives Fehler, Status and
                    // Sort in VorgangErgebnis.
                    this._importFehlerBinder.Filter = c => c.Error != null;
                    break;
                case 2:
                    this._importFehlerBinder.Filter = c => c.Error == null;
                    break;
                default:
                    this._importFehlerBinder.Filter = null;
                    break;
            }
        }

        #region UI_Events

        private void cylatroComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnChangeFilter();
        }

        private void cylatroListViewEx1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click reaches the same action as the button and Enter, here fired with no
            // argument.
            ActionFehlerDetails.Fire();
        }

        #endregion

        #region Designer

        private IContainer components;
        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroDialogFooter cylatroDialogFooter1;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel2;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx1;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComboBox cylatroComboBox1;
        private Label label1;
        private FlowLayoutPanel flowLayoutPanel2;
        private Button btnDetails;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem detailsToolStripMenuItem;
        private ImageList imageList1;

        protected override void Dispose(bool disposing)
        {
            // The designer creates components, which owns the context menu and the image list, so
            // disposing it releases both.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendungsdatenImportFehler));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.cylatroComboBox1 = new ComboBox();
            this.label1 = new Label();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.detailsToolStripMenuItem = new ToolStripMenuItem();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.btnDetails = new Button();
            this.cylatroListViewEx1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cylatroDialogFooter1 = new cylatroDialogFooter();
            this.cylatroDialogHeader1 = new cylatroDialogHeader();
            this.imageList1 = new ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(853, 513);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(847, 507);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.cylatroListViewEx1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(841, 488);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.cylatroComboBox1);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(835, 27);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // cylatroComboBox1
            // 
            this.cylatroComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cylatroComboBox1.FormattingEnabled = true;
            this.cylatroComboBox1.Items.AddRange(new object[]
            {
                "",
                "",
                ""
            });
            this.cylatroComboBox1.Location = new System.Drawing.Point(711, 3);
            this.cylatroComboBox1.Name = "cylatroComboBox1";
            this.cylatroComboBox1.Size = new System.Drawing.Size(121, 21);
            this.cylatroComboBox1.TabIndex = 1;
            this.cylatroComboBox1.SelectedIndexChanged += new EventHandler(this.cylatroComboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(643, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.detailsToolStripMenuItem
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(200, 26);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.detailsToolStripMenuItem.Text = "";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.btnDetails);
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 456);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(835, 29);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // btnDetails
            // 
            this.btnDetails.AutoSize = true;
            this.btnDetails.Location = new System.Drawing.Point(3, 3);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(122, 23);
            this.btnDetails.TabIndex = 0;
            this.btnDetails.Text = "";
            this.btnDetails.UseVisualStyleBackColor = true;
            // 
            // cylatroListViewEx1
            // 
            this.cylatroListViewEx1.AllowColumnReorder = true;
            this.cylatroListViewEx1.AutoEvents = true;
            this.cylatroListViewEx1.AutoResizeLastColumn = false;
            this.cylatroListViewEx1.ContextMenuStrip = this.contextMenuStrip1;
            this.cylatroListViewEx1.DataCountSummary = "";
            this.cylatroListViewEx1.Dock = DockStyle.Fill;
            this.cylatroListViewEx1.DontMoveEditControl = false;
            this.cylatroListViewEx1.DontUseNotEditableRows = false;
            this.cylatroListViewEx1.EditableCellColor = System.Drawing.Color.LightPink;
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
            this.cylatroListViewEx1.Location = new System.Drawing.Point(3, 36);
            this.cylatroListViewEx1.MultiSelect = false;
            this.cylatroListViewEx1.Name = "cylatroListViewEx1";
            this.cylatroListViewEx1.NotEditableRows = (List<int>) resources.GetObject("cylatroListViewEx1.NotEditableRows");
            this.cylatroListViewEx1.OptSQL = (List<string>) resources.GetObject("cylatroListViewEx1.OptSQL");
            this.cylatroListViewEx1.RefreshAllowed = true;
            this.cylatroListViewEx1.SaveButton = null;
            this.cylatroListViewEx1.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.cylatroListViewEx1.ShowEditToolTip = false;
            this.cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx1.Size = new System.Drawing.Size(835, 414);
            this.cylatroListViewEx1.SQLFrame = null;
            this.cylatroListViewEx1.SQLOverFill = (List<string>) resources.GetObject("cylatroListViewEx1.SQLOverFill");
            this.cylatroListViewEx1.SummaryControl = null;
            this.cylatroListViewEx1.TabIndex = 0;
            this.cylatroListViewEx1.ToggleWhiteAndGray = false;
            this.cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx1.View = View.Details;
            this.cylatroListViewEx1.VirtualMode = true;
            this.cylatroListViewEx1.VisibleRows = 60;
            this.cylatroListViewEx1.DoubleClick += new EventHandler(this.cylatroListViewEx1_DoubleClick);
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add((cylatroFooterItem) resources.GetObject("cylatroDialogFooter1.Buttons"));
            this.cylatroDialogFooter1.Dock = DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 563);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(853, 42);
            this.cylatroDialogFooter1.TabIndex = 1;
            this.cylatroDialogFooter1.Text = "";
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "";
            this.cylatroDialogHeader1.Dock = DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(853, 50);
            this.cylatroDialogHeader1.TabIndex = 2;
            this.cylatroDialogHeader1.Text = "";
            this.cylatroDialogHeader1.TextImage = (System.Drawing.Image) resources.GetObject("cylatroDialogHeader1.TextImage");
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer) resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // SendungsdatenImportFehler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 605);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "SendungsdatenImportFehler";
            this.Text = "";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Holds one step's result, where Text and Error have private setters and are set only in the
    /// constructor, so the derived values stay fixed for the life of the object.
    /// </summary>
    [prireTec.Attributes.VirtualMember]
    public class VorgangErgebnis : prireTec.cylatroObjectTable
    {
        /// <summary>
        /// A step counts as successful exactly when Error is null, and every derived property below
        /// follows that rule.
        /// </summary>
        [DisplayName("Vorgang")] public string Text { get; private set; }
        public Exception Error { get; private set; }

        [DisplayName("Fehlertext")]
        public string Fehler
        {
            // For example, "OK" on success, or "FEHLER: " followed by the exception message on
            // failure.
            get { return Error == null ? "OK" : "FEHLER: " + Error.Message; }
        }

        public int Status
        {
            // Success gives 0 and failure gives -1, for example a step built with an exception has
            // Status -1.
            get { return Error == null ? 0 : -1; }
        }

        public int Sort
        {
            // Failed steps get 0 and successful ones get 1, so an ascending sort lists the
            // failures first.
            get { return Error == null ? 1 : 0; }
        }

        /// <summary>
        /// Pass null as error for a step that succeeded.
        /// </summary>
        public VorgangErgebnis(string text, Exception error)
        {
            this.Text = text;
            this.Error = error;
        }
    }
}

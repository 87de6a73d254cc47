/*
 * Shows return positions in a details list view whose columns and cell editors are set up through
 * a binder wrapped around it. The constructor builds the designer layout, then creates the binder
 * and runs setStandart, which must come after the binder exists because it reads the binder's
 * headers. It then hooks the refresh after each cell edit and the forwarding of selection changes.
 * Hosts supply rows through DataSource and read SelectedItem, and both go straight to the binder.
 * The header and footer rows of the outer layout can be collapsed to zero height.
 */
namespace melveFen.Forms.Retouren
{
  using JetBrains.Annotations;
  using prireTec;
  using prireTec.classes.solsaTec;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Windows.Forms;

  using Binder;

  /// <summary>
  /// Lists the positions of a return in an editable list view, bound through a binder; selection
  /// changes are passed on to the host.
  /// </summary>
  public class RetourePosListControl : privaNix.cylatroUserControl
  {
    private IContainer components;
    private TableLayoutPanel tlpOuter;
    private TableLayoutPanel tlpFooter;
    private Button btnFooterLeft;
    private TextBox txtFooter;
    private Button btnFooterMiddle;
    private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx1;
    private Button btnFooterRight;
    private GroupBox grpHeader;
    private TableLayoutPanel tlpHeader;
    private Label lblHeaderTitle;
    private Label lblHeaderField1;
    private TextBox txtHeaderField1;
    private Label lblHeaderField2;
    private TextBox txtHeaderField2;
    private ErrorProvider errorProvider;

    private bool _Showheader;
    private bool _Showfooter;
    /// <summary>
    /// Assigned only in the constructor when not in design mode, so in design mode it stays null;
    /// DataSource, SelectedItem and the column setup all go through it.
    /// </summary>
    private readonly cylatroListViewExBinder<cylatroRtmretourepos> _Binder;

    public bool Showheader { get => _Showheader; set => _Showheader = value; }
    public bool Showfooter { get => _Showfooter; set => _Showfooter = value; }

    public RetourePosListControl()
    {
      InitializeComponent();
      if (!DesignMode)
      {
        DoubleBuffered = true;

        #region ListView
        _Binder = new cylatroListViewExBinder<cylatroRtmretourepos>(cylatroListViewEx1);
        _Binder.AutoResizeLastColumnExperimentalMode = true;
        // Redraws the rows after each cell edit so the edited value appears in the list.
        cylatroListViewEx1.SubItemEndEditing += (c, e) => cylatroListViewEx1.refreshData(false);
        setStandart();
        // Forwards the binder's selection change, so the sender the host receives is the binder's
        // selection collection, not this control.
        _Binder.SelectedItems.Changed += (c, e) => OnSelectedIndexChanged?.Invoke(c, e);
        #endregion
        // These flags are read only here, during construction.
        if (!_Showheader)
        {
          // Row 0 holds grpHeader; setting it to an absolute height of 0 hides the header group,
          // and the list in the 100 percent row 1 takes the freed space.
          this.tlpOuter.RowStyles[0].Height = 0;
          this.tlpOuter.RowStyles[0].SizeType = SizeType.Absolute;
        }
        if (!_Showfooter)
        {
          // Row 2 holds tlpFooter, which is auto-sized by default; switching it to an absolute
          // height of 0 hides the footer buttons and text box.
          this.tlpOuter.RowStyles[2].Height = 0;
          this.tlpOuter.RowStyles[2].SizeType = SizeType.Absolute;
        }
      }
    }
    private void setStandart()
    {
      var artNo = _Binder.AvailableHeaders["cArtNr"];
      var title = _Binder.AvailableHeaders["cName"];
      var qty = _Binder.AvailableHeaders["nAnzahl"];
      var fAnSichtamWE = _Binder.AvailableHeaders["AnsichtamWE"];
      var fInsTeil = _Binder.AvailableHeaders["InsTeil"];
      var fInsVoll = _Binder.AvailableHeaders["InsVoll"];
      var Bezahlt = _Binder.AvailableHeaders["Bezahlt"];
      Bezahlt.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.Valuelist;
      var SteuerProz = _Binder.AvailableHeaders["SteuerProz"];
      // The cast assumes this edit mode supplies a NumericUpDown as its edit control; zero decimal
      // places keeps the percentage whole, e.g. 19 rather than 19.00.
      SteuerProz.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.NumericUpDownIntR;
      ((System.Windows.Forms.NumericUpDown)SteuerProz.EditControl).DecimalPlaces = 0;
      var kRTMGrund = _Binder.AvailableHeaders["kRTMGrund"];
      kRTMGrund.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.Combobox;

      // Return reasons are read once, when the control is constructed. Reasons added later appear
      // only in a newly created control.
      var b = new cylatroRtmgrundList();
      b.getAllObjects();
      foreach (cylatroRtmgrund item in b)
      {
        // The combobox shows the reason name and stores its kRTMGrund key in the position.
        kRTMGrund.ValueMappings.pushValue(item.kRTMGrund, item.cName);
      }

      var fZuruecknehmen = _Binder.AvailableHeaders["Zuruecknehmen"];
      // The order of this array is the column order. Only these headers are shown.
      _Binder.SelectHeadersByHeaders(new[]{
        artNo,title,qty,fAnSichtamWE,fInsTeil,
        fInsVoll,fZuruecknehmen,SteuerProz,kRTMGrund,Bezahlt
      });
    }

    public BindingList<cylatroRtmretourepos> DataSource
    {
      // Assigning a list hands it to the binder, which supplies the rows of the virtual-mode list
      // view.
      get => _Binder.DataSource;
      set => _Binder.DataSource = value;
    }

    public cylatroRtmretourepos SelectedItem => _Binder.SelectedItem;

    public event System.EventHandler OnSelectedIndexChanged;

    protected override void Dispose(bool disposing)
    {
      // errorProvider was created with this container in InitializeComponent, so disposing the
      // container also disposes the error provider.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// The outer layout has three rows: the header group fixed at 50 pixels, the list view filling
    /// the remaining height, and an auto-sized footer. The constructor relies on rows 0 and 2 being
    /// the header and footer. The list view runs in virtual mode and reads its NotEditableRows,
    /// OptSQL and SQLOverFill lists from the control's resources.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(RetourePosListControl));
      this.tlpOuter = new TableLayoutPanel();
      this.tlpFooter = new TableLayoutPanel();
      this.btnFooterLeft = new Button();
      this.txtFooter = new TextBox();
      this.btnFooterMiddle = new Button();
      this.btnFooterRight = new Button();
      this.cylatroListViewEx1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
      this.grpHeader = new GroupBox();
      this.tlpHeader = new TableLayoutPanel();
      this.lblHeaderTitle = new Label();
      this.lblHeaderField1 = new Label();
      this.txtHeaderField1 = new TextBox();
      this.lblHeaderField2 = new Label();
      this.txtHeaderField2 = new TextBox();
      this.errorProvider = new ErrorProvider(this.components);
      this.tlpOuter.SuspendLayout();
      this.tlpFooter.SuspendLayout();
      this.grpHeader.SuspendLayout();
      this.tlpHeader.SuspendLayout();
      ((ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // tlpOuter
      // 
      this.tlpOuter.ColumnCount = 1;
      this.tlpOuter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tlpOuter.Controls.Add(this.tlpFooter, 0, 2);
      this.tlpOuter.Controls.Add(this.cylatroListViewEx1, 0, 1);
      this.tlpOuter.Controls.Add(this.grpHeader, 0, 0);
      this.tlpOuter.Dock = DockStyle.Fill;
      this.tlpOuter.Location = new System.Drawing.Point(0, 0);
      this.tlpOuter.Name = "tlpOuter";
      this.tlpOuter.RowCount = 3;
      this.tlpOuter.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
      this.tlpOuter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tlpOuter.RowStyles.Add(new RowStyle());
      this.tlpOuter.Size = new System.Drawing.Size(967, 596);
      this.tlpOuter.TabIndex = 0;
      // 
      // tlpFooter
      // 
      this.tlpFooter.AutoSize = true;
      this.tlpFooter.ColumnCount = 6;
      this.tlpFooter.ColumnStyles.Add(new ColumnStyle());
      this.tlpFooter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
      this.tlpFooter.ColumnStyles.Add(new ColumnStyle());
      this.tlpFooter.ColumnStyles.Add(new ColumnStyle());
      this.tlpFooter.ColumnStyles.Add(new ColumnStyle());
      this.tlpFooter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tlpFooter.Controls.Add(this.btnFooterLeft, 0, 0);
      this.tlpFooter.Controls.Add(this.txtFooter, 2, 0);
      this.tlpFooter.Controls.Add(this.btnFooterMiddle, 3, 0);
      this.tlpFooter.Controls.Add(this.btnFooterRight, 4, 0);
      this.tlpFooter.Dock = DockStyle.Fill;
      this.tlpFooter.Location = new System.Drawing.Point(3, 564);
      this.tlpFooter.Name = "tlpFooter";
      this.tlpFooter.RowCount = 1;
      this.tlpFooter.RowStyles.Add(new RowStyle());
      this.tlpFooter.Size = new System.Drawing.Size(961, 29);
      this.tlpFooter.TabIndex = 0;
      // 
      // btnFooterLeft
      // 
      this.btnFooterLeft.AutoSize = true;
      this.btnFooterLeft.Location = new System.Drawing.Point(3, 3);
      this.btnFooterLeft.Name = "btnFooterLeft";
      this.btnFooterLeft.Size = new System.Drawing.Size(160, 23);
      this.btnFooterLeft.TabIndex = 0;
      this.btnFooterLeft.Text = "btnFooterLeft";
      this.btnFooterLeft.UseVisualStyleBackColor = true;
      // 
      // txtFooter
      // 
      this.txtFooter.Location = new System.Drawing.Point(189, 3);
      this.txtFooter.Name = "txtFooter";
      this.txtFooter.Size = new System.Drawing.Size(100, 20);
      this.txtFooter.TabIndex = 1;
      // 
      // btnFooterMiddle
      // 
      this.btnFooterMiddle.AutoSize = true;
      this.btnFooterMiddle.Location = new System.Drawing.Point(295, 3);
      this.btnFooterMiddle.Name = "btnFooterMiddle";
      this.btnFooterMiddle.Size = new System.Drawing.Size(75, 23);
      this.btnFooterMiddle.TabIndex = 2;
      this.btnFooterMiddle.Text = "btnFooterMiddle";
      this.btnFooterMiddle.UseVisualStyleBackColor = true;
      // 
      // btnFooterRight
      // 
      this.btnFooterRight.AutoSize = true;
      this.btnFooterRight.Location = new System.Drawing.Point(376, 3);
      this.btnFooterRight.Name = "btnFooterRight";
      this.btnFooterRight.Size = new System.Drawing.Size(194, 23);
      this.btnFooterRight.TabIndex = 3;
      this.btnFooterRight.Text = "btnFooterRight";
      this.btnFooterRight.UseVisualStyleBackColor = true;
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
      this.cylatroListViewEx1.Location = new System.Drawing.Point(3, 53);
      this.cylatroListViewEx1.Name = "cylatroListViewEx1";
      this.cylatroListViewEx1.NotEditableRows = ((List<int>)(resources.GetObject("cylatroListViewEx1.NotEditableRows")));
      this.cylatroListViewEx1.OptSQL = ((List<string>)(resources.GetObject("cylatroListViewEx1.OptSQL")));
      this.cylatroListViewEx1.RefreshAllowed = true;
      this.cylatroListViewEx1.SaveButton = null;
      this.cylatroListViewEx1.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
      this.cylatroListViewEx1.ShowEditToolTip = false;
      this.cylatroListViewEx1.ShowEditToolTipDuration = 2000;
      this.cylatroListViewEx1.Size = new System.Drawing.Size(961, 505);
      this.cylatroListViewEx1.SQLFrame = null;
      this.cylatroListViewEx1.SQLOverFill = ((List<string>)(resources.GetObject("cylatroListViewEx1.SQLOverFill")));
      this.cylatroListViewEx1.SummaryControl = null;
      this.cylatroListViewEx1.TabIndex = 1;
      this.cylatroListViewEx1.ToggleWhiteAndGray = false;
      this.cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
      this.cylatroListViewEx1.View = View.Details;
      this.cylatroListViewEx1.VirtualMode = true;
      this.cylatroListViewEx1.VisibleRows = 60;
      // 
      // grpHeader
      // 
      this.grpHeader.Controls.Add(this.tlpHeader);
      this.grpHeader.Dock = DockStyle.Fill;
      this.grpHeader.Location = new System.Drawing.Point(3, 3);
      this.grpHeader.Name = "grpHeader";
      this.grpHeader.Size = new System.Drawing.Size(961, 44);
      this.grpHeader.TabIndex = 2;
      this.grpHeader.TabStop = false;
      this.grpHeader.Text = "grpHeader";
      // 
      // tlpHeader
      // 
      this.tlpHeader.ColumnCount = 8;
      this.tlpHeader.ColumnStyles.Add(new ColumnStyle());
      this.tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
      this.tlpHeader.ColumnStyles.Add(new ColumnStyle());
      this.tlpHeader.ColumnStyles.Add(new ColumnStyle());
      this.tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
      this.tlpHeader.ColumnStyles.Add(new ColumnStyle());
      this.tlpHeader.ColumnStyles.Add(new ColumnStyle());
      this.tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tlpHeader.Controls.Add(this.lblHeaderTitle, 0, 0);
      this.tlpHeader.Controls.Add(this.lblHeaderField1, 2, 0);
      this.tlpHeader.Controls.Add(this.txtHeaderField1, 3, 0);
      this.tlpHeader.Controls.Add(this.lblHeaderField2, 5, 0);
      this.tlpHeader.Controls.Add(this.txtHeaderField2, 6, 0);
      this.tlpHeader.Dock = DockStyle.Fill;
      this.tlpHeader.Location = new System.Drawing.Point(3, 16);
      this.tlpHeader.Name = "tlpHeader";
      this.tlpHeader.RowCount = 1;
      this.tlpHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tlpHeader.Size = new System.Drawing.Size(955, 25);
      this.tlpHeader.TabIndex = 0;
      // 
      // lblHeaderTitle
      // 
      this.lblHeaderTitle.AutoSize = true;
      this.lblHeaderTitle.Dock = DockStyle.Fill;
      this.lblHeaderTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHeaderTitle.Location = new System.Drawing.Point(3, 0);
      this.lblHeaderTitle.Name = "lblHeaderTitle";
      this.lblHeaderTitle.Size = new System.Drawing.Size(80, 25);
      this.lblHeaderTitle.TabIndex = 0;
      this.lblHeaderTitle.Text = "lblHeaderTitle";
      this.lblHeaderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblHeaderField1
      // 
      this.lblHeaderField1.AutoSize = true;
      this.lblHeaderField1.Dock = DockStyle.Fill;
      this.lblHeaderField1.Location = new System.Drawing.Point(109, 0);
      this.lblHeaderField1.Name = "lblHeaderField1";
      this.lblHeaderField1.Size = new System.Drawing.Size(63, 25);
      this.lblHeaderField1.TabIndex = 1;
      this.lblHeaderField1.Text = "lblHeaderField1";
      this.lblHeaderField1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // txtHeaderField1
      // 
      this.txtHeaderField1.Dock = DockStyle.Fill;
      this.txtHeaderField1.Location = new System.Drawing.Point(178, 3);
      this.txtHeaderField1.Name = "txtHeaderField1";
      this.txtHeaderField1.Size = new System.Drawing.Size(141, 20);
      this.txtHeaderField1.TabIndex = 2;
      // 
      // lblHeaderField2
      // 
      this.lblHeaderField2.AutoSize = true;
      this.lblHeaderField2.Dock = DockStyle.Fill;
      this.lblHeaderField2.Location = new System.Drawing.Point(345, 0);
      this.lblHeaderField2.Name = "lblHeaderField2";
      this.lblHeaderField2.Size = new System.Drawing.Size(88, 25);
      this.lblHeaderField2.TabIndex = 3;
      this.lblHeaderField2.Text = "lblHeaderField2";
      this.lblHeaderField2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // txtHeaderField2
      // 
      this.txtHeaderField2.Dock = DockStyle.Fill;
      this.txtHeaderField2.Location = new System.Drawing.Point(439, 3);
      this.txtHeaderField2.Name = "txtHeaderField2";
      this.txtHeaderField2.Size = new System.Drawing.Size(181, 20);
      this.txtHeaderField2.TabIndex = 4;
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // RetourePosListControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.tlpOuter);
      this.Name = "RetourePosListControl";
      this.Size = new System.Drawing.Size(967, 596);
      this.tlpOuter.ResumeLayout(false);
      this.tlpOuter.PerformLayout();
      this.tlpFooter.ResumeLayout(false);
      this.tlpFooter.PerformLayout();
      this.grpHeader.ResumeLayout(false);
      this.tlpHeader.ResumeLayout(false);
      this.tlpHeader.PerformLayout();
      ((ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}

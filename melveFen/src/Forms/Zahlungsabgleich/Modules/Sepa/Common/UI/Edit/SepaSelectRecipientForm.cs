/*
 * Dialog that lists SEPA recipients for picking one, with OK and Cancel in the footer. Its Add and
 * Delete buttons are bound to actions whose Run handlers the controller attaches. Setting
 * DataSource feeds its Items list to the list view. Pressing OK copies the selected row into
 * SelectedItem, which the caller reads after the dialog closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using talteNor;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

internal class SepaSelectRecipientForm : ZaBaseForm, IForm<SepaSelectRecipientForm, SepaSelectRecipientDataSource>, ILocalizable
{
    private readonly TypedDataListView<SepaRecipientViewModel> _dlvRecipients;
    private readonly ElementAction<IList<SepaRecipientViewModel>, SepaRecipientViewModel> _actRemoveItem = ActionFactory.ForSingleArgumentReduced<SepaRecipientViewModel>();
    private readonly SimpleAction _actAddItem = new();

    private IContainer? components;
    private melveFen.WPF.DialogHeader.DialogHeader header = null!;
    private cylatroDialogFooter footer = null!;
    private TableLayoutPanel tlpMain = null!;
    private Label lbEmpfaenger = null!;
    private DataListView dlvRecipients = null!;
    private FlowLayoutPanel btnPanel = null!;
    private Button btnAdd = null!;
    private Button btnDelete = null!;

    public SepaSelectRecipientForm()
    {
        InitializeComponent();

        InitializeFooterButtons();

        // Attached after InitializeFooterButtons has put the OK button into the footer.
        footer.getButton(cylatroFooterType.Ok).Click += OnButtonOk_Click;
        // Must follow InitializeComponent, which creates the list view being wrapped.
        _dlvRecipients = new TypedDataListView<SepaRecipientViewModel>(dlvRecipients);
    }

    private void OnButtonOk_Click(object? sender, EventArgs e)
    {
        // Only OK assigns this, so after Cancel it stays null.
        SelectedItem = _dlvRecipients.SelectedItem;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual SepaSelectRecipientDataSource DataSource
    {
        get => this.GetDataSource();
        set
        {
            this.SetDataSource(value);
            // The view gets the data source's own Items list, the same list the controller's add
            // and remove handlers change.
            _dlvRecipients.DataSource = value.Items;
        }
    }

    public IElementAction<SepaRecipientViewModel> ActionRemoveItem => _actRemoveItem;
    public ISimpleAction ActionAddItem => _actAddItem;

    // Recipient selected when the dialog was confirmed.
    public SepaRecipientViewModel? SelectedItem { get; private set; }
    
    public void InitializeLocalizations() { }

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        this.GetBinder();

        // Delete acts on the list view's selected rows; the designer turns MultiSelect off, so
        // that is at most one row.
        _actRemoveItem.Element = _dlvRecipients.SelectedItems;
        _actRemoveItem.Bind(btnDelete);
        _actAddItem.Bind(btnAdd);
    }

    private void InitializeFooterButtons()
    {
        // Cleared first so the footer holds exactly OK and Cancel.
        footer.Buttons.Clear();
        footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
        footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        header = new melveFen.WPF.DialogHeader.DialogHeader();
        footer = new cylatroDialogFooter();
        tlpMain = new TableLayoutPanel();
        btnPanel = new FlowLayoutPanel();
        btnAdd = new Button();
        btnDelete = new Button();
        dlvRecipients = new DataListView();
        lbEmpfaenger = new Label();
        tlpMain.SuspendLayout();
        btnPanel.SuspendLayout();
        SuspendLayout();
        //
        // header
        //
        header.Dock = DockStyle.Top;
        header.HeaderDescription = "Hier können Sie einen vom System vorgeschlagenen Empfänger auswählen";
        header.HeaderTitle = "Empfänger auswählen";
        header.HotlinkTitle = null;
        header.HotlinkUrl = null;
        header.IconImage = melveFen.Properties.Resources.jtlicon;
        header.Location = new Point(0, 0);
        header.Margin = new Padding(4, 3, 4, 3);
        header.MaximumSize = new Size(4667, 58);
        header.Name = "header";
        header.Size = new Size(886, 50);
        header.TabIndex = 0;
        //
        // footer
        //
        footer.BackColor = SystemColors.Control;
        footer.Dock = DockStyle.Bottom;
        footer.Location = new Point(0, 384);
        footer.Name = "footer";
        footer.Size = new Size(886, 42);
        footer.TabIndex = 2;
        footer.Text = "cylatroDialogFooter1";
        //
        // tlpMain
        //
        tlpMain.AutoSize = true;
        tlpMain.ColumnCount = 1;
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpMain.Controls.Add(btnPanel, 0, 2);
        tlpMain.Controls.Add(dlvRecipients, 0, 1);
        tlpMain.Controls.Add(lbEmpfaenger, 0, 0);
        tlpMain.Dock = DockStyle.Fill;
        tlpMain.Location = new Point(0, 50);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 3;
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tlpMain.Size = new Size(886, 334);
        tlpMain.TabIndex = 1;
        //
        // btnPanel
        //
        btnPanel.AutoSize = true;
        btnPanel.Controls.Add(btnAdd);
        btnPanel.Controls.Add(btnDelete);
        btnPanel.Dock = DockStyle.Fill;
        btnPanel.Location = new Point(3, 300);
        btnPanel.Name = "btnPanel";
        btnPanel.Size = new Size(880, 31);
        btnPanel.TabIndex = 3;
        //
        // btnAdd
        //
        btnAdd.AutoSize = true;
        btnAdd.Cursor = Cursors.Default;
        btnAdd.Dock = DockStyle.Right;
        btnAdd.Location = new Point(3, 3);
        btnAdd.Name = "btnAdd";
        btnAdd.Size = new Size(79, 25);
        btnAdd.TabIndex = 5;
        btnAdd.Text = "Hinzufügen";
        btnAdd.UseVisualStyleBackColor = true;
        //
        // btnDelete
        //
        btnDelete.AutoSize = true;
        btnDelete.Cursor = Cursors.Default;
        btnDelete.Dock = DockStyle.Right;
        btnDelete.Location = new Point(88, 3);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new Size(79, 25);
        btnDelete.TabIndex = 6;
        btnDelete.Text = "Löschen";
        btnDelete.UseVisualStyleBackColor = true;
        //
        // dlvRecipients
        //
        dlvRecipients.AllowRearrangingDragAndDrop = false;
        dlvRecipients.AutoSelectAddedItem = true;
        dlvRecipients.AutoSelectFirstItem = true;
        dlvRecipients.AutoSelectNextItemAfterRemoval = true;
        dlvRecipients.AutoSize = true;
        dlvRecipients.CheckBoxes = false;
        dlvRecipients.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        dlvRecipients.DataMember = string.Empty;
        dlvRecipients.DataSource = null;
        dlvRecipients.Dock = DockStyle.Fill;
        dlvRecipients.EditCommand = null;
        dlvRecipients.EmptyListMessage = "Keine Einträge vorhanden.";
        dlvRecipients.Filter = null;
        dlvRecipients.InfoText = null;
        dlvRecipients.IsLoading = false;
        dlvRecipients.Location = new Point(3, 18);
        dlvRecipients.MultiSelect = false;
        dlvRecipients.Name = "dlvRecipients";
        dlvRecipients.RemoveCommand = null;
        dlvRecipients.SelectedItem = null;
        dlvRecipients.Size = new Size(880, 276);
        dlvRecipients.TabIndex = 2;
        //
        // lbEmpfaenger
        //
        lbEmpfaenger.AutoSize = true;
        lbEmpfaenger.Dock = DockStyle.Fill;
        lbEmpfaenger.Location = new Point(3, 0);
        lbEmpfaenger.Name = "lbEmpfaenger";
        lbEmpfaenger.Size = new Size(880, 15);
        lbEmpfaenger.TabIndex = 0;
        lbEmpfaenger.Text = "Bitte wählen Sie einen Empfänger aus:";
        lbEmpfaenger.TextAlign = ContentAlignment.MiddleLeft;
        //
        // SepaSelectRecipientForm
        //
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(886, 426);
        Controls.Add(tlpMain);
        Controls.Add(footer);
        Controls.Add(header);
        Name = "SepaSelectRecipientForm";
        Text = "Empfänger auswählen";
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        btnPanel.ResumeLayout(false);
        btnPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}

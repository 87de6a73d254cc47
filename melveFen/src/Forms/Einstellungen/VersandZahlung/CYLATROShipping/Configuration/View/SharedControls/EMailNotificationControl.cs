/*
 * Edits an IEMailNotificationShippingConfig: a check box bound to UseEMailNotification and a
 * multiline text box bound to EMailNotificationText. Outside the designer, the constructor creates
 * the binder and hands it the check box together with the text box and the button through
 * BindEnabled. Setting DataSource binds both properties. The button opens the template editor with
 * the text box's current text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

/// <summary>
/// The carrier's mail notice to the recipient: whether it is sent, and its text, a template edited in the template
/// editor. The text can be changed only while the notice is on.
/// </summary>
[ToolboxItem(false)]
public class EMailNotificationControl : ValidatableControlBase, ILocalizable
{
    private readonly SimpleViewModelBinder<IEMailNotificationShippingConfig> _binder;

    private GroupBox gbEMailNotification;
    private TableLayoutPanel tblEMailNotification;
    private CheckBox cbEmailNotification;
    private Label lblEMailNotification;
    private TextBox tbEMailNotification;
    private Button btnEMailNotification;

    public EMailNotificationControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<IEMailNotificationShippingConfig>(this, errorProvider1);
            // This is done once in the constructor, before any view model exists; the value
            // bindings wait for DataSource.
            _binder.BindEnabled(cbEmailNotification, tbEMailNotification, btnEMailNotification);
        }

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IEMailNotificationShippingConfig DataSource
    {
        get => _binder.DataSource;
        set
        {
            _binder.DataSource = value;
            // Runs on every set, after the binder holds the new view model.
            InitializeBindings();
        }
    }

    public void InitializeLocalizations()
    {
        cbEmailNotification.Text = CYLATROShippingResources.ShippingConfiguration_EMailNotificationControl_cbEmailNotification_Text;
        lblEMailNotification.Text = CYLATROShippingResources.ShippingConfiguration_EMailNotificationControl_lblEMailNotification_Text;
        btnEMailNotification.Text = CYLATROShippingResources.ShippingConfiguration_EMailNotificationControl_btnEMailNotification_Text;
    }

    private void InitializeBindings()
    {
        _binder.Bind(vm => vm.UseEMailNotification, cbEmailNotification);
        _binder.Bind(vm => vm.EMailNotificationText, tbEMailNotification);
    }

    /// <summary>Edits the notice's text in the template editor; the text box (and through it the view model) changes only on OK.</summary>
    private void btnEMailNotification_Click(object sender, System.EventArgs e)
    {
        // A new editor is made for each click and starts from the text box's text, not from the
        // view model.
        var templateEditor = new TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbEMailNotification.Text) == DialogResult.OK)
        {
            // After OK, the editor's DataSource holds the edited template.
            tbEMailNotification.Text = templateEditor.DataSource;
        }
    }

    /// <summary>
    /// The text box fills the last row, whose height is 100 percent, and the small button sits in
    /// an auto-sized column to its right, anchored to the top.
    /// </summary>
    private void InitializeComponent()
    {
        gbEMailNotification = new GroupBox();
        tblEMailNotification = new TableLayoutPanel();
        cbEmailNotification = new CheckBox();
        lblEMailNotification = new Label();
        tbEMailNotification = new TextBox();
        btnEMailNotification = new Button();
        gbEMailNotification.SuspendLayout();
        tblEMailNotification.SuspendLayout();
        SuspendLayout();
        tblEMailNotification.ColumnCount = 2;
        tblEMailNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblEMailNotification.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tblEMailNotification.Controls.Add(cbEmailNotification, 0, 0);
        tblEMailNotification.Controls.Add(lblEMailNotification, 0, 1);
        tblEMailNotification.Controls.Add(tbEMailNotification, 0, 2);
        tblEMailNotification.Controls.Add(btnEMailNotification, 1, 2);
        tblEMailNotification.Dock = DockStyle.Fill;
        tblEMailNotification.Name = "tblEMailNotification";
        tblEMailNotification.RowCount = 3;
        tblEMailNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        tblEMailNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        tblEMailNotification.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        cbEmailNotification.AutoSize = true;
        cbEmailNotification.Name = "cbEmailNotification";
        cbEmailNotification.TabIndex = 0;
        lblEMailNotification.AutoSize = true;
        lblEMailNotification.Name = "lblEMailNotification";
        tbEMailNotification.Dock = DockStyle.Fill;
        tbEMailNotification.Multiline = true;
        tbEMailNotification.Name = "tbEMailNotification";
        tbEMailNotification.TabIndex = 1;
        btnEMailNotification.Anchor = AnchorStyles.Top;
        btnEMailNotification.Name = "btnEMailNotification";
        btnEMailNotification.Size = new System.Drawing.Size(26, 23);
        btnEMailNotification.TabIndex = 2;
        btnEMailNotification.Click += btnEMailNotification_Click;
        gbEMailNotification.Controls.Add(tblEMailNotification);
        gbEMailNotification.Dock = DockStyle.Fill;
        gbEMailNotification.Name = "gbEMailNotification";
        gbEMailNotification.TabStop = false;
        Controls.Add(gbEMailNotification);
        Name = "EMailNotificationControl";
        Size = new System.Drawing.Size(313, 172);
        tblEMailNotification.ResumeLayout(false);
        tblEMailNotification.PerformLayout();
        gbEMailNotification.ResumeLayout(false);
        ResumeLayout(false);
    }
}

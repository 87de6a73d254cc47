/*
 * Dialog for editing a multiline note text that reports the user's choice through callbacks rather
 * than a dialog result. The constructor builds the designer layout and replaces the footer buttons
 * with a save entry and a cancel entry. It then wires their Click events to PressedOkAction and
 * PressedCancelAction and overwrites the designer header and window texts with resource strings.
 * Callers read and write the note through Hinweis, and they close the window through the explicit
 * IHinweisView.Close.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace melveFen.Forms.TorveTo.Forms.Hinweis;

public class HinweisView : talteNor.cylatroForm.cylatroForm, IHinweisView
{
    #region Constructors
    
    public HinweisView()
    {
        InitializeComponent();
        // Must run before the getButton calls below, because those buttons exist only after they
        // are added here.
        InitializeFooterButtons();

        cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Auftrag_Uebernehmen).Click += OnClick;
        cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Abbrechen).Click += OnCancel;
        // Runs after InitializeComponent, so the resource texts replace the literals set by the
        // designer.
        InitializeLocalizations();
    }

    public void InitializeLocalizations()
    {
        cylatroDialogHeader1.Description = Properties.Resources.HinweisView_DialogHeader_Description;
        cylatroDialogHeader1.Text = Properties.Resources.HinweisView_DialogHeader_Text;
        Text = Properties.Resources.HinweisView_Text_LagerAbrechnung;
    }

    #endregion

    #region EventHandlers
        
    /// <summary>
    /// If no action is assigned, a click does nothing; the handler never closes the dialog itself.
    /// </summary>
    private void OnClick(object sender, EventArgs eventArgs)
        => PressedOkAction?.Invoke();
        
    private void OnCancel(object sender, EventArgs eventArgs)
        => PressedCancelAction?.Invoke();
        
    #endregion

    #region Properties
        
    public Control MainView => this;
        
    public Control HinweisControl => txtHinweis;
        
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String Hinweis
    {
        get => txtHinweis.Text;
        set => txtHinweis.Text = value;
    }
        
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Action PressedOkAction { get; set; }
        
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Action PressedCancelAction { get; set; }
    #endregion

    private void InitializeFooterButtons()
    {
        // Removes any buttons the footer already has, so that only these two remain.
        cylatroDialogFooter1.Buttons.Clear();
        cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.Auftrag_Uebernehmen, Name = "&Speichern" });
        cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.Abbrechen });
    }
    #region Designer methods
        
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
        
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new(typeof(HinweisView));
        cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
        cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
        txtHinweis = new TextBox();
        SuspendLayout();
        // 
        // cylatroDialogFooter1
        // 
        cylatroDialogFooter1.BackColor = SystemColors.Control;
        cylatroDialogFooter1.Dock = DockStyle.Bottom;
        cylatroDialogFooter1.Location = new Point(0, 180);
        cylatroDialogFooter1.Name = "cylatroDialogFooter1";
        cylatroDialogFooter1.Size = new Size(474, 42);
        cylatroDialogFooter1.TabIndex = 0;
        cylatroDialogFooter1.Text = "cylatroDialogFooter1";
        // 
        // cylatroDialogHeader1
        // 
        cylatroDialogHeader1.BackColor = Color.White;
        cylatroDialogHeader1.Description = "Hier können Sie einen Hinweis zur Abrechnungsposition pflegen";
        cylatroDialogHeader1.Dock = DockStyle.Top;
        cylatroDialogHeader1.HelpText = string.Empty;
        cylatroDialogHeader1.HelpUrl = string.Empty;
        cylatroDialogHeader1.Location = new Point(0, 0);
        cylatroDialogHeader1.Margin = new Padding(0);
        cylatroDialogHeader1.Name = "cylatroDialogHeader1";
        cylatroDialogHeader1.Size = new Size(474, 50);
        cylatroDialogHeader1.TabIndex = 1;
        cylatroDialogHeader1.Text = "Hinweis anlegen / bearbeiten";
        // 
        // txtHinweis
        // 
        txtHinweis.Dock = DockStyle.Fill;
        txtHinweis.Location = new Point(0, 50);
        txtHinweis.Multiline = true;
        txtHinweis.Name = "txtHinweis";
        txtHinweis.Size = new Size(474, 130);
        txtHinweis.TabIndex = 2;
        // 
        // HinweisView
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(474, 222);
        Controls.Add(txtHinweis);
        Controls.Add(cylatroDialogHeader1);
        Controls.Add(cylatroDialogFooter1);
        Name = "HinweisView";
        Text = "Lager - Abrechnung";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
    #endregion
    /// <summary>
    /// required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private privaNix.cylatroDialogFooter cylatroDialogFooter1;
    private privaNix.cylatroDialogHeader cylatroDialogHeader1;
    private TextBox txtHinweis;

    /// <summary>
    /// Explicit implementation that forwards the interface call to Form.Close.
    /// </summary>
    void IHinweisView.Close() => Close();
}

using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung;

public partial class AdoptContentFromForm
{
	private IContainer components;

	private Panel mainPanel;

	private ErrorProvider errorprovider;

	private privaNix.cylatroDialogFooter footer;

	private ComboBox cbAusgabeWeg;

	private Label label2;

	private Label label1;

	private ComboBox cbSprache;

	private WPF.DialogHeader.DialogHeader dialogHeader1;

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
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(AdoptContentFromForm));
		footer = new privaNix.cylatroDialogFooter();
		mainPanel = new Panel();
		label2 = new Label();
		label1 = new Label();
		cbSprache = new ComboBox();
		cbAusgabeWeg = new ComboBox();
		errorprovider = new ErrorProvider(components);
		dialogHeader1 = new WPF.DialogHeader.DialogHeader();
		mainPanel.SuspendLayout();
		((ISupportInitialize)errorprovider).BeginInit();
		SuspendLayout();
		footer.BackColor = System.Drawing.SystemColors.Control;
		footer.Dock = DockStyle.Bottom;
		footer.Location = new System.Drawing.Point(0, 140);
		footer.Name = "footer";
		footer.Size = new System.Drawing.Size(340, 42);
		footer.TabIndex = 2;
		footer.Text = "cylatroDialogFooter1";
		mainPanel.Controls.Add(label2);
		mainPanel.Controls.Add(label1);
		mainPanel.Controls.Add(cbSprache);
		mainPanel.Controls.Add(cbAusgabeWeg);
		mainPanel.Dock = DockStyle.Fill;
		mainPanel.Location = new System.Drawing.Point(0, 50);
		mainPanel.Name = "mainPanel";
		mainPanel.Size = new System.Drawing.Size(340, 90);
		mainPanel.TabIndex = 0;
		label2.AutoSize = true;
		label2.Location = new System.Drawing.Point(16, 48);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(47, 13);
		label2.TabIndex = 3;
		label2.Text = "Sprache";
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point(16, 17);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(69, 13);
		label1.TabIndex = 2;
		label1.Text = "Ausgabeweg";
		cbSprache.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		cbSprache.DropDownStyle = ComboBoxStyle.DropDownList;
		cbSprache.FormattingEnabled = true;
		cbSprache.Location = new System.Drawing.Point(96, 45);
		cbSprache.Name = "cbSprache";
		cbSprache.Size = new System.Drawing.Size(232, 21);
		cbSprache.TabIndex = 1;
		cbAusgabeWeg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		cbAusgabeWeg.DropDownStyle = ComboBoxStyle.DropDownList;
		cbAusgabeWeg.FormattingEnabled = true;
		cbAusgabeWeg.Location = new System.Drawing.Point(96, 14);
		cbAusgabeWeg.Name = "cbAusgabeWeg";
		cbAusgabeWeg.Size = new System.Drawing.Size(232, 21);
		cbAusgabeWeg.TabIndex = 0;
		errorprovider.ContainerControl = this;
		dialogHeader1.Dock = DockStyle.Top;
		dialogHeader1.HeaderDescription = "Bitte auswählen.";
		dialogHeader1.HeaderTitle = "Texte übernehmen von...";
		dialogHeader1.HotlinkTitle = "Dokumentation";
		dialogHeader1.HotlinkUrl = null;
		dialogHeader1.IconImage = Properties.Resources.jtlicon;
		dialogHeader1.Location = new System.Drawing.Point(0, 0);
		dialogHeader1.MaximumSize = new System.Drawing.Size(4000, 50);
		dialogHeader1.Name = "dialogHeader1";
		dialogHeader1.Size = new System.Drawing.Size(340, 50);
		dialogHeader1.TabIndex = 3;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(340, 182);
		Controls.Add(mainPanel);
		Controls.Add(dialogHeader1);
		Controls.Add(footer);
		MinimumSize = new System.Drawing.Size(348, 213);
		Name = "AdoptContentFromForm";
		Text = "Texte übernehmen von...";
		mainPanel.ResumeLayout(false);
		mainPanel.PerformLayout();
		((ISupportInitialize)errorprovider).EndInit();
		ResumeLayout(false);
	}
}

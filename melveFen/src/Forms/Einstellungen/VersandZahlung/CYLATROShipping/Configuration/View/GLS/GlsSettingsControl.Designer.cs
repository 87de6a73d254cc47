using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.GLS;

partial class GlsSettingsControl
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        basicSettings = new GlsBasicSettingsControl();
        deliveryOptions = new GlsDeliveryOptionsSettingsControl();
        internationalSettings = new GlsOtherSettingsControl();
        tabMainPanel = new TabControl();
        tabGeneralSettings = new TabPage();
        tabDeliveryOptionsPanel = new TabPage();
        tabOthersPanel = new TabPage();
        ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
        tabMainPanel.SuspendLayout();
        tabGeneralSettings.SuspendLayout();
        tabDeliveryOptionsPanel.SuspendLayout();
        tabOthersPanel.SuspendLayout();
        SuspendLayout();
        // 
        // basicSettings
        // 
        basicSettings.Dock = DockStyle.Fill;
        basicSettings.Location = new Point(3, 3);
        basicSettings.Margin = new Padding(4, 4, 4, 4);
        basicSettings.MinimumSize = new Size(640, 384);
        basicSettings.Name = "basicSettings";
        basicSettings.PackageReference = "";
        basicSettings.Size = new Size(640, 559);
        basicSettings.TabIndex = 0;
        // 
        // deliveryOptions
        // 
        deliveryOptions.Dock = DockStyle.Fill;
        deliveryOptions.EnclosedReturn = false;
        deliveryOptions.Location = new Point(3, 3);
        deliveryOptions.Margin = new Padding(4, 4, 4, 4);
        deliveryOptions.MinimumSize = new Size(640, 368);
        deliveryOptions.Name = "deliveryOptions";
        deliveryOptions.Size = new Size(640, 559);
        deliveryOptions.TabIndex = 0;
        // 
        // internationalSettings
        // 
        internationalSettings.Dock = DockStyle.Fill;
        internationalSettings.Location = new Point(3, 3);
        internationalSettings.Margin = new Padding(4, 4, 4, 4);
        internationalSettings.MinimumSize = new Size(640, 140);
        internationalSettings.Name = "internationalSettings";
        internationalSettings.Size = new Size(640, 559);
        internationalSettings.TabIndex = 0;
        // 
        // tabMainPanel
        // 
        tabMainPanel.Controls.Add(tabGeneralSettings);
        tabMainPanel.Controls.Add(tabDeliveryOptionsPanel);
        tabMainPanel.Controls.Add(tabOthersPanel);
        tabMainPanel.Dock = DockStyle.Fill;
        tabMainPanel.Location = new Point(0, 0);
        tabMainPanel.Name = "tabMainPanel";
        tabMainPanel.SelectedIndex = 0;
        tabMainPanel.Size = new Size(645, 591);
        tabMainPanel.TabIndex = 0;
        // 
        // tabGeneralSettings
        // 
        tabGeneralSettings.BackColor = SystemColors.Control;
        tabGeneralSettings.Controls.Add(basicSettings);
        tabGeneralSettings.Location = new Point(4, 22);
        tabGeneralSettings.Name = "tabGeneralSettings";
        tabGeneralSettings.Padding = new Padding(3, 3, 3, 3);
        tabGeneralSettings.Size = new Size(637, 565);
        tabGeneralSettings.TabIndex = 0;
        tabGeneralSettings.Text = "Allgemein";
        // 
        // tabDeliveryOptionsPanel
        // 
        tabDeliveryOptionsPanel.BackColor = SystemColors.Control;
        tabDeliveryOptionsPanel.Controls.Add(deliveryOptions);
        tabDeliveryOptionsPanel.Location = new Point(4, 22);
        tabDeliveryOptionsPanel.Name = "tabDeliveryOptionsPanel";
        tabDeliveryOptionsPanel.Padding = new Padding(3, 3, 3, 3);
        tabDeliveryOptionsPanel.Size = new Size(637, 565);
        tabDeliveryOptionsPanel.TabIndex = 1;
        tabDeliveryOptionsPanel.Text = "Zustelloptionen";
        // 
        // tabOthersPanel
        // 
        tabOthersPanel.BackColor = SystemColors.Control;
        tabOthersPanel.Controls.Add(internationalSettings);
        tabOthersPanel.Location = new Point(4, 22);
        tabOthersPanel.Name = "tabOthersPanel";
        tabOthersPanel.Padding = new Padding(3, 3, 3, 3);
        tabOthersPanel.Size = new Size(637, 565);
        tabOthersPanel.TabIndex = 2;
        tabOthersPanel.Text = "Sonstige";
        // 
        // GlsSettingsControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tabMainPanel);
        MinimumSize = new Size(645, 569);
        Name = "GlsSettingsControl";
        Size = new Size(645, 591);
        ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
        tabMainPanel.ResumeLayout(false);
        tabGeneralSettings.ResumeLayout(false);
        tabDeliveryOptionsPanel.ResumeLayout(false);
        tabOthersPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
    #endregion

    private TabControl tabMainPanel;
    private TabPage tabGeneralSettings;
    private GlsBasicSettingsControl basicSettings;
    private GlsOtherSettingsControl internationalSettings;
    private GlsDeliveryOptionsSettingsControl deliveryOptions;
    private TabPage tabDeliveryOptionsPanel;
    private TabPage tabOthersPanel;
}

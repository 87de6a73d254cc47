namespace melveFen.Forms.Zahlungsabgleich.FilePreview;

partial class FilePreviewForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if(disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePreviewForm));
        cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
        multilineTextBox1 = new talteNor.MultilineTextBox();
        saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // cylatroDialogFooter1
        // 
        cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(cylatroDialogFooter1, "cylatroDialogFooter1");
        cylatroDialogFooter1.Name = "cylatroDialogFooter1";
        // 
        // multilineTextBox1
        // 
        multilineTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        resources.ApplyResources(multilineTextBox1, "multilineTextBox1");
        multilineTextBox1.Name = "multilineTextBox1";
        multilineTextBox1.ReadOnly = true;
        // 
        // saveFileDialog1
        // 
        saveFileDialog1.DefaultExt = "txt";
        resources.ApplyResources(saveFileDialog1, "saveFileDialog1");
        // 
        // tableLayoutPanel1
        // 
        resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
        tableLayoutPanel1.Controls.Add(multilineTextBox1, 0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        // 
        // FilePreviewForm
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tableLayoutPanel1);
        Controls.Add(cylatroDialogFooter1);
        Name = "FilePreviewForm";
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    private privaNix.cylatroDialogFooter cylatroDialogFooter1;
    private talteNor.MultilineTextBox multilineTextBox1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Properties;
using privaNix;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Designer-Teil für die Exportseite des cylatroListViewEx (HTML, CSV, XML)
    /// </summary>
    partial class cylatroListViewExExportFormate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			ComponentResourceManager resources = new ComponentResourceManager(typeof (cylatroListViewExExportFormate));
			pnlHeader = new cylatroDialogHeader();
			pnlFooter = new cylatroDialogFooter();
			btnHTML = new Button();
			btnCSV = new Button();
			sfd = new SaveFileDialog();
			btnXML = new Button();
			SuspendLayout();
			// 
			// pnlHeader
			// 
			pnlHeader.BackColor = Color.White;
			pnlHeader.Description = "Hier können Sie die angezeigten Daten exportieren";
			pnlHeader.Dock = DockStyle.Top;
			pnlHeader.HelpImage = null;
			pnlHeader.HelpText = "";
			pnlHeader.HelpUrl = "";
			pnlHeader.Location = new Point(0, 0);
			pnlHeader.Margin = new Padding(0);
			pnlHeader.Name = "pnlHeader";
			pnlHeader.Size = new Size(434, 50);
			pnlHeader.TabIndex = 0;
			pnlHeader.Text = "Daten exportieren";
			pnlHeader.TextImage = Resources.Export2;
			pnlHeader.TextResourceName = "";
			// 
			// pnlFooter
			// 
			pnlFooter.BackColor = SystemColors.Control;
			pnlFooter.Buttons.Add((cylatroFooterItem) resources.GetObject("pnlFooter.Buttons"));
			pnlFooter.Dock = DockStyle.Bottom;
			pnlFooter.Location = new Point(0, 167);
			pnlFooter.Name = "pnlFooter";
			pnlFooter.Size = new Size(434, 45);
			pnlFooter.TabIndex = 1;
			pnlFooter.Text = "cylatroDialogFooter1";
			// 
			// btnHTML
			// 
			btnHTML.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point,
			                        ((byte) (0)));
			btnHTML.Image = Resources.HTML;
			btnHTML.ImageAlign = ContentAlignment.TopCenter;
			btnHTML.Location = new Point(12, 53);
			btnHTML.Name = "btnHTML";
			btnHTML.Size = new Size(75, 75);
			btnHTML.TabIndex = 2;
			btnHTML.Text = "HTML";
			btnHTML.TextAlign = ContentAlignment.BottomCenter;
			btnHTML.UseVisualStyleBackColor = true;
			btnHTML.Click += btnHTML_Click;
			// 
			// btnCSV
			// 
			btnCSV.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point,
			                       ((byte) (0)));
			btnCSV.Image = Resources.CSV;
			btnCSV.ImageAlign = ContentAlignment.TopCenter;
			btnCSV.Location = new Point(93, 53);
			btnCSV.Name = "btnCSV";
			btnCSV.Size = new Size(75, 75);
			btnCSV.TabIndex = 3;
			btnCSV.Text = "CSV";
			btnCSV.TextAlign = ContentAlignment.BottomCenter;
			btnCSV.UseVisualStyleBackColor = true;
			btnCSV.Click += btnCSV_Click;
			// 
			// btnXML
			// 
			btnXML.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point,
			                       ((byte) (0)));
			btnXML.Image = Resources.xml;
			btnXML.ImageAlign = ContentAlignment.TopCenter;
			btnXML.Location = new Point(174, 53);
			btnXML.Name = "btnXML";
			btnXML.Size = new Size(75, 75);
			btnXML.TabIndex = 4;
			btnXML.Text = "XML";
			btnXML.TextAlign = ContentAlignment.BottomCenter;
			btnXML.UseVisualStyleBackColor = true;
			btnXML.Click += btnXML_Click;
			// 
			// cylatroListViewExExportFormate
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(434, 212);
			Controls.Add(btnXML);
			Controls.Add(btnCSV);
			Controls.Add(btnHTML);
			Controls.Add(pnlFooter);
			Controls.Add(pnlHeader);
			Icon = ((Icon) (resources.GetObject("$this.Icon")));
			MinimumSize = new Size(450, 250);
			Name = "cylatroListViewExExportFormate";
			Text = "Datenexport";
			ResumeLayout(false);
		}

        #endregion

        private cylatroDialogHeader pnlHeader;
        private cylatroDialogFooter pnlFooter;
        private Button btnHTML;
        private Button btnCSV;
        private SaveFileDialog sfd;
        private Button btnXML;

    }
}

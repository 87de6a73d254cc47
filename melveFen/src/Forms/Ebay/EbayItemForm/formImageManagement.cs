/*
 * Shows a fixed-size dialog for managing one article's images. The header sits in the top row, an
 * image-management module in the middle row and an OK/Cancel footer in the bottom row. The
 * constructor lays out the dialog, then binds the footer buttons to dialog results, then creates
 * the module. The public members pass through the module's selected image and delete keys, and
 * keep its image count once the dialog closes.
 */
using melveFen.Forms.Modules;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Ebay.EbayItemForm
{
    public class formImageManagement : talteNor.cylatroForm.cylatroForm
    {
        private System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private melveFen.Forms.Modules.formImageManagementModule formImageManagementModule1;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Stays 0 until the Closing handler copies the module's image count, so callers read it
        /// after the dialog has closed.
        /// </summary>
        public int nAnzahlArtikelBilderWhenClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ClickedOK handler uses btnOK and the module, which the constructor assigns only
        /// after this method returns; it works because the handler runs on a click, not here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formImageManagement));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            cylatroDialogHeader1 = new cylatroDialogHeader();
            cylatroDialogFooter1 = new cylatroDialogFooter();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(cylatroDialogHeader1, 0, 0);
            tableLayoutPanel1.Controls.Add(cylatroDialogFooter1, 0, 2);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            tableLayoutPanel1.Size = new System.Drawing.Size(674, 609);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // cylatroDialogHeader1
            // 
            cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            cylatroDialogHeader1.Description = "";
            cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
            cylatroDialogHeader1.HelpImage = (System.Drawing.Image)resources.GetObject("cylatroDialogHeader1.HelpImage");
            cylatroDialogHeader1.HelpText = "ShortHelp";
            cylatroDialogHeader1.HelpUrl = "http://www.help.example/hilfe/bilder-verwalten/";
            cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            cylatroDialogHeader1.Size = new System.Drawing.Size(674, 56);
            cylatroDialogHeader1.TabIndex = 2;
            cylatroDialogHeader1.TextImage = (System.Drawing.Image)resources.GetObject("cylatroDialogHeader1.TextImage");
            cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroDialogFooter1
            // 
            cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            cylatroDialogFooter1.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons"));
            cylatroDialogFooter1.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons1"));
            cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Fill;
            cylatroDialogFooter1.Location = new System.Drawing.Point(3, 564);
            cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            cylatroDialogFooter1.Size = new System.Drawing.Size(668, 42);
            cylatroDialogFooter1.TabIndex = 0;
            cylatroDialogFooter1.Text = "OKCancel";
            cylatroDialogFooter1.ClickedOK += delegate (object sender, EventArgs e)
            {
                btnOK.Enabled = false;
                formImageManagementModule1.btnOk_Click(null, null);


                btnOK.Enabled = true;


            };
            // 
            // formImageManagement
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(674, 609);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximumSize = new Size(680, 633);
            MinimumSize = new Size(680, 633);
            Name = "formImageManagement";
            Text = "Bilder verwalten";
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        public jallaZabild oArtikelBildSelectedWhenClickedOk { get { return formImageManagementModule1.oArtikelBildSelectedWhenClickedOk; } }

        public System.Collections.Generic.HashSet<int> sKeysToDelete { get { return formImageManagementModule1.sKeysToDelete; } }

        public void setDialogHeaderText(string cText)
        {
            cylatroDialogHeader1.Text = cText;
        }

        public void setLinkModuleDialogHeaderText(string cText)
        {
            formImageManagementModule1.cLinkModuleDialogHeaderText = cText;
        }

        /// <summary>
        /// The image index, -1 by default, goes unchanged to the module.
        /// </summary>
        public formImageManagement(int kArtikel, int nSelectedArtikelBildIndex = -1)
        {

            InitializeComponent();

            this.DoubleBuffered = true;



            // Runs after InitializeComponent, since the footer and its buttons exist only from
            // then on.
            btnOK = cylatroDialogFooter1.getButton(cylatroFooterType.btnOK);
            btnOK.TabIndex = 0;
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.AcceptButton = btnOK;

            System.Windows.Forms.Button btnCancel = cylatroDialogFooter1.getButton(cylatroFooterType.btnCancel);
            btnCancel.TabIndex = 1;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;


            int nI = nSelectedArtikelBildIndex;
            // Row 1 stays empty until this module is added.
            formImageManagementModule1 = new formImageManagementModule(kArtikel, null, true, nI);
            formImageManagementModule1.TabIndex = 1;
            tableLayoutPanel1.Controls.Add(formImageManagementModule1, 0, 1);


           this.Closing += delegate (object sender, CancelEventArgs e)
           {
               this.nAnzahlArtikelBilderWhenClose = formImageManagementModule1.nAnzahlArtikelBilder;
           };
           
           

        }
    }
}

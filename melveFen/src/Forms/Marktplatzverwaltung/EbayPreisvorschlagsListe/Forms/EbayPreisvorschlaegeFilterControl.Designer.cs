namespace melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Forms
{
    partial class EbayPreisvorschlaegeFilterControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayPreisvorschlaegeFilterControl));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            buttonRefresh = new System.Windows.Forms.Button();
            buttonClear = new System.Windows.Forms.Button();
            comboBoxMarktplaetze = new System.Windows.Forms.ComboBox();
            comboBoxEbayUsers = new System.Windows.Forms.ComboBox();
            comboBoxPreisvorschlagsTyp = new System.Windows.Forms.ComboBox();
            searchTextBoxArtikelnummer = new privaNix.SearchTextBox();
            searchTextBoxAngebotstitel = new privaNix.SearchTextBox();
            searchTextBoxAngebotsnummer = new privaNix.SearchTextBox();
            searchTextBoxEbayNameKaeufer = new privaNix.SearchTextBox();
            errorProvider = new System.Windows.Forms.ErrorProvider(components);
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 3, 0);
            tableLayoutPanel1.Controls.Add(comboBoxMarktplaetze, 0, 0);
            tableLayoutPanel1.Controls.Add(comboBoxEbayUsers, 1, 0);
            tableLayoutPanel1.Controls.Add(comboBoxPreisvorschlagsTyp, 2, 0);
            tableLayoutPanel1.Controls.Add(searchTextBoxArtikelnummer, 1, 1);
            tableLayoutPanel1.Controls.Add(searchTextBoxAngebotstitel, 0, 1);
            tableLayoutPanel1.Controls.Add(searchTextBoxAngebotsnummer, 2, 1);
            tableLayoutPanel1.Controls.Add(searchTextBoxEbayNameKaeufer, 3, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(744, 55);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(buttonRefresh);
            flowLayoutPanel1.Controls.Add(buttonClear);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            flowLayoutPanel1.Location = new System.Drawing.Point(558, 0);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(186, 27);
            flowLayoutPanel1.TabIndex = 7;
            // 
            // buttonRefresh
            // 
            buttonRefresh.BackColor = System.Drawing.SystemColors.Control;
            buttonRefresh.Image = Properties.Resources.refresh;
            buttonRefresh.Location = new System.Drawing.Point(3, 3);
            buttonRefresh.Name = "buttonRefresh";
            buttonRefresh.Size = new System.Drawing.Size(20, 21);
            buttonRefresh.TabIndex = 3;
            buttonRefresh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            buttonRefresh.UseVisualStyleBackColor = true;
            buttonRefresh.Click += buttonRefresh_Click;
            // 
            // buttonClear
            // 
            buttonClear.BackColor = System.Drawing.SystemColors.Control;
            buttonClear.Image = (System.Drawing.Image)resources.GetObject("buttonClear.Image");
            buttonClear.Location = new System.Drawing.Point(29, 3);
            buttonClear.Name = "buttonClear";
            buttonClear.Size = new System.Drawing.Size(20, 21);
            buttonClear.TabIndex = 3;
            buttonClear.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            buttonClear.UseVisualStyleBackColor = true;
            buttonClear.Click += buttonClear_Click;
            // 
            // comboBoxMarktplaetze
            // 
            comboBoxMarktplaetze.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxMarktplaetze.FormattingEnabled = true;
            comboBoxMarktplaetze.Location = new System.Drawing.Point(3, 3);
            comboBoxMarktplaetze.Name = "comboBoxMarktplaetze";
            comboBoxMarktplaetze.Size = new System.Drawing.Size(180, 21);
            comboBoxMarktplaetze.TabIndex = 0;
            // 
            // comboBoxEbayUsers
            // 
            comboBoxEbayUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxEbayUsers.FormattingEnabled = true;
            comboBoxEbayUsers.Location = new System.Drawing.Point(189, 3);
            comboBoxEbayUsers.Name = "comboBoxEbayUsers";
            comboBoxEbayUsers.Size = new System.Drawing.Size(180, 21);
            comboBoxEbayUsers.TabIndex = 1;
            // 
            // comboBoxPreisvorschlagsTyp
            // 
            comboBoxPreisvorschlagsTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPreisvorschlagsTyp.FormattingEnabled = true;
            comboBoxPreisvorschlagsTyp.Location = new System.Drawing.Point(375, 3);
            comboBoxPreisvorschlagsTyp.Name = "comboBoxPreisvorschlagsTyp";
            comboBoxPreisvorschlagsTyp.Size = new System.Drawing.Size(180, 21);
            comboBoxPreisvorschlagsTyp.TabIndex = 2;
            // 
            // searchTextBoxArtikelnummer
            // 
            searchTextBoxArtikelnummer.CueText = "Artikelnummer";
            searchTextBoxArtikelnummer.Location = new System.Drawing.Point(189, 30);
            searchTextBoxArtikelnummer.Name = "searchTextBoxArtikelnummer";
            searchTextBoxArtikelnummer.Size = new System.Drawing.Size(180, 20);
            searchTextBoxArtikelnummer.TabIndex = 5;
            searchTextBoxArtikelnummer.Search += stbGeneric_Search;
            // 
            // searchTextBoxAngebotstitel
            // 
            searchTextBoxAngebotstitel.CueText = "Angebotstitel";
            searchTextBoxAngebotstitel.Location = new System.Drawing.Point(3, 30);
            searchTextBoxAngebotstitel.Name = "searchTextBoxAngebotstitel";
            searchTextBoxAngebotstitel.Size = new System.Drawing.Size(180, 20);
            searchTextBoxAngebotstitel.TabIndex = 4;
            searchTextBoxAngebotstitel.Search += stbGeneric_Search;
            // 
            // searchTextBoxAngebotsnummer
            // 
            searchTextBoxAngebotsnummer.CueText = "Angebotsnummer";
            searchTextBoxAngebotsnummer.Location = new System.Drawing.Point(375, 30);
            searchTextBoxAngebotsnummer.Name = "searchTextBoxAngebotsnummer";
            searchTextBoxAngebotsnummer.Size = new System.Drawing.Size(180, 20);
            searchTextBoxAngebotsnummer.TabIndex = 6;
            searchTextBoxAngebotsnummer.Search += stbGeneric_Search;
            // 
            // searchTextBoxEbayNameKaeufer
            // 
            searchTextBoxEbayNameKaeufer.CueText = "eBay-Name (Käufer)";
            searchTextBoxEbayNameKaeufer.Location = new System.Drawing.Point(561, 30);
            searchTextBoxEbayNameKaeufer.Name = "searchTextBoxEbayNameKaeufer";
            searchTextBoxEbayNameKaeufer.Size = new System.Drawing.Size(180, 20);
            searchTextBoxEbayNameKaeufer.TabIndex = 7;
            searchTextBoxEbayNameKaeufer.Search += stbGeneric_Search;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // EbayPreisvorschlagsListeFilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Name = "EbayPreisvorschlagsListeFilterControl";
            Size = new System.Drawing.Size(744, 55);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox comboBoxMarktplaetze;
        private System.Windows.Forms.ComboBox comboBoxEbayUsers;
        private System.Windows.Forms.ComboBox comboBoxPreisvorschlagsTyp;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonRefresh;
        private privaNix.SearchTextBox searchTextBoxArtikelnummer;
        private privaNix.SearchTextBox searchTextBoxAngebotstitel;
        private privaNix.SearchTextBox searchTextBoxAngebotsnummer;
        private privaNix.SearchTextBox searchTextBoxEbayNameKaeufer;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}

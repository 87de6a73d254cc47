namespace Shoprechnungen
{
  partial class Main
  {
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.btn_create_fileuploader = new System.Windows.Forms.Button();
            this.tb_dateipfad = new System.Windows.Forms.TextBox();
            this.lbl_path = new System.Windows.Forms.Label();
            this.lbl_profile = new System.Windows.Forms.Label();
            this.btn_delete_profile = new System.Windows.Forms.Button();
            this.btn_edit_profile = new System.Windows.Forms.Button();
            this.tb_vorlagenname = new System.Windows.Forms.TextBox();
            this.tb_shopname = new System.Windows.Forms.TextBox();
            this.tb_mandant_info = new System.Windows.Forms.TextBox();
            this.lbl_vorlagenname = new System.Windows.Forms.Label();
            this.lbl_shopname = new System.Windows.Forms.Label();
            this.lbl_mandant = new System.Windows.Forms.Label();
            this.cb_profile = new System.Windows.Forms.ComboBox();
            this.btn_abmelden = new System.Windows.Forms.Button();
            this.rtb_errors = new System.Windows.Forms.RichTextBox();
            this.tb_identifikator = new System.Windows.Forms.TextBox();
            this.lbl_key = new System.Windows.Forms.Label();
            this.btn_test = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_create_fileuploader
            // 
            this.btn_create_fileuploader.BackColor = System.Drawing.Color.White;
            this.btn_create_fileuploader.BackgroundImage = global::Shoprechnungen.Properties.Resources.noun_add_1114623_132843;
            this.btn_create_fileuploader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_create_fileuploader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_create_fileuploader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_create_fileuploader.ForeColor = System.Drawing.Color.White;
            this.btn_create_fileuploader.Location = new System.Drawing.Point(12, 17);
            this.btn_create_fileuploader.Name = "btn_create_fileuploader";
            this.btn_create_fileuploader.Size = new System.Drawing.Size(42, 35);
            this.btn_create_fileuploader.TabIndex = 27;
            this.btn_create_fileuploader.UseVisualStyleBackColor = false;
            this.btn_create_fileuploader.Click += new System.EventHandler(this.Btn_create_fileuploader_Click);
            // 
            // tb_dateipfad
            // 
            this.tb_dateipfad.Location = new System.Drawing.Point(12, 351);
            this.tb_dateipfad.Name = "tb_dateipfad";
            this.tb_dateipfad.ReadOnly = true;
            this.tb_dateipfad.Size = new System.Drawing.Size(401, 20);
            this.tb_dateipfad.TabIndex = 26;
            // 
            // lbl_path
            // 
            this.lbl_path.AutoSize = true;
            this.lbl_path.Location = new System.Drawing.Point(9, 335);
            this.lbl_path.Name = "lbl_path";
            this.lbl_path.Size = new System.Drawing.Size(70, 13);
            this.lbl_path.TabIndex = 25;
            this.lbl_path.Text = "Speicherpfad";
            // 
            // lbl_profile
            // 
            this.lbl_profile.AutoSize = true;
            this.lbl_profile.Location = new System.Drawing.Point(9, 65);
            this.lbl_profile.Name = "lbl_profile";
            this.lbl_profile.Size = new System.Drawing.Size(30, 13);
            this.lbl_profile.TabIndex = 24;
            this.lbl_profile.Text = "Profil";
            // 
            // btn_delete_profile
            // 
            this.btn_delete_profile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(40)))), ((int)(((byte)(67)))));
            this.btn_delete_profile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_delete_profile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_delete_profile.ForeColor = System.Drawing.Color.White;
            this.btn_delete_profile.Location = new System.Drawing.Point(203, 108);
            this.btn_delete_profile.Name = "btn_delete_profile";
            this.btn_delete_profile.Size = new System.Drawing.Size(210, 34);
            this.btn_delete_profile.TabIndex = 23;
            this.btn_delete_profile.Text = "Profil löschen";
            this.btn_delete_profile.UseVisualStyleBackColor = false;
            this.btn_delete_profile.Click += new System.EventHandler(this.Btn_delete_profile_Click);
            // 
            // btn_edit_profile
            // 
            this.btn_edit_profile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(40)))), ((int)(((byte)(67)))));
            this.btn_edit_profile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_edit_profile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_edit_profile.ForeColor = System.Drawing.Color.White;
            this.btn_edit_profile.Location = new System.Drawing.Point(12, 108);
            this.btn_edit_profile.Name = "btn_edit_profile";
            this.btn_edit_profile.Size = new System.Drawing.Size(185, 34);
            this.btn_edit_profile.TabIndex = 22;
            this.btn_edit_profile.Text = "Profil bearbeiten";
            this.btn_edit_profile.UseVisualStyleBackColor = false;
            this.btn_edit_profile.Click += new System.EventHandler(this.btn_edit_profile_Click);
            // 
            // tb_vorlagenname
            // 
            this.tb_vorlagenname.Location = new System.Drawing.Point(12, 293);
            this.tb_vorlagenname.Name = "tb_vorlagenname";
            this.tb_vorlagenname.ReadOnly = true;
            this.tb_vorlagenname.Size = new System.Drawing.Size(401, 20);
            this.tb_vorlagenname.TabIndex = 21;
            // 
            // tb_shopname
            // 
            this.tb_shopname.Location = new System.Drawing.Point(12, 237);
            this.tb_shopname.Name = "tb_shopname";
            this.tb_shopname.ReadOnly = true;
            this.tb_shopname.Size = new System.Drawing.Size(401, 20);
            this.tb_shopname.TabIndex = 20;
            // 
            // tb_mandant_info
            // 
            this.tb_mandant_info.Location = new System.Drawing.Point(12, 187);
            this.tb_mandant_info.Name = "tb_mandant_info";
            this.tb_mandant_info.ReadOnly = true;
            this.tb_mandant_info.Size = new System.Drawing.Size(401, 20);
            this.tb_mandant_info.TabIndex = 19;
            // 
            // lbl_vorlagenname
            // 
            this.lbl_vorlagenname.AutoSize = true;
            this.lbl_vorlagenname.Location = new System.Drawing.Point(9, 277);
            this.lbl_vorlagenname.Name = "lbl_vorlagenname";
            this.lbl_vorlagenname.Size = new System.Drawing.Size(63, 13);
            this.lbl_vorlagenname.TabIndex = 18;
            this.lbl_vorlagenname.Text = "Vorlagentyp";
            // 
            // lbl_shopname
            // 
            this.lbl_shopname.AutoSize = true;
            this.lbl_shopname.Location = new System.Drawing.Point(9, 221);
            this.lbl_shopname.Name = "lbl_shopname";
            this.lbl_shopname.Size = new System.Drawing.Size(32, 13);
            this.lbl_shopname.TabIndex = 17;
            this.lbl_shopname.Text = "Shop";
            // 
            // lbl_mandant
            // 
            this.lbl_mandant.AutoSize = true;
            this.lbl_mandant.Location = new System.Drawing.Point(9, 171);
            this.lbl_mandant.Name = "lbl_mandant";
            this.lbl_mandant.Size = new System.Drawing.Size(124, 13);
            this.lbl_mandant.TabIndex = 16;
            this.lbl_mandant.Text = "SQL-Benutzer (Mandant)";
            // 
            // cb_profile
            // 
            this.cb_profile.FormattingEnabled = true;
            this.cb_profile.Location = new System.Drawing.Point(12, 81);
            this.cb_profile.Name = "cb_profile";
            this.cb_profile.Size = new System.Drawing.Size(401, 21);
            this.cb_profile.TabIndex = 15;
            this.cb_profile.SelectedIndexChanged += new System.EventHandler(this.Cb_profile_SelectedIndexChanged);
            // 
            // btn_abmelden
            // 
            this.btn_abmelden.BackgroundImage = global::Shoprechnungen.Properties.Resources.noun_logout_3324724_132843;
            this.btn_abmelden.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_abmelden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_abmelden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_abmelden.ForeColor = System.Drawing.Color.White;
            this.btn_abmelden.Location = new System.Drawing.Point(364, 17);
            this.btn_abmelden.Name = "btn_abmelden";
            this.btn_abmelden.Size = new System.Drawing.Size(51, 44);
            this.btn_abmelden.TabIndex = 28;
            this.btn_abmelden.UseVisualStyleBackColor = false;
            this.btn_abmelden.Click += new System.EventHandler(this.btn_abmelden_Click);
            // 
            // rtb_errors
            // 
            this.rtb_errors.Location = new System.Drawing.Point(12, 478);
            this.rtb_errors.Name = "rtb_errors";
            this.rtb_errors.ReadOnly = true;
            this.rtb_errors.Size = new System.Drawing.Size(401, 206);
            this.rtb_errors.TabIndex = 32;
            this.rtb_errors.Text = "";
            // 
            // tb_identifikator
            // 
            this.tb_identifikator.Location = new System.Drawing.Point(12, 441);
            this.tb_identifikator.Name = "tb_identifikator";
            this.tb_identifikator.Size = new System.Drawing.Size(401, 20);
            this.tb_identifikator.TabIndex = 31;
            // 
            // lbl_key
            // 
            this.lbl_key.AutoSize = true;
            this.lbl_key.Location = new System.Drawing.Point(9, 425);
            this.lbl_key.Name = "lbl_key";
            this.lbl_key.Size = new System.Drawing.Size(234, 13);
            this.lbl_key.TabIndex = 30;
            this.lbl_key.Text = "Manuelle Übertragung (Dokument-Nr. eingeben)";
            // 
            // btn_test
            // 
            this.btn_test.BackColor = System.Drawing.Color.White;
            this.btn_test.BackgroundImage = global::Shoprechnungen.Properties.Resources.noun_upload_file_4560797_132843;
            this.btn_test.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_test.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_test.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_test.ForeColor = System.Drawing.Color.White;
            this.btn_test.Location = new System.Drawing.Point(378, 397);
            this.btn_test.Name = "btn_test";
            this.btn_test.Size = new System.Drawing.Size(47, 38);
            this.btn_test.TabIndex = 29;
            this.btn_test.UseVisualStyleBackColor = false;
            this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(427, 696);
            this.Controls.Add(this.rtb_errors);
            this.Controls.Add(this.tb_identifikator);
            this.Controls.Add(this.lbl_key);
            this.Controls.Add(this.btn_test);
            this.Controls.Add(this.tb_dateipfad);
            this.Controls.Add(this.lbl_path);
            this.Controls.Add(this.lbl_profile);
            this.Controls.Add(this.btn_delete_profile);
            this.Controls.Add(this.btn_edit_profile);
            this.Controls.Add(this.tb_vorlagenname);
            this.Controls.Add(this.tb_shopname);
            this.Controls.Add(this.tb_mandant_info);
            this.Controls.Add(this.lbl_vorlagenname);
            this.Controls.Add(this.lbl_shopname);
            this.Controls.Add(this.lbl_mandant);
            this.Controls.Add(this.cb_profile);
            this.Controls.Add(this.btn_abmelden);
            this.Controls.Add(this.btn_create_fileuploader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(443, 735);
            this.Name = "Main";
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

        private System.Windows.Forms.TextBox tb_dateipfad;
        private System.Windows.Forms.Label lbl_path;
        private System.Windows.Forms.Label lbl_profile;
        private System.Windows.Forms.Button btn_delete_profile;
        private System.Windows.Forms.Button btn_edit_profile;
        private System.Windows.Forms.TextBox tb_vorlagenname;
        private System.Windows.Forms.TextBox tb_shopname;
        private System.Windows.Forms.TextBox tb_mandant_info;
        private System.Windows.Forms.Label lbl_vorlagenname;
        private System.Windows.Forms.Label lbl_shopname;
        private System.Windows.Forms.Label lbl_mandant;
        private System.Windows.Forms.ComboBox cb_profile;
        private System.Windows.Forms.RichTextBox rtb_errors;
        private System.Windows.Forms.TextBox tb_identifikator;
        private System.Windows.Forms.Button btn_abmelden;
        private System.Windows.Forms.Label lbl_key;
        private System.Windows.Forms.Button btn_test;
        private System.Windows.Forms.Button btn_create_fileuploader;
    }
}

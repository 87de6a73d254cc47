namespace Shoprechnungen
{
    partial class Login
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.txt_db_user = new System.Windows.Forms.TextBox();
            this.txt_db_password = new System.Windows.Forms.TextBox();
            this.txt_db_address = new System.Windows.Forms.TextBox();
            this.btn_login_database = new System.Windows.Forms.Button();
            this.comb_db_profiles = new System.Windows.Forms.ComboBox();
            this.lbl_login_error = new System.Windows.Forms.Label();
            this.btn_update_profile = new System.Windows.Forms.Button();
            this.btn_delete_login = new System.Windows.Forms.Button();
            this.btn_db_new = new System.Windows.Forms.Button();
            this.pb_logo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_db_user
            // 
            this.txt_db_user.Location = new System.Drawing.Point(53, 245);
            this.txt_db_user.Name = "txt_db_user";
            this.txt_db_user.Size = new System.Drawing.Size(219, 20);
            this.txt_db_user.TabIndex = 3;
            // 
            // txt_db_password
            // 
            this.txt_db_password.Location = new System.Drawing.Point(53, 270);
            this.txt_db_password.Name = "txt_db_password";
            this.txt_db_password.PasswordChar = '*';
            this.txt_db_password.Size = new System.Drawing.Size(219, 20);
            this.txt_db_password.TabIndex = 4;
            // 
            // txt_db_address
            // 
            this.txt_db_address.Location = new System.Drawing.Point(53, 220);
            this.txt_db_address.Name = "txt_db_address";
            this.txt_db_address.Size = new System.Drawing.Size(219, 20);
            this.txt_db_address.TabIndex = 2;
            // 
            // btn_login_database
            // 
            this.btn_login_database.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(40)))), ((int)(((byte)(67)))));
            this.btn_login_database.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_login_database.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_login_database.ForeColor = System.Drawing.Color.White;
            this.btn_login_database.Location = new System.Drawing.Point(53, 299);
            this.btn_login_database.Margin = new System.Windows.Forms.Padding(0);
            this.btn_login_database.Name = "btn_login_database";
            this.btn_login_database.Size = new System.Drawing.Size(221, 25);
            this.btn_login_database.TabIndex = 6;
            this.btn_login_database.Text = "Anmelden";
            this.btn_login_database.UseVisualStyleBackColor = false;
            this.btn_login_database.Click += new System.EventHandler(this.btn_login_database_Click);
            // 
            // comb_db_profiles
            // 
            this.comb_db_profiles.FormattingEnabled = true;
            this.comb_db_profiles.Location = new System.Drawing.Point(53, 132);
            this.comb_db_profiles.Name = "comb_db_profiles";
            this.comb_db_profiles.Size = new System.Drawing.Size(219, 21);
            this.comb_db_profiles.TabIndex = 1;
            this.comb_db_profiles.SelectedIndexChanged += new System.EventHandler(this.comb_db_profiles_SelectedIndexChanged);
            // 
            // lbl_login_error
            // 
            this.lbl_login_error.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_login_error.ForeColor = System.Drawing.Color.Red;
            this.lbl_login_error.Location = new System.Drawing.Point(52, 337);
            this.lbl_login_error.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_login_error.Name = "lbl_login_error";
            this.lbl_login_error.Size = new System.Drawing.Size(222, 50);
            this.lbl_login_error.TabIndex = 9;
            this.lbl_login_error.Text = "Es konnte keine Verbindung zur Datenbank aufgebaut werden";
            this.lbl_login_error.Visible = false;
            // 
            // btn_update_profile
            // 
            this.btn_update_profile.BackColor = System.Drawing.Color.White;
            this.btn_update_profile.BackgroundImage = global::Shoprechnungen.Properties.Resources.noun_profile_edit_2304237_132843;
            this.btn_update_profile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_update_profile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_update_profile.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_update_profile.ForeColor = System.Drawing.Color.White;
            this.btn_update_profile.Location = new System.Drawing.Point(130, 162);
            this.btn_update_profile.Name = "btn_update_profile";
            this.btn_update_profile.Size = new System.Drawing.Size(66, 55);
            this.btn_update_profile.TabIndex = 11;
            this.btn_update_profile.UseVisualStyleBackColor = false;
            this.btn_update_profile.Click += new System.EventHandler(this.btn_update_profile_Click);
            // 
            // btn_delete_login
            // 
            this.btn_delete_login.BackColor = System.Drawing.Color.White;
            this.btn_delete_login.BackgroundImage = global::Shoprechnungen.Properties.Resources.noun_profile_delete_2304236_132843;
            this.btn_delete_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_delete_login.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_delete_login.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_delete_login.ForeColor = System.Drawing.Color.White;
            this.btn_delete_login.Location = new System.Drawing.Point(206, 162);
            this.btn_delete_login.Name = "btn_delete_login";
            this.btn_delete_login.Size = new System.Drawing.Size(66, 55);
            this.btn_delete_login.TabIndex = 10;
            this.btn_delete_login.UseVisualStyleBackColor = false;
            this.btn_delete_login.Click += new System.EventHandler(this.btn_delete_login_Click);
            // 
            // btn_db_new
            // 
            this.btn_db_new.BackColor = System.Drawing.Color.White;
            this.btn_db_new.BackgroundImage = global::Shoprechnungen.Properties.Resources.noun_profile_add_2304231_132843;
            this.btn_db_new.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_db_new.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_db_new.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_db_new.ForeColor = System.Drawing.Color.White;
            this.btn_db_new.Location = new System.Drawing.Point(53, 162);
            this.btn_db_new.Margin = new System.Windows.Forms.Padding(0);
            this.btn_db_new.Name = "btn_db_new";
            this.btn_db_new.Size = new System.Drawing.Size(66, 55);
            this.btn_db_new.TabIndex = 8;
            this.btn_db_new.UseVisualStyleBackColor = false;
            this.btn_db_new.Click += new System.EventHandler(this.btn_db_new_Click);
            // 
            // pb_logo
            // 
            this.pb_logo.Image = ((System.Drawing.Image)(resources.GetObject("pb_logo.Image")));
            this.pb_logo.Location = new System.Drawing.Point(53, 12);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(221, 103);
            this.pb_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_logo.TabIndex = 7;
            this.pb_logo.TabStop = false;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(325, 390);
            this.Controls.Add(this.btn_update_profile);
            this.Controls.Add(this.btn_delete_login);
            this.Controls.Add(this.btn_db_new);
            this.Controls.Add(this.pb_logo);
            this.Controls.Add(this.comb_db_profiles);
            this.Controls.Add(this.btn_login_database);
            this.Controls.Add(this.txt_db_address);
            this.Controls.Add(this.txt_db_password);
            this.Controls.Add(this.txt_db_user);
            this.Controls.Add(this.lbl_login_error);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.MaximumSize = new System.Drawing.Size(341, 429);
            this.MinimumSize = new System.Drawing.Size(341, 429);
            this.Name = "Login";
            this.Load += new System.EventHandler(this.Login_Load);
            this.LocationChanged += new System.EventHandler(this.Login_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txt_db_user;
        private System.Windows.Forms.TextBox txt_db_password;
        private System.Windows.Forms.TextBox txt_db_address;
        private System.Windows.Forms.Button btn_login_database;
        private System.Windows.Forms.ComboBox comb_db_profiles;
        private System.Windows.Forms.PictureBox pb_logo;
        private System.Windows.Forms.Button btn_db_new;
        private System.Windows.Forms.Label lbl_login_error;
        private System.Windows.Forms.Button btn_delete_login;
        private System.Windows.Forms.Button btn_update_profile;
    }
}

namespace Shoprechnungen
{
    partial class Newlogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Newlogin));
            this.txt_db_address = new System.Windows.Forms.TextBox();
            this.txt_db_password = new System.Windows.Forms.TextBox();
            this.txt_db_user = new System.Windows.Forms.TextBox();
            this.btn_register_login = new System.Windows.Forms.Button();
            this.btn_db_abbort = new System.Windows.Forms.Button();
            this.lbl_server = new System.Windows.Forms.Label();
            this.lbl_server_user = new System.Windows.Forms.Label();
            this.sql_server_password = new System.Windows.Forms.Label();
            this.lbl_error_info1 = new System.Windows.Forms.Label();
            this.lbl_error_info3 = new System.Windows.Forms.Label();
            this.lbl_error_info2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_db_address
            // 
            this.txt_db_address.Location = new System.Drawing.Point(12, 32);
            this.txt_db_address.Name = "txt_db_address";
            this.txt_db_address.Size = new System.Drawing.Size(306, 20);
            this.txt_db_address.TabIndex = 1;
            // 
            // txt_db_password
            // 
            this.txt_db_password.Location = new System.Drawing.Point(12, 153);
            this.txt_db_password.Name = "txt_db_password";
            this.txt_db_password.PasswordChar = '*';
            this.txt_db_password.Size = new System.Drawing.Size(306, 20);
            this.txt_db_password.TabIndex = 3;
            // 
            // txt_db_user
            // 
            this.txt_db_user.Location = new System.Drawing.Point(12, 94);
            this.txt_db_user.Name = "txt_db_user";
            this.txt_db_user.Size = new System.Drawing.Size(306, 20);
            this.txt_db_user.TabIndex = 2;
            // 
            // btn_register_login
            // 
            this.btn_register_login.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(40)))), ((int)(((byte)(67)))));
            this.btn_register_login.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_register_login.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_register_login.ForeColor = System.Drawing.Color.White;
            this.btn_register_login.Location = new System.Drawing.Point(12, 210);
            this.btn_register_login.Name = "btn_register_login";
            this.btn_register_login.Size = new System.Drawing.Size(306, 30);
            this.btn_register_login.TabIndex = 4;
            this.btn_register_login.Text = "Login anlegen";
            this.btn_register_login.UseVisualStyleBackColor = false;
            this.btn_register_login.Click += new System.EventHandler(this.Btn_register_login_Click);
            // 
            // btn_db_abbort
            // 
            this.btn_db_abbort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(40)))), ((int)(((byte)(67)))));
            this.btn_db_abbort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_db_abbort.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_db_abbort.ForeColor = System.Drawing.Color.White;
            this.btn_db_abbort.Location = new System.Drawing.Point(12, 246);
            this.btn_db_abbort.Name = "btn_db_abbort";
            this.btn_db_abbort.Size = new System.Drawing.Size(306, 30);
            this.btn_db_abbort.TabIndex = 5;
            this.btn_db_abbort.Text = "Abbrechen";
            this.btn_db_abbort.UseVisualStyleBackColor = false;
            this.btn_db_abbort.Click += new System.EventHandler(this.Btn_db_abbort_Click);
            // 
            // lbl_server
            // 
            this.lbl_server.AutoSize = true;
            this.lbl_server.Location = new System.Drawing.Point(9, 16);
            this.lbl_server.Name = "lbl_server";
            this.lbl_server.Size = new System.Drawing.Size(109, 13);
            this.lbl_server.TabIndex = 6;
            this.lbl_server.Text = "Adresse (SQL-Server)";
            // 
            // lbl_server_user
            // 
            this.lbl_server_user.AutoSize = true;
            this.lbl_server_user.Location = new System.Drawing.Point(9, 78);
            this.lbl_server_user.Name = "lbl_server_user";
            this.lbl_server_user.Size = new System.Drawing.Size(113, 13);
            this.lbl_server_user.TabIndex = 7;
            this.lbl_server_user.Text = "Benutzer (SQL-Server)";
            // 
            // sql_server_password
            // 
            this.sql_server_password.AutoSize = true;
            this.sql_server_password.Location = new System.Drawing.Point(9, 137);
            this.sql_server_password.Name = "sql_server_password";
            this.sql_server_password.Size = new System.Drawing.Size(114, 13);
            this.sql_server_password.TabIndex = 8;
            this.sql_server_password.Text = "Passwort (SQL-Server)";
            // 
            // lbl_error_info1
            // 
            this.lbl_error_info1.AutoSize = true;
            this.lbl_error_info1.ForeColor = System.Drawing.Color.Red;
            this.lbl_error_info1.Location = new System.Drawing.Point(84, 55);
            this.lbl_error_info1.Name = "lbl_error_info1";
            this.lbl_error_info1.Size = new System.Drawing.Size(234, 13);
            this.lbl_error_info1.TabIndex = 9;
            this.lbl_error_info1.Text = "Bitte geben Sie eine korrekte Server-Adresse an";
            this.lbl_error_info1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_error_info1.Visible = false;
            // 
            // lbl_error_info3
            // 
            this.lbl_error_info3.AutoSize = true;
            this.lbl_error_info3.ForeColor = System.Drawing.Color.Red;
            this.lbl_error_info3.Location = new System.Drawing.Point(93, 176);
            this.lbl_error_info3.Name = "lbl_error_info3";
            this.lbl_error_info3.Size = new System.Drawing.Size(225, 13);
            this.lbl_error_info3.TabIndex = 10;
            this.lbl_error_info3.Text = "Das Passwort muss mehr als 8 Zeichen haben";
            this.lbl_error_info3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_error_info3.Visible = false;
            // 
            // lbl_error_info2
            // 
            this.lbl_error_info2.AutoSize = true;
            this.lbl_error_info2.ForeColor = System.Drawing.Color.Red;
            this.lbl_error_info2.Location = new System.Drawing.Point(126, 117);
            this.lbl_error_info2.Name = "lbl_error_info2";
            this.lbl_error_info2.Size = new System.Drawing.Size(192, 13);
            this.lbl_error_info2.TabIndex = 11;
            this.lbl_error_info2.Text = "Bitte geben Sie einen SQL-Benutzer an";
            this.lbl_error_info2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_error_info2.Visible = false;
            // 
            // Newlogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(330, 292);
            this.Controls.Add(this.lbl_error_info2);
            this.Controls.Add(this.lbl_error_info3);
            this.Controls.Add(this.lbl_error_info1);
            this.Controls.Add(this.sql_server_password);
            this.Controls.Add(this.lbl_server_user);
            this.Controls.Add(this.lbl_server);
            this.Controls.Add(this.btn_db_abbort);
            this.Controls.Add(this.btn_register_login);
            this.Controls.Add(this.txt_db_address);
            this.Controls.Add(this.txt_db_password);
            this.Controls.Add(this.txt_db_user);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(346, 331);
            this.MinimumSize = new System.Drawing.Size(346, 331);
            this.Name = "Newlogin";
            this.Load += new System.EventHandler(this.Newlogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txt_db_address;
        private System.Windows.Forms.TextBox txt_db_password;
        private System.Windows.Forms.TextBox txt_db_user;
        private System.Windows.Forms.Button btn_register_login;
        private System.Windows.Forms.Button btn_db_abbort;
        private System.Windows.Forms.Label lbl_server;
        private System.Windows.Forms.Label lbl_server_user;
        private System.Windows.Forms.Label sql_server_password;
        private System.Windows.Forms.Label lbl_error_info1;
        private System.Windows.Forms.Label lbl_error_info3;
        private System.Windows.Forms.Label lbl_error_info2;
    }
}

/*
 * Lets the user pick a print template for a given form type: the constructor loads the templates
 * through a stored procedure and lists their names in a drop-down list. When OK is clicked, the
 * chosen name is looked up in the loaded rows and its ID is exposed through Vorlage. Cancel closes
 * the form without setting an ID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Ausgabe.Drucken {
    public class DruckVorlage : Form {
        #region Variables

        private IContainer components;
        private Panel panelHeader;
        private PictureBox pictureBoxLogo;
        private Label lblTitel;
        private Label lblBeschreibung;
        private Label lblVorlage;
        private ComboBox ComboBox;
        private Button btnCancel;
        private Button btnOK;

        #endregion

        #region Public Properties

        private DataTable Detaildatatable;
        /// <summary>
        /// Stays 0 unless OK finds a row whose name equals the selected text.
        /// </summary>
        private int vorlageId;

        public int Vorlage {
             get { return vorlageId; }
        }

        #endregion

        #region Constructor
        public DruckVorlage( int FormType ) {
            InitializeComponent();
            // FormType is an int, so it is appended to the procedure call text as digits only.
            Detaildatatable = prireTec.DB.getDataRows( "dbo.proc_ausgabeGetVorlagen " + FormType );

                ComboBox.Items.Clear();
                foreach ( DataRow row in Detaildatatable.Rows ) {
                    ComboBox.Items.Add( row[ "frmdesign_Bezeichnung" ].ToString() );
                }

                // Preselecting the first entry lets OK return a template straight away; with no
                // rows nothing is selected.
                if ( ComboBox.Items.Count > 0 )
                    ComboBox.SelectedIndex = 0;

        }

        #endregion Constructor

        #region Events

        private void btnCancel_Click(object sender, EventArgs e) {
            // Reports Abort rather than Cancel, so callers should check for OK.
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            Close();
        }

        #endregion

        private void btnOK_Click( object sender, EventArgs e ) {
            var vorlagentext = Convert.ToString( ComboBox.SelectedItem );
            // Matching is by display name, so with duplicate names the first row's ID wins.
            foreach ( DataRow row in Detaildatatable.Rows)
            {
                if ( vorlagentext == row[ "frmdesign_Bezeichnung" ].ToString() )
                {
                    vorlageId = int.Parse( row[ "frmdesign_ID" ].ToString() );
                    break;
                }
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        protected override void Dispose( bool disposing ) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            var resources = new ComponentResourceManager( typeof( DruckVorlage ) );
            panelHeader = new Panel();
            pictureBoxLogo = new PictureBox();
            lblTitel = new Label();
            lblBeschreibung = new Label();
            lblVorlage = new Label();
            ComboBox = new ComboBox();
            btnCancel = new Button();
            btnOK = new Button();
            panelHeader.SuspendLayout();
            ( (ISupportInitialize)pictureBoxLogo ).BeginInit();
            SuspendLayout();

            panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelHeader.BackColor = Color.White;
            panelHeader.Controls.Add( lblBeschreibung );
            panelHeader.Controls.Add( lblTitel );
            panelHeader.Controls.Add( pictureBoxLogo );
            panelHeader.Location = new Point( 1, 1 );
            panelHeader.Margin = new Padding( 0 );
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size( 361, 55 );
            panelHeader.TabIndex = 0;

            pictureBoxLogo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBoxLogo.Image = Properties.Resources.jtlicon;
            pictureBoxLogo.Location = new Point( 0, 0 );
            pictureBoxLogo.Margin = new Padding( 0 );
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new Size( 72, 55 );
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxLogo.TabIndex = 0;
            pictureBoxLogo.TabStop = false;

            lblTitel.AutoSize = true;
            lblTitel.Font = new Font( "Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0 );
            lblTitel.ForeColor = Color.FromArgb( 0, 51, 153 );
            lblTitel.Location = new Point( 89, 8 );
            lblTitel.Name = "lblTitel";
            lblTitel.Size = new Size( 170, 20 );
            lblTitel.TabIndex = 1;
            lblTitel.Text = "Druckvorlage auswählen";

            lblBeschreibung.AutoSize = true;
            lblBeschreibung.Font = new Font( "Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0 );
            lblBeschreibung.ForeColor = Color.FromArgb( 149, 149, 149 );
            lblBeschreibung.Location = new Point( 90, 34 );
            lblBeschreibung.Name = "lblBeschreibung";
            lblBeschreibung.Size = new Size( 246, 13 );
            lblBeschreibung.TabIndex = 2;
            lblBeschreibung.Text = "Bitte wählen Sie die gewünschte Vorlage aus.";

            lblVorlage.AutoSize = true;
            lblVorlage.Location = new Point( 12, 72 );
            lblVorlage.Name = "lblVorlage";
            lblVorlage.Size = new Size( 74, 13 );
            lblVorlage.TabIndex = 1;
            lblVorlage.Text = "Druckvorlage:";

            ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox.FormattingEnabled = true;
            ComboBox.Location = new Point( 92, 69 );
            ComboBox.Name = "ComboBox";
            ComboBox.Size = new Size( 258, 21 );
            ComboBox.TabIndex = 2;

            btnCancel.Location = new Point( 275, 97 );
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size( 75, 23 );
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Abbrechen";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            btnOK.Location = new Point( 194, 97 );
            btnOK.Name = "btnOK";
            btnOK.Size = new Size( 75, 23 );
            btnOK.TabIndex = 4;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;

            AutoScaleDimensions = new SizeF( 6f, 13f );
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size( 362, 129 );
            Controls.Add( btnOK );
            Controls.Add( btnCancel );
            Controls.Add( ComboBox );
            Controls.Add( lblVorlage );
            Controls.Add( panelHeader );
            Icon = (Icon)resources.GetObject( "$this.Icon" );
            MaximizeBox = false;
            MaximumSize = new Size( 378, 167 );
            MinimumSize = new Size( 378, 167 );
            Name = "DruckVorlage";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Druckvorlage";
            panelHeader.ResumeLayout( false );
            panelHeader.PerformLayout();
            ( (ISupportInitialize)pictureBoxLogo ).EndInit();
            ResumeLayout( false );
            PerformLayout();
        }
    }


}

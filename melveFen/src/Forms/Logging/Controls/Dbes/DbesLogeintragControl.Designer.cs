namespace melveFen.Forms.Logging.Controls.Dbes
{
    partial class DbesLogeintragControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private DbesLogeintragFilterControl ctrlFilter;
        private CYLATRO.Common.Forms.ListView.DataListView lvEinträge;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TableLayoutPanel tlpDetails;
        private System.Windows.Forms.TextBox tbMessage;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblExtendendMessage;
        private System.Windows.Forms.TextBox tbExtendedMessage;
        private System.ComponentModel.IContainer components;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Initializes the component.
        /// </summary>

        private void InitializeComponent()
        {
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            ctrlFilter = new DbesLogeintragFilterControl();
            lvEinträge = new CYLATRO.Common.Forms.ListView.DataListView();
            lblStatus = new System.Windows.Forms.Label();
            tlpDetails = new System.Windows.Forms.TableLayoutPanel();
            tbMessage = new System.Windows.Forms.TextBox();
            lblMessage = new System.Windows.Forms.Label();
            lblExtendendMessage = new System.Windows.Forms.Label();
            tbExtendedMessage = new System.Windows.Forms.TextBox();
            tlpMain.SuspendLayout();
            tlpDetails.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            tlpMain.Controls.Add( ctrlFilter, 0, 0 );
            tlpMain.Controls.Add( lvEinträge, 0, 1 );
            tlpMain.Controls.Add( lblStatus, 0, 2 );
            tlpMain.Controls.Add( tlpDetails, 0, 3 );
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point( 0, 0 );
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 4;
            tlpMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            tlpMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 80F ) );
            tlpMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            tlpMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
            tlpMain.Size = new System.Drawing.Size( 1096, 530 );
            tlpMain.TabIndex = 0;
            // 
            // ctrlFilter
            // 
            ctrlFilter.AutoSize = true;
            ctrlFilter.DataSource = null;
            ctrlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlFilter.Location = new System.Drawing.Point( 3, 3 );
            ctrlFilter.Name = "ctrlFilter";
            ctrlFilter.Size = new System.Drawing.Size( 1090, 28 );
            ctrlFilter.TabIndex = 0;
            // 
            // lvEinträge
            // 
            lvEinträge.AllowRearrangingDragAndDrop = false;
            lvEinträge.AutoSelectAddedItem = true;
            lvEinträge.AutoSelectFirstItem = true;
            lvEinträge.AutoSelectNextItemAfterRemoval = true;
            lvEinträge.CheckBoxes = false;
            lvEinträge.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            lvEinträge.DataMember = string.Empty;
            lvEinträge.DataSource = null;
            lvEinträge.Dock = System.Windows.Forms.DockStyle.Fill;
            lvEinträge.EditCommand = null;
            lvEinträge.EmptyListMessage = "Keine Einträge vorhanden.";
            lvEinträge.Filter = null;
            lvEinträge.InfoText = null;
            lvEinträge.IsLoading = false;
            lvEinträge.Location = new System.Drawing.Point( 3, 37 );
            lvEinträge.MultiSelect = true;
            lvEinträge.Name = "lvEinträge";
            lvEinträge.RemoveCommand = null;
            lvEinträge.SelectedItem = null;
            lvEinträge.Size = new System.Drawing.Size( 1090, 380 );
            lvEinträge.TabIndex = 1;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lblStatus.Location = new System.Drawing.Point( 3, 420 );
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size( 1090, 13 );
            lblStatus.TabIndex = 2;
            lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tlpDetails
            // 
            tlpDetails.ColumnCount = 2;
            tlpDetails.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            tlpDetails.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            tlpDetails.Controls.Add( tbMessage, 0, 1 );
            tlpDetails.Controls.Add( lblMessage, 0, 0 );
            tlpDetails.Controls.Add( lblExtendendMessage, 1, 0 );
            tlpDetails.Controls.Add( tbExtendedMessage, 1, 1 );
            tlpDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpDetails.Location = new System.Drawing.Point( 3, 436 );
            tlpDetails.Name = "tlpDetails";
            tlpDetails.RowCount = 2;
            tlpDetails.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            tlpDetails.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            tlpDetails.Size = new System.Drawing.Size( 1090, 91 );
            tlpDetails.TabIndex = 3;
            // 
            // tbMessage
            // 
            tbMessage.BackColor = System.Drawing.SystemColors.Window;
            tbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            tbMessage.Location = new System.Drawing.Point( 3, 16 );
            tbMessage.Multiline = true;
            tbMessage.Name = "tbMessage";
            tbMessage.ReadOnly = true;
            tbMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            tbMessage.Size = new System.Drawing.Size( 539, 72 );
            tbMessage.TabIndex = 0;
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMessage.Location = new System.Drawing.Point( 3, 0 );
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size( 539, 13 );
            lblMessage.TabIndex = 2;
            lblMessage.Text = "Meldung";
            lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExtendendMessage
            // 
            lblExtendendMessage.AutoSize = true;
            lblExtendendMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            lblExtendendMessage.Location = new System.Drawing.Point( 548, 0 );
            lblExtendendMessage.Name = "lblExtendendMessage";
            lblExtendendMessage.Size = new System.Drawing.Size( 539, 13 );
            lblExtendendMessage.TabIndex = 3;
            lblExtendendMessage.Text = "(E.M.) Erweiterte Meldung";
            lblExtendendMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbExtendedMessage
            // 
            tbExtendedMessage.BackColor = System.Drawing.SystemColors.Window;
            tbExtendedMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            tbExtendedMessage.Location = new System.Drawing.Point( 548, 16 );
            tbExtendedMessage.Multiline = true;
            tbExtendedMessage.Name = "tbExtendedMessage";
            tbExtendedMessage.ReadOnly = true;
            tbExtendedMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            tbExtendedMessage.Size = new System.Drawing.Size( 539, 72 );
            tbExtendedMessage.TabIndex = 4;
            // 
            // DbesLogeintragControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add( tlpMain );
            Name = "DbesLogeintragControl";
            Size = new System.Drawing.Size( 1096, 530 );
            tlpMain.ResumeLayout( false );
            tlpMain.PerformLayout();
            tlpDetails.ResumeLayout( false );
            tlpDetails.PerformLayout();
            ResumeLayout( false );
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            if ( disposing )
                _einträgeManager?.Dispose();
            base.Dispose( disposing );
        }
    }
}

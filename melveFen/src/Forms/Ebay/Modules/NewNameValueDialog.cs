/*
 * Collects a name and a value in a modal form and returns DialogResult.OK only after both are
 * non-blank and the name matches none of the caller's forbidden names. The constructor builds the
 * layout, replaces the footer's buttons with OK and Abbrechen, fills both boxes and the character
 * counter, and then looks up the footer buttons to set tab order, accept button and cancel result.
 * The footer's ClickedOK event runs btnOk_Click, which either reports the first failed check
 * through the resolved IMessageWindowService or closes the form. Callers read cName and cValue
 * afterwards, and tbValue's TextChanged handler keeps the counter current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Ebay.Modules
{
    /// <summary>
    /// Modal dialog in which an eBayCategoryAttribute or eBayCategoryLocalizedAttribute can be
    /// defined with a name and a value.
    /// </summary>
    public class NewNameValueDialog : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The footer's OK button, fetched by type once InitializeFooterButtons has created it;
        /// btnOk_Click disables it while its checks run.
        /// </summary>
        private readonly Button _btnOk;
        /// <summary>
        /// Checked with Any and OrdinalIgnoreCase, so the set's own comparer is ignored and
        /// matching is always case-insensitive.
        /// </summary>
        private readonly HashSet<string> _sForbiddenNames;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private cylatroDialogHeader dh;
        private Panel panel1;
        private talteNor.cylatroTextBox tbValue;
        private talteNor.cylatroTextBox tbName;
        private Label label2;
        private Label label1;
        private cylatroDialogFooter df;
        private Label lbWordcount;
        

        /// <summary>
        /// Callers pass the names already in use as sForbiddenNames; null is treated as an empty
        /// set.
        /// </summary>
        public NewNameValueDialog(string cTextCaptionAndDialogHeader, HashSet<string>? sForbiddenNames = null, string cInitialName = "",
			string cInitialValue = "" )
        {
            // InitializeComponent must run first because it creates df, which
            // InitializeFooterButtons fills and getButton reads from.
            this.InitializeComponent();
            this.InitializeFooterButtons();
            this.DoubleBuffered = true;
            this.Text = cTextCaptionAndDialogHeader;
            this.dh.Text = cTextCaptionAndDialogHeader;
            this.tbName.Text = cInitialName;
            this.tbValue.Text = cInitialValue;
			// Set explicitly so the counter is filled even when assigning Text raises no
			// TextChanged, as with an empty initial value.
			int n = cInitialValue.Length;
            // The length fills the format's first placeholder, so an initial value of "123" shows
            // the count 3.
            this.lbWordcount.Text = string.Format(melveFen.Forms.Ebay.Resources.EbayResources.NewNameValueDialog_NewNameValueDialog__0__65, n);
            this._btnOk = df.getButton(cylatroFooterType.OK);
            // OK gets tab index 0 and Abbrechen gets 1, so OK comes first when tabbing through the
            // footer.
            this._btnOk.TabIndex = 0;
            this.AcceptButton = this._btnOk;
            Button btn = df.getButton(cylatroFooterType.Abbrechen);
            btn.TabIndex = 1;
            // Cancel closes the dialog without running any of the checks in btnOk_Click.
            btn.DialogResult = DialogResult.Cancel;
            this._sForbiddenNames = sForbiddenNames ?? new HashSet<string>();
        }



		/// <summary>
		/// Name des Attributs, also zum Beispiel "eBayCategoryAttributeId" oder "eBayCategorySpecificsValueListType"
		/// </summary>
		public string cName => this.tbName.Text;
        /// <summary>
        /// Wert des Attributs, also zum Beispiel "123" oder "AS"
        /// </summary>
        public string cValue => this.tbValue.Text;

        /// <summary>
        /// Checks run in order (name empty, name taken, value empty); only the first failure is
        /// reported and the dialog stays open. Only the last branch sets DialogResult, which closes
        /// it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Disabled while a message is shown, then re-enabled on every path below.
            _btnOk.Enabled = false;

			// A whitespace-only name counts as empty. The duplicate check compares the name
			// untrimmed, so " Size" does not match "Size".
			if ( StringHelper.isNullOrEmptyOrWhiteSpace( this.tbName.Text ) )
            {
                // The message service is resolved anew from the form's dependency resolver on each
                // click, not cached.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(melveFen.Forms.Ebay.Resources.EbayResources.NewNameValueDialog_btnOk_Click_Bitte_einen_Namen_eintragen_, null, MessageBoxButton.OK, MessageBoxIcon.Information, false);
            }
            else if (this._sForbiddenNames.Any(forbiddenName => string.Equals(forbiddenName, this.tbName.Text, StringComparison.OrdinalIgnoreCase)))
            {
                // Example: with forbidden names {"Size"}, typing "SIZE" or "size" lands here.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(melveFen.Forms.Ebay.Resources.EbayResources.NewNameValueDialog_btnOk_Click_Name_existiert_bereits_für_ein_anderes_Kategorieattribut_, null, MessageBoxButton.OK, MessageBoxIcon.Information, false);
            }
            else if (StringHelper.isNullOrEmptyOrWhiteSpace( this.tbValue.Text ) )
            {
                // Reached only when the name is non-blank and free, so a blank value is reported
                // only after the name is valid.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(melveFen.Forms.Ebay.Resources.EbayResources.NewNameValueDialog_btnOk_Click_Bitte_einen_Wert_eintragen_, null, MessageBoxButton.OK, MessageBoxIcon.Information, false);
            }
            else
            {
                // Setting DialogResult on the modal form closes it, so ShowDialog returns OK and
                // cName and cValue hold the accepted texts.
                this.DialogResult = DialogResult.OK;
            }
            this._btnOk.Enabled = true;




        }


		/// <summary>
		/// Counts characters against tbValue.MaxLength of 65, e.g. "AS" shows 2.
		/// </summary>
		private void tbValue_TextChanged( object sender, EventArgs e )
		{
			this.lbWordcount.Text = string.Format( melveFen.Forms.Ebay.Resources.EbayResources.NewNameValueDialog_tbValue_TextChanged__0__65, this.tbValue.Text.Length );
		}

        /// <summary>
        /// Cleared first so the footer holds exactly OK then Abbrechen.
        /// </summary>
        private void InitializeFooterButtons()
        {
            this.df.Buttons.Clear();
            this.df.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK });
            this.df.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Abbrechen });
        }

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
        {
            if ( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewNameValueDialog));
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			df = new privaNix.cylatroDialogFooter();
			dh = new privaNix.cylatroDialogHeader();
			panel1 = new System.Windows.Forms.Panel();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			tbValue = new talteNor.cylatroTextBox();
			tbName = new talteNor.cylatroTextBox();
			lbWordcount = new System.Windows.Forms.Label();
			tableLayoutPanel1.SuspendLayout();
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.Controls.Add(df, 0, 2);
			tableLayoutPanel1.Controls.Add(dh, 0, 0);
			tableLayoutPanel1.Controls.Add(panel1, 0, 1);
			tableLayoutPanel1.Controls.Add(lbWordcount, 1, 1);
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
			tableLayoutPanel1.Size = new System.Drawing.Size(922, 191);
			tableLayoutPanel1.TabIndex = 4;
			// 
			// df
			// 
			df.BackColor = System.Drawing.SystemColors.Control;
			tableLayoutPanel1.SetColumnSpan(df, 2);
			df.Dock = System.Windows.Forms.DockStyle.Fill;
			df.Location = new System.Drawing.Point(4, 136);
			df.Margin = new System.Windows.Forms.Padding(4);
			df.Name = "df";
			df.Size = new System.Drawing.Size(914, 51);
			df.TabIndex = 1;
			df.Text = "cylatroDialogFooter1";
			df.ClickedOK += new EventHandler(btnOk_Click);
			// 
			// dh
			// 
			dh.BackColor = System.Drawing.Color.White;
			tableLayoutPanel1.SetColumnSpan(dh, 2);
			dh.Description = string.Empty;
			dh.Dock = System.Windows.Forms.DockStyle.Fill;
			dh.HelpText = "Dokumentation";
			dh.HelpUrl = "https://guide.example/p/eb93f666/Datenaustausch_eBay_-_Informationen_zur_Schnittstelle_11";
			dh.Location = new System.Drawing.Point(0, 0);
			dh.Margin = new System.Windows.Forms.Padding(0);
			dh.Name = "dh";
			dh.Size = new System.Drawing.Size(922, 62);
			dh.TabIndex = 2;
			// 
			// panel1
			// 
			panel1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			panel1.Controls.Add(label2);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(tbValue);
			panel1.Controls.Add(tbName);
			panel1.Location = new System.Drawing.Point(4, 66);
			panel1.Margin = new System.Windows.Forms.Padding(4);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(862, 62);
			panel1.TabIndex = 0;
			// 
			// label2
			// 
			label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(11, 37);
			label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(42, 17);
			label2.TabIndex = 3;
			label2.Text = "Wert:";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(4, 7);
			label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(49, 17);
			label1.TabIndex = 2;
			label1.Text = "Name:";
			// 
			// tbValue
			// 
			tbValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tbValue.BackColor = System.Drawing.Color.White;
			tbValue.CountDecimalPlaces = 0;
			tbValue.ExecuteSQLOnEmptyEnter = false;
			tbValue.Filter = null;
			tbValue.ForeColor = System.Drawing.Color.Black;
			tbValue.initialValue = null;
			tbValue.cylatroListViewEx = null;
			tbValue.Location = new System.Drawing.Point(63, 33);
			tbValue.Margin = new System.Windows.Forms.Padding(4);
			tbValue.MaxLength = 65;
			tbValue.Name = "tbValue";
			tbValue.Numeric = false;
			tbValue.OnlyThrowBeforeClicked = false;
			tbValue.Required = false;
			tbValue.Size = new System.Drawing.Size(794, 23);
			tbValue.TabIndex = 1;
			tbValue.UseClearBox = false;
			tbValue.ValidateOnBlur = false;
			tbValue.Validation = privaNix.ValidationType.none;
			tbValue.TextChanged += tbValue_TextChanged;
			// 
			// tbName
			// 
			tbName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tbName.BackColor = System.Drawing.Color.White;
			tbName.CountDecimalPlaces = 0;
			tbName.ExecuteSQLOnEmptyEnter = false;
			tbName.Filter = null;
			tbName.ForeColor = System.Drawing.Color.Black;
			tbName.initialValue = null;
			tbName.cylatroListViewEx = null;
			tbName.Location = new System.Drawing.Point(63, 4);
			tbName.Margin = new System.Windows.Forms.Padding(4);
			tbName.Name = "tbName";
			tbName.Numeric = false;
			tbName.OnlyThrowBeforeClicked = false;
			tbName.Required = false;
			tbName.Size = new System.Drawing.Size(794, 23);
			tbName.TabIndex = 0;
			tbName.UseClearBox = false;
			tbName.ValidateOnBlur = false;
			tbName.Validation = privaNix.ValidationType.none;
			// 
			// lbWordcount
			// 
			lbWordcount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			lbWordcount.Location = new System.Drawing.Point(873, 99);
			lbWordcount.Name = "lbWordcount";
			lbWordcount.Size = new System.Drawing.Size(46, 33);
			lbWordcount.TabIndex = 0;
			// 
			// NewNameValueDialog
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			ClientSize = new System.Drawing.Size(914, 181);
			Controls.Add(tableLayoutPanel1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			Margin = new System.Windows.Forms.Padding(4);
			MaximumSize = new System.Drawing.Size(1327, 1220);
			Name = "NewNameValueDialog";
			tableLayoutPanel1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Forms
{
	using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe;

	using melveFen.Forms.Marktplatzverwaltung.Resources;

	using talteNor.Binding;

	using CYLATRO.Wawi.Contracts;

	public partial class AmazonBestellverwaltungFilterControl : CYLATRO.Wawi.Contracts.ILocalizable
	{
		private talteNor.Binding.ObjectBinder<melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Forms.AmazonBestellverwaltungFilterControl, prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe.AmazonBestellungsFilter> _ObjectBinder;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Forms.AmazonBestellverwaltungFilterControl));
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			comboBoxAmazonUser = new System.Windows.Forms.ComboBox();
			searchTextBoxBestellNrEtc = new privaNix.SearchTextBox();
			buttonRefresh = new System.Windows.Forms.Button();
			buttonClear = new System.Windows.Forms.Button();
			errorProvider = new System.Windows.Forms.ErrorProvider(components);
			tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
			SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.Controls.Add(comboBoxAmazonUser, 0, 0);
			tableLayoutPanel1.Controls.Add(searchTextBoxBestellNrEtc, 0, 1);
			tableLayoutPanel1.Controls.Add(buttonRefresh, 1, 0);
			tableLayoutPanel1.Controls.Add(buttonClear, 2, 0);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Size = new System.Drawing.Size(260, 66);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// comboBoxAmazonUser
			// 
			comboBoxAmazonUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxAmazonUser.FormattingEnabled = true;
			comboBoxAmazonUser.Location = new System.Drawing.Point(3, 3);
			comboBoxAmazonUser.Name = "comboBoxAmazonUser";
			comboBoxAmazonUser.Size = new System.Drawing.Size(200, 21);
			comboBoxAmazonUser.TabIndex = 0;
			// 
			// searchTextBoxBestellNrEtc
			// 
			searchTextBoxBestellNrEtc.CueText = "BestellNr/Käufer/Empfänger";
			searchTextBoxBestellNrEtc.Location = new System.Drawing.Point(3, 30);
			searchTextBoxBestellNrEtc.Name = "searchTextBoxBestellNrEtc";
			searchTextBoxBestellNrEtc.Size = new System.Drawing.Size(200, 20);
			searchTextBoxBestellNrEtc.TabIndex = 2;
			searchTextBoxBestellNrEtc.Search += searchTextBoxBestellNrEtc_Search;
			// 
			// buttonRefresh
			// 
			buttonRefresh.BackColor = System.Drawing.SystemColors.Control;
			buttonRefresh.Image = melveFen.Properties.Resources.refresh;
			buttonRefresh.Location = new System.Drawing.Point(209, 3);
			buttonRefresh.Name = "buttonRefresh";
			buttonRefresh.Size = new System.Drawing.Size(20, 21);
			buttonRefresh.TabIndex = 3;
			buttonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			buttonRefresh.UseVisualStyleBackColor = true;
			buttonRefresh.Click += buttonRefresh_Click;
			// 
			// buttonClear
			// 
			buttonClear.BackColor = System.Drawing.SystemColors.Control;
			buttonClear.Image = ((System.Drawing.Image)(resources.GetObject("buttonClear.Image")));
			buttonClear.Location = new System.Drawing.Point(235, 3);
			buttonClear.Name = "buttonClear";
			buttonClear.Size = new System.Drawing.Size(20, 21);
			buttonClear.TabIndex = 1;
			buttonClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			buttonClear.UseVisualStyleBackColor = true;
			buttonClear.Click += buttonClear_Click;
			// 
			// errorProvider
			// 
			errorProvider.ContainerControl = this;
			// 
			// AmazonBestellverwaltungFilterControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			Controls.Add(tableLayoutPanel1);
			Name = "AmazonBestellverwaltungFilterControl";
			Size = new System.Drawing.Size(260, 66);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ComboBox comboBoxAmazonUser;
		private privaNix.SearchTextBox searchTextBoxBestellNrEtc;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.ErrorProvider errorProvider;
	}
}

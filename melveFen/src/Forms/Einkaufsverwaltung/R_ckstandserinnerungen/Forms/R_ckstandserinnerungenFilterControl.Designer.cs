using System.Diagnostics.CodeAnalysis;

namespace melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Forms
{
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "ArrangeThisQualifier")]
	[SuppressMessage("ReSharper", "RedundantNameQualifier")]
	[SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
	[SuppressMessage("ReSharper", "RedundantUsingDirective")]
	[SuppressMessage("ReSharper", "RedundantAssignment")]
	[SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
	[SuppressMessage("ReSharper", "ConvertConstructorToMemberInitializers")]
	[SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
	[SuppressMessage("ReSharper", "MergeConditionalExpression")]
	partial class RückstandserinnerungenFilterControl
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.UIP_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.UIP_LieferantComboBox = new System.Windows.Forms.ComboBox();
			this.UIP_StatusComboBox = new System.Windows.Forms.ComboBox();
			this.UIP_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.UIP_TableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UIP_ErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// UIP_TableLayoutPanel
			// 
			this.UIP_TableLayoutPanel.AutoSize = true;
			this.UIP_TableLayoutPanel.ColumnCount = 3;
			this.UIP_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.UIP_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.UIP_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.UIP_TableLayoutPanel.Controls.Add(this.UIP_LieferantComboBox, 1, 0);
			this.UIP_TableLayoutPanel.Controls.Add(this.UIP_StatusComboBox, 2, 0);
			this.UIP_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UIP_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.UIP_TableLayoutPanel.Name = "UIP_TableLayoutPanel";
			this.UIP_TableLayoutPanel.RowCount = 1;
			this.UIP_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.UIP_TableLayoutPanel.Size = new System.Drawing.Size(1109, 32);
			this.UIP_TableLayoutPanel.TabIndex = 0;
			// 
			// UIP_LieferantComboBox
			// 
			this.UIP_LieferantComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UIP_LieferantComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.UIP_LieferantComboBox.FormattingEnabled = true;
			this.UIP_LieferantComboBox.Location = new System.Drawing.Point(858, 3);
			this.UIP_LieferantComboBox.Name = "UIP_LieferantComboBox";
			this.UIP_LieferantComboBox.Size = new System.Drawing.Size(121, 21);
			this.UIP_LieferantComboBox.TabIndex = 0;
			// 
			// UIP_StatusComboBox
			// 
			this.UIP_StatusComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UIP_StatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.UIP_StatusComboBox.FormattingEnabled = true;
			this.UIP_StatusComboBox.Location = new System.Drawing.Point(985, 3);
			this.UIP_StatusComboBox.Name = "UIP_StatusComboBox";
			this.UIP_StatusComboBox.Size = new System.Drawing.Size(121, 21);
			this.UIP_StatusComboBox.TabIndex = 1;
			// 
			// UIP_ErrorProvider
			// 
			this.UIP_ErrorProvider.ContainerControl = this;
			// 
			// RückstandserinnerungenFilterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.UIP_TableLayoutPanel);
			this.Name = "RückstandserinnerungenFilterControl";
			this.Size = new System.Drawing.Size(1109, 32);
			this.UIP_TableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.UIP_ErrorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.TableLayoutPanel UIP_TableLayoutPanel;
		private System.Windows.Forms.ComboBox UIP_LieferantComboBox;
		private System.Windows.Forms.ComboBox UIP_StatusComboBox;
		private System.Windows.Forms.ErrorProvider UIP_ErrorProvider;

	}
}

using CYLATRO.WPF.Extensions;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Belegupload;

partial class ScxBeleguploadRechnungskorrekturPdf
{
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	private System.Windows.Forms.Integration.ElementHost wpfHost;

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			wpfHost.DisposeElementHost();

			components?.Dispose();
		}

		base.Dispose(disposing);
	}

	#region Vom Komponenten-Designer generierter Code

	/// <summary>
	/// Erforderliche Methode für die Designerunterstützung. 
	/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	/// </summary>
	private void InitializeComponent()
	{
		wpfHost = new System.Windows.Forms.Integration.ElementHost();
		SuspendLayout();
		// 
		// wpfHost
		// 
		wpfHost.Dock = System.Windows.Forms.DockStyle.Fill;
		wpfHost.Location = new System.Drawing.Point(0, 0);
		wpfHost.Name = "wpfHost";
		wpfHost.Size = new System.Drawing.Size(150, 150);
		wpfHost.TabIndex = 0;
		wpfHost.Text = "elementHost";
		wpfHost.Child = null;
		// 
		// ScxBeleguploadRechnungPdf
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(wpfHost);
		Name = "ScxBeleguploadRechnungPdf";
		ResumeLayout(false);
	}

	#endregion
}

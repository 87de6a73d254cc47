using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Shared.Extensions;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Common;

/// <summary>
/// Common form
/// </summary>
public class ZaBaseForm : BaseForm
{
	/// <summary>
	/// Initialisiert eine neue Instanz der <see cref="ZaBaseForm"/> Klasse.
	/// </summary>
	public ZaBaseForm()
	{
		// Font and scaling are set before InitializeComponent, which then sets AutoScaleDimensions
		// to 6x13 again.
		Font = SystemFonts.MessageBoxFont;
		AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);

		InitializeComponent();
	}

	/// <summary>
	///   Liefert oder setzt die Textinhalt dieser Form.
	/// </summary>
	/// <value>
	///   Der Texteinhalt der Form.
	/// </value>
	/// <returns>Der Texteinhalt der Form.</returns>
	public override string Text
	{
		get => base.Text;
		set => SetText(value);
	}

	private void SetText(string text)
	{
		base.Text = text;

		// The classic header has priority; the WPF header is only updated when there is no classic
		// header. Only direct child controls are searched.
		var classicHeader = Controls.OfType<cylatroDialogHeader>().FirstOrDefault();
		if (classicHeader is not null)
		{
			classicHeader.Text = text;
			return;
		}

		var wpfHeader = Controls.OfType<WPF.DialogHeader.DialogHeader>().FirstOrDefault();
		if (wpfHeader is not null)
			wpfHeader.Text = text;
	}

	private static IEnumerable<Control> GetChildControls(Control control)
	{
		// Depth-first walk that yields the control itself first and then every descendant, so the
		// form itself is included.
		return control.Yield().Concat(control.Controls.Cast<Control>().SelectMany(GetChildControls));
	}

	/// <inheritdoc />
	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);

		// The footer is attached in OnShown, once the controls exist; it can be nested at any
		// depth, and only the first footer found is used.
		var footer = GetAllControls().OfType<cylatroDialogFooter>().FirstOrDefault();
		footer?.AssignToForm(this);
	}

	/// <summary>
	/// Alle Controls dieser Form
	/// </summary>
	/// <returns>Alle Controls dieser Form</returns>
	protected IEnumerable<Control> GetAllControls()
	{
		return GetChildControls(this);
	}

	private void InitializeComponent()
	{
		SuspendLayout();
		// 
		// ZaBaseForm
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		ClientSize          = new System.Drawing.Size(584, 361);
		Name                = nameof(ZaBaseForm);
		StartPosition       = System.Windows.Forms.FormStartPosition.CenterParent;
		ResumeLayout(false);
	}
}

/*
 * Hint view exposing its main and hint controls, editable hint text, optional OK and Cancel
 * callbacks, and Close.
 */
using System;
using System.Windows.Forms;

namespace melveFen.Forms.TorveTo.Forms.Hinweis;

public interface IHinweisView
{
	Control MainView { get; }
	Control HinweisControl { get; }
	string Hinweis { get; set; }
	Action? PressedOkAction { get; set; }
	Action? PressedCancelAction { get; set; }

	void Close ();
}

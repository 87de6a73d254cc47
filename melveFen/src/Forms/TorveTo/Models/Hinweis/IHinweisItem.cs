/*
 * Hint item with editable text, an optional save callback, Reset, and change notification.
 */
using System;
using System.ComponentModel;

namespace melveFen.Forms.TorveTo.Models.Hinweis;

public interface IHinweisItem : INotifyPropertyChanged
{
	string Hinweis { get; set; }
	Action? SaveHinweisAction { get; set; }
	void Reset ();
}

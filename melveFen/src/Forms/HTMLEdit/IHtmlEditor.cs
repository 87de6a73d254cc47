/*
 * Disposable modal HTML editor with a SetHtml setter and a read-only Html property, shown with or
 * without an owner window.
 */
using System;
using System.Windows.Forms;

namespace melveFen.Forms.HTMLEdit;

public interface IHtmlEditor : IDisposable
{
	string Html { get; }
	void SetHtml ( string htmlContent );
	DialogResult ShowDialog ();
	DialogResult ShowDialog ( IWin32Window owner );
}

/*
 * Puts a folder browser dialog behind an interface; SelectedPath is meaningful after ShowDialog
 * returns.
 */
using System.Windows.Forms;
using CYLATRO.Wawi.Sync.Contracts;

namespace melveFen.Classes.plattformen.AmazonListing
{
	public interface IShowDialogOfFolderBrowserDialogCaller
	{
		DialogResult ShowDialog();
		string SelectedPath { get; }
	}
}

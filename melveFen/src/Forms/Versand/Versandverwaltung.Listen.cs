using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using melveFen.Classes.CppConnector;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Versand
{
	/// <summary>
	/// The part of the old shipping window that its embedded lists call (LieferscheinListe, ArtikelAuslieferungsJournal,
	/// Auftragsliste, the pick lists): the article of a position and the refresh of the current view.
	/// </summary>
	public partial class Versandverwaltung : cylatroForm
	{
		private TreeView treeViewNavigation;
		private string actualFormIndex;
		/// <summary>
		/// Static, so every instance of this screen shares the same embedded forms. The key is the
		/// selected node's Name. A form is created on the first visit and reused afterwards, never
		/// recreated or removed here.
		/// </summary>
		private static Dictionary<string, Form> openForms = new Dictionary<string, Form>();

		/// <summary>
		/// Reloads the current embedded form through IRefreshAble, which every stored form must
		/// implement or the cast throws. If nothing is selected, selecting the first root node
		/// raises AfterSelect, and that builds and shows that entry.
		/// </summary>
		public void refreshData()
		{
			if (actualFormIndex != null && openForms.ContainsKey(actualFormIndex))
			{
				((IRefreshAble)openForms[actualFormIndex]).refreshData();
			}

			if (treeViewNavigation.SelectedNode == null && treeViewNavigation.Nodes.Count > 0)
				treeViewNavigation.SelectedNode = treeViewNavigation.Nodes[0];

			this.Anchor = (((AnchorStyles.Bottom | AnchorStyles.Right)));

		}

		/// <summary>
		/// Only the first selected row is used. A kArtikel value of 0 or less means the item no
		/// longer exists, so a message appears instead of opening the editor. With no selection
		/// nothing happens.
		/// </summary>
		public static void openArtikelAusPositionen(cylatroListViewEx oListView)
		{
			if (oListView.SelectedCYLATROObjects.Any())
			{
				if (oListView.SelectedCYLATROObjects[0].getInt("kArtikel", false) > 0)
				{
					CppConnector.Instance.ArtikelBearbeiten(oListView.SelectedCYLATROObjects[0].getInt("kArtikel", false));
					// Reloads the list after the editor call so that changes made there show up.
					oListView.refreshData(true);
				}
				else
					privaNix.cylatroMessageBox.Show("ACHTUNG! Der Artikel wurde aus der WaWi gelöscht.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}
	}
}

using privaNix;
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
	/// <summary>
	/// Userscontrol zeigt an und passt users_artikel_webshop_aktiv.nAktiv
	/// </summary>
	public partial class ArtikelWebShopAktivUserControl : cylatroUserControl
	{
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ArtikelWebShopAktivUserControl"/> Klasse.
        /// </summary>
		public ArtikelWebShopAktivUserControl()
		{
			// The panel has a web shop list above and an "Aktiv" checkbox below, laid out by the
			// designer.
			InitializeComponent();
		}
	}
}

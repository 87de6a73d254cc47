/*
 * Requests site metadata for site id 77 for the first stored eBay user during the update. When no
 * user exists, nothing is requested. When the call fails, one error dialog tells the user which
 * manual steps to take after the update.
 */
using privaNix;
using prireTec.classes.solsaTec;
using prireTec.cylatroVersionHandling;
using lormeDor;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    [UsedImplicitly]
	internal class EbayGetSiteMetaGer : IUpdateTaskSilent
	{
		private readonly TaltaTorress _taltaTorress = new TaltaTorress
        {
            StatusMessage = "Metadaten für den deutschen eBay-Marktplatz werden heruntergeladen."
        };

		public IProgress Progress => _taltaTorress;

		public VersionCYLATRO StartVersion => new VersionCYLATRO( "0.9.9960" );

		public int Sort => 1;

		public void Run()
		{
			var user = cylatroEbay_userList.FindFirst(1).SingleOrDefault();
			if( user != null )
			{
				// ShowMessageBox = false suppresses the call's own message box, leaving error
				// reporting to the Successful check below.
				var siteMetas = new plattformen.calls.ebay.CallEbayHol_XX_SiteMetas( user, 77 )
                {
                    ShowMessageBox = false
                };
				siteMetas.execute();

				if( !siteMetas.Successful )
				{
					cylatroMessageBox.Show( "Herunterladen der Metadaten für den deutschen eBay-Marktplatz fehlgeschlagen." +
                        " Bitte führen Sie nach dem Versions-Update einen manuellen eBay-Abgleich durch und setzen Sie unter Marktplatz/eBay über den Massenupdater die Rückgabe-Optionen " +
                        "(oder alternativ eine Rahmenbedingung für Rückgabe) für sämtliche laufenden Angebote und Vorlagen.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}

			// Progress reaches 100 on every path, including when no user was found.
			_taltaTorress.PercentComplete = 100;
		}
	}
}

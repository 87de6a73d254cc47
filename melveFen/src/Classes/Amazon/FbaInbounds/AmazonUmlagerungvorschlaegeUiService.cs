using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Umlagerung;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.Umlagerung;
using melveFen.Forms.Umlagerung;

namespace melveFen.Classes.Amazon.FbaInbounds
{
    /// <summary>
    /// The FBA suggestions dialog of the transfer editor (<see cref="UmlagerungFBAVorschlaege" />) for the Amazon account of the
    /// target warehouse: confirmed, its suggestions with a quantity to transfer are handed to the editor.
    /// </summary>
    public class AmazonUmlagerungvorschlaegeUiService : IAmazonUmlagerungvorschlaegeUiService
    {
        public IEnumerable<IAmazonUmlagerungVorschlagResultEntity> UmlagerungVorschlaege { get; private set; } = Enumerable.Empty<IAmazonUmlagerungVorschlagResultEntity>();

        public bool ShowDialog(AmazonUserKey amazonUser, WarenlagerKey quellLager, WarenlagerKey zielLager)
        {
            using (var dialog = new UmlagerungFBAVorschlaege(amazonUser.GetIdentifier(), quellLager.GetIdentifier(), zielLager.GetIdentifier()))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                UmlagerungVorschlaege = dialog.Vorschlaege.Where(vorschlag => vorschlag.Menge > 0).ToList();
                return true;
            }
        }
    }
}

using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Umlagerung;

namespace CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.Umlagerung
{
    /// <summary>
    /// The dialog that suggests the positions of an FBA transfer from the source into the Amazon warehouse.
    /// </summary>
    public interface IAmazonUmlagerungvorschlaegeUiService
    {
        /// <summary>Shows the dialog; true when it was confirmed, with its suggestions in <see cref="UmlagerungVorschlaege"/>.</summary>
        bool ShowDialog(AmazonUserKey amazonUser, WarenlagerKey quellLager, WarenlagerKey zielLager);

        IEnumerable<IAmazonUmlagerungVorschlagResultEntity> UmlagerungVorschlaege { get; }
    }
}

/*
 * Two modes, Default and Stueckliste; Default is the zero value.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.BestandsUebersicht;

public enum LieferantenBestandModus
{
    Default,

    Stueckliste
}

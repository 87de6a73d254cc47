/*
 * Order types with explicit values 1 to 6; no member has the default value 0.
 */
namespace melveFen.Models.MVCModels.Filter.BestellVorschlaege
{
	public enum AuftragsTyp
	{
		Standardauftrag = 1,
		Korrekturbuchung = 2,
		Umlagerung = 3,
		Dropshipping = 4,
		Fullfilment = 5,
		FBA = 6
	}
}

/*
 * Names six image kinds with explicit integer values 0 through 5, so each value stays fixed.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration
{
	internal enum Bildtyp
	{
		Artikelbild = 0,
		Eigenschaftwertbild = 1,
		Merkmalbild = 2,
		Merkmalwertbild = 3,
		Kategoriebild = 4,
		Herstellerbild = 5
	}
}

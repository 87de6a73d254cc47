/*
 * Static predicates and key selectors, plus three small helper classes, that the LieferscheinGUI
 * partial class can hand to LINQ calls as delegates. The FormularHatDruckvorlagen methods test
 * whether a cylatroFormular's DruckVorlagen has any element. The LieferscheinSchluessel methods
 * return kLieferschein. The IstLagerOhneLagerplatzverwaltung methods load a warehouse by key and
 * test its nLagerplatzVerwaltung. Each helper class keeps one value in a public field, which must
 * be set before its method runs.
 */
using System.Linq;
using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinGUI : talteNor.cylatroForm.cylatroForm
    {
    
		/// <summary>
		/// An empty DruckVorlagen gives false. The eight FormularHatDruckvorlagen variants have the
		/// same body, so a change made to one does not reach the others.
		/// </summary>
		private static bool FormularHatDruckvorlagen1(cylatroFormular c)
		{
			return c.DruckVorlagen.Any();
		}

		private static bool FormularHatDruckvorlagen2(cylatroFormular c)
		{
			return c.DruckVorlagen.Any();
		}

		private static bool FormularHatDruckvorlagen3(cylatroFormular c)
		{
			return c.DruckVorlagen.Any();
		}

		private static bool FormularHatDruckvorlagen4(cylatroFormular c)
		{
			return c.DruckVorlagen.Any();
		}

		private static bool FormularHatDruckvorlagen5(cylatroFormular c)
		{
			return c.DruckVorlagen.Any();
		}

		/// <summary>
		/// Key selector that returns kLieferschein unchanged, exactly as LieferscheinSchluessel2
		/// does.
		/// </summary>
		private static int LieferscheinSchluessel1(cylatroLieferschein c)
		{
			return c.kLieferschein;
		}

		private static bool FormularHatDruckvorlagen6(cylatroFormular c)
		{
			return c.DruckVorlagen.Any();
		}

		private static bool FormularHatDruckvorlagen7(cylatroFormular c)
		{
			return c.DruckVorlagen.Any();
		}

		private static bool FormularHatDruckvorlagen8(cylatroFormular c)
		{
			return c.DruckVorlagen.Any();
		}

		/// <summary>
		/// Builds a fresh cylatroWarenlager from the key on each call; only a value of exactly 0
		/// counts.
		/// </summary>
		private static bool IstLagerOhneLagerplatzverwaltung1(cylatroWarenlagerplatzartikel c)
		{
			return new cylatroWarenlager(c.kWarenLager).nLagerplatzVerwaltung == 0;
		}

		private static int LieferscheinSchluessel2(cylatroLieferschein c)
		{
			return c.kLieferschein;
		}

		/// <summary>
		/// Same test as IstLagerOhneLagerplatzverwaltung1. Every call creates a cylatroWarenlager,
		/// so filtering n items builds n warehouse objects.
		/// </summary>
		private static bool IstLagerOhneLagerplatzverwaltung2(cylatroWarenlagerplatzartikel c)
		{
			return new cylatroWarenlager(c.kWarenLager).nLagerplatzVerwaltung == 0;
		}

		private static bool IstKeinDropshippingLieferant(cylatroLieferant c)
		{
			return !c.IstDropshippingLieferant;
		}

		/// <summary>
		/// Only a kArtikel of exactly 0 counts. Any other value, including a negative one, returns
		/// false.
		/// </summary>
		private static bool IstPositionOhneArtikel(cylatroLieferscheinpos c)
		{
			return c.Artikel.kArtikel == 0;
		}

		private static bool IstLagerOhneLagerplatzverwaltung3(cylatroWarenlagerplatzartikel c)
		{
			return new cylatroWarenlager(c.kWarenLager).nLagerplatzVerwaltung == 0;
		}

		/// <summary>
		/// Matches only when cModus equals SettingModusA and cControl equals oControl's name.
		/// oControl must be set first, or the name lookup fails once cModus matches.
		/// </summary>
		private sealed class ControlSettingSucheA
		{
			public Control oControl;

			public bool PasstZuControl(cylatroLieferscheinsetting oCandidateSetting)
			{
				return string.Equals(oCandidateSetting.cModus, SettingModusA) && string.Equals(oCandidateSetting.cControl, oControl.Name);
			}
		}

		/// <summary>
		/// Differs from ControlSettingSucheA only in comparing cModus with SettingModusB.
		/// </summary>
		private sealed class ControlSettingSucheB
		{
			public Control oControl;

			public bool PasstZuControl(cylatroLieferscheinsetting oCandidateSetting)
			{
				return string.Equals(oCandidateSetting.cModus, SettingModusB) && string.Equals(oCandidateSetting.cControl, oControl.Name);
			}
		}

		/// <summary>
		/// IstImLager keeps items whose kWarenLager equals the stored key. If the field is left at
		/// its default of 0, it matches items with key 0.
		/// </summary>
		private sealed class WarenlagerFilter
		{
			public int kWarenLager;

			public bool IstImLager(cylatroWarenlagerplatzartikel oArtikel)
			{
				return oArtikel.kWarenLager == kWarenLager;
			}
		}
    }
}

/*
 * Supplies the localized description text for user rights in the rights administration, with one
 * static string property per right. Each getter passes its own integer literal to
 * btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA and hands the result to
 * ResourceManager.GetString as the resource name, together with resourceCulture. Apart from that
 * call, the getters share only the class members ResourceManager and resourceCulture, and each
 * getter reads both again on every access. No getter calls another or depends on another having
 * run first, so they can be read in any order and any number of times.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Resources;

namespace melveFen.Forms.Rechteverwaltung.Resources
{
	public partial class RechtResources
	{
		/// <summary>
		/// Each property returns the localized text for one user right in the rights
		/// administration. The number in the name keeps properties apart even when their texts read
		/// alike, so refer to the numbered name rather than the wording. Properties are listed in
		/// string order of their names, which is why 26 falls between 259 and 260. Keep that order
		/// when adding entries.
		/// </summary>
		public static string Recht_Description_254_Versandklassen
		{
			// NoInlining keeps this getter as its own method, so the JIT never folds the lookup
			// into the caller. Every getter in this class carries the same attribute; keep it on
			// any property added here.
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// ResourceManager.GetString returns null when no entry matches the key for the
				// requested culture or any of its fallbacks, so callers must handle a null
				// description. If the culture argument is null, the current UI culture of the
				// calling thread decides the language. The lookup runs on every access because
				// nothing here caches the result.
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1450966), resourceCulture);
			}
		}

		/// <summary>
		/// The integer below is a literal and is not worked out from 255. Renumbering the property
		/// therefore leaves the lookup unchanged, because which entry it reads depends on the
		/// literal alone.
		/// </summary>
		public static string Recht_Description_255_PacktischWMSAusgabe
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// GetString throws ArgumentNullException when the name it receives is null.
				// Whatever ol99ukmDA returns for this literal must therefore be a non-null string
				// for the getter to return a value rather than throw.
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451042), resourceCulture);
			}
		}

		/// <summary>
		/// 256 and 316 share the CYLATRO prefix but pass different literals to ol99ukmDA. Their
		/// texts are looked up independently and can differ.
		/// </summary>
		public static string Recht_Description_256_CYLATROShippingLabels
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// If the entry GetString finds under this name holds something other than a
				// string, the call throws InvalidOperationException instead of returning a value.
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451128), resourceCulture);
			}
		}

		/// <summary>
		/// 257 and 258 sit side by side only because their numbers are adjacent. Placement in this
		/// class follows the name order, not the meaning of the right.
		/// </summary>
		public static string Recht_Description_257_VersanddatenExport
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Each read performs a fresh lookup. The result can therefore differ between two
				// reads if resourceCulture changes in between, or, when resourceCulture is null,
				// if the thread's UI culture changes.
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451210), resourceCulture);
			}
		}

		public static string Recht_Description_258_VersanddatenImport
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// When neither the requested culture nor any fallback yields a usable resource set
				// and no neutral resources exist, GetString throws
				// MissingManifestResourceException rather than returning null.
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451294), resourceCulture);
			}
		}

		/// <summary>
		/// This is one of three rights described as returns (259, 319 and 324). Each uses its own
		/// resource key, so changing one text leaves the others as they are.
		/// </summary>
		public static string Recht_Description_259_Retouren
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The argument differs from the one in every other getter. Reusing another
				// property's argument would show that property's text under this right.
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451378), resourceCulture);
			}
		}

		/// <summary>
		/// Worked order: 259 and 26 first differ at their second character, 5 against 6, so 259
		/// comes first. 26 and 260 share "26", and then the underscore after 26 meets the 0 of 260.
		/// The underscore sorts first in this order, so 26 precedes 260.
		/// </summary>
		public static string Recht_Description_26_Lagerplaetzeeditieren
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451442), resourceCulture);
			}
		}

		/// <summary>
		/// A new right 2600 would go after 260 and before 261. The underscore of 260 sorts before
		/// the 0 of 2600, and 2600 against 261 first differs at the third character, 0 against 1.
		/// </summary>
		public static string Recht_Description_260_Seriennummern
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451530), resourceCulture);
			}
		}

		/// <summary>
		/// 261 passes its own literal and reads nothing from its neighbors. Removing 260 or 262
		/// does not change what this getter returns.
		/// </summary>
		public static string Recht_Description_261_Gruende
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Whatever resourceCulture holds at the moment of the call decides the language.
				// The same value steers this getter and every other getter in the class at once.
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451604), resourceCulture);
			}
		}

		/// <summary>
		/// 262 and 321 both concern a status by name, but they pass different literals to
		/// ol99ukmDA. Editing the text found for one leaves the lookup of the other untouched.
		/// </summary>
		public static string Recht_Description_262_Status
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451666), resourceCulture);
			}
		}

		/// <summary>
		/// The getter only supplies display text. Nothing here grants, checks or stores a right, so
		/// changing a text never changes what a user may do.
		/// </summary>
		public static string Recht_Description_263_Marktplaetze
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451726), resourceCulture);
			}
		}

		/// <summary>
		/// 264, 266, 271 and 277 carry platform names in their property names. As with every other
		/// property, the name only labels the property, and the lookup is fixed by the literal
		/// alone.
		/// </summary>
		public static string Recht_Description_264_Amazon
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451798), resourceCulture);
			}
		}

		/// <summary>
		/// Account connection appears twice, as 265 and 272, and each reads its own resource entry.
		/// Keep both properties even though the names overlap.
		/// </summary>
		public static string Recht_Description_265_KontenAnbindung
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// This getter passes a literal different from the one used by 272. Swapping the
				// two literals would swap the texts shown under the two connection rights.
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451858), resourceCulture);
			}
		}

		public static string Recht_Description_266_AmazonLister
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1451936), resourceCulture);
			}
		}

		/// <summary>
		/// 267 and 268 are adjacent by number and pass different literals. Their texts can be
		/// maintained and translated independently.
		/// </summary>
		public static string Recht_Description_267_Variationen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452008), resourceCulture);
			}
		}

		/// <summary>
		/// The property name is part of the public surface of this class. Renaming it breaks every
		/// caller that binds to it.
		/// </summary>
		public static string Recht_Description_268_Varationswerte
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The literal here differs from the one in 267, so a change to one of the two
				// lookups never carries over to the other.
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452078), resourceCulture);
			}
		}

		public static string Recht_Description_269_Zuordnungenentfernen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452154), resourceCulture);
			}
		}

		/// <summary>
		/// Worked order: 269 and 27 first differ at their second character, 6 against 7, so 269
		/// comes first. 27 and 270 then differ where the underscore meets 0, and the underscore
		/// sorts first, so 27 comes before 270.
		/// </summary>
		public static string Recht_Description_27_Artikeluebersicht
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452242), resourceCulture);
			}
		}

		public static string Recht_Description_270_VorauswahlProduktkategorien
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452322), resourceCulture);
			}
		}

		public static string Recht_Description_271_eBay
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452424), resourceCulture);
			}
		}

		/// <summary>
		/// This is the second account connection right, next to 265. It has its own resource
		/// lookup, so the two are not interchangeable.
		/// </summary>
		public static string Recht_Description_272_KontenAnbindung
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452480), resourceCulture);
			}
		}

		/// <summary>
		/// 273 and 274 share a name stem but pass different literals. Neither property falls back
		/// to the other when its own entry is missing.
		/// </summary>
		public static string Recht_Description_273_Angebotsimport
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452558), resourceCulture);
			}
		}

		public static string Recht_Description_274_GlobaleAngebotsvorlagen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452634), resourceCulture);
			}
		}

		public static string Recht_Description_275_Designvorlagen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452728), resourceCulture);
			}
		}

		public static string Recht_Description_276_AutomBewertungen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452804), resourceCulture);
			}
		}

		public static string Recht_Description_277_eBayLogbuch
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452884), resourceCulture);
			}
		}

		/// <summary>
		/// 278, 279 and 283 all begin with the same stem. Each uses its own literal, and the shared
		/// stem links nothing in the code.
		/// </summary>
		public static string Recht_Description_278_Onlineshop
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1452954), resourceCulture);
			}
		}

		public static string Recht_Description_279_OnlineshopAnbindung
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453022), resourceCulture);
			}
		}

		/// <summary>
		/// Worked order: 279 and 28 differ at their second character, 7 against 8, so 279 comes
		/// first. 28 precedes 280 because its underscore sorts before the 0 of 280.
		/// </summary>
		public static string Recht_Description_28_Artikeleditieren
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453108), resourceCulture);
			}
		}

		public static string Recht_Description_280_Bestellungen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453186), resourceCulture);
			}
		}

		public static string Recht_Description_281_Neukunden
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453258), resourceCulture);
			}
		}

		public static string Recht_Description_282_Verfuegbarkeitsanfragen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453324), resourceCulture);
			}
		}

		public static string Recht_Description_283_OnlineshopAbgleich
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453418), resourceCulture);
			}
		}

		public static string Recht_Description_284_Komplettabgleich
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453502), resourceCulture);
			}
		}

		public static string Recht_Description_285_Sortimentstransfer
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453582), resourceCulture);
			}
		}

		public static string Recht_Description_286_Downloaddateien
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453666), resourceCulture);
			}
		}

		/// <summary>
		/// 287 gets no special handling here. Its lookup is built exactly like that of any other
		/// right, with the same culture and the same error behavior.
		/// </summary>
		public static string Recht_Description_287_Admin
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453744), resourceCulture);
			}
		}

		public static string Recht_Description_288_FirmenEMailEinstellungen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453802), resourceCulture);
			}
		}

		/// <summary>
		/// Even the right named for managing user rights only yields display text through this
		/// getter. Enforcing that right depends on code that does not run in this property.
		/// </summary>
		public static string Recht_Description_289_BenutzerRechte
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453898), resourceCulture);
			}
		}

		/// <summary>
		/// The same rule as for 26, 27 and 28 applies. 29 follows 289 because 8 is less than 9 at
		/// the second character, and it precedes 290 because its underscore sorts before 0.
		/// </summary>
		public static string Recht_Description_29_Inventur
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1453974), resourceCulture);
			}
		}

		public static string Recht_Description_290_GlobaleEinstellungen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454036), resourceCulture);
			}
		}

		/// <summary>
		/// 290 and 291 both name settings but are distinct properties with distinct literals. A
		/// caller that needs one cannot substitute the other without possibly showing another text.
		/// </summary>
		public static string Recht_Description_291_AllgemeineEinstellungen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454124), resourceCulture);
			}
		}

		public static string Recht_Description_292_Laender
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454218), resourceCulture);
			}
		}

		public static string Recht_Description_293_Postleitzahlen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454280), resourceCulture);
			}
		}

		public static string Recht_Description_294_Sprachen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454356), resourceCulture);
			}
		}

		/// <summary>
		/// Rights 292 to 296 each pass a literal of their own. Checked across the class, no two
		/// getters pass the same literal to ol99ukmDA.
		/// </summary>
		public static string Recht_Description_295_Waehrungen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454420), resourceCulture);
			}
		}

		public static string Recht_Description_296_Nummernkreise
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454488), resourceCulture);
			}
		}

		public static string Recht_Description_297_GlobaleTextbausteine
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454562), resourceCulture);
			}
		}

		/// <summary>
		/// 298 through 301 all carry a tax stem in their names, yet they are four independent
		/// lookups. Nothing in this code combines them or derives one text from another.
		/// </summary>
		public static string Recht_Description_298_Steuern
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454650), resourceCulture);
			}
		}

		public static string Recht_Description_299_Steuerverwaltung
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454712), resourceCulture);
			}
		}

		/// <summary>
		/// Worked order: 299 and 3 differ at their first character, 2 against 3, so 299 comes
		/// first. 3 comes before 30 because its underscore meets the 0 of 30 and sorts first.
		/// Comparing raw character codes would put the underscore after every digit and 30 before
		/// 3, so a sort by code does not reproduce this order.
		/// </summary>
		public static string Recht_Description_3_FreierWareneingang
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454792), resourceCulture);
			}
		}

		/// <summary>
		/// 30 in turn precedes 300 by the same underscore rule. 300 precedes 301 because they first
		/// differ at the third character, 0 against 1.
		/// </summary>
		public static string Recht_Description_30_Inventuranlegen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454872), resourceCulture);
			}
		}

		public static string Recht_Description_300_Steuerklassen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1454948), resourceCulture);
			}
		}

		public static string Recht_Description_301_Steuerschluesel
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455022), resourceCulture);
			}
		}

		/// <summary>
		/// 302 names print, email and export templates together as a single right with a single
		/// lookup. No getter here splits it into separate texts.
		/// </summary>
		public static string Recht_Description_302_DruckEMailExportVorlagen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455100), resourceCulture);
			}
		}

		/// <summary>
		/// The name marks this output option entry as outdated, but it still resolves through the
		/// same lookup as every active right. Removing it also removes the text for any right that
		/// still points here.
		/// </summary>
		public static string Recht_Description_303_Ausgabeoptionenveraltet
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Whatever the name suggests, this getter passes a literal that no other getter
				// uses. Its text is resolved independently of 302 and 304.
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455196), resourceCulture);
			}
		}

		public static string Recht_Description_304_PreisSteuerdarstellung
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455290), resourceCulture);
			}
		}

		public static string Recht_Description_305_NachrichtenVorlagen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455382), resourceCulture);
			}
		}

		public static string Recht_Description_306_Formulartexte
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455468), resourceCulture);
			}
		}

		public static string Recht_Description_307_EvneRels
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455542), resourceCulture);
			}
		}

		public static string Recht_Description_308_JTLWORKER
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455614), resourceCulture);
			}
		}

		public static string Recht_Description_309_Hintergrundprozesse
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455680), resourceCulture);
			}
		}

		/// <summary>
		/// Worked order: 31 follows 309 because 0 is less than 1 at the second character, and it
		/// precedes 310 because the underscore sorts before 0.
		/// </summary>
		public static string Recht_Description_31_Inventurloeschen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455766), resourceCulture);
			}
		}

		/// <summary>
		/// This outdated list view entry still has a live lookup. As with 303, the name alone does
		/// not stop callers from using it.
		/// </summary>
		public static string Recht_Description_310_Listenansichtenveraltet
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455844), resourceCulture);
			}
		}

		/// <summary>
		/// 311 and 312 both name a transfer to another warehouse and differ in the route their
		/// names give. Each passes its own literal, so their texts can differ.
		/// </summary>
		public static string Recht_Description_311_DirekteUmlagerunginanderesLager
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1455938), resourceCulture);
			}
		}

		public static string Recht_Description_312_UmlagerunginanderesLagerueberStreckenlager
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456048), resourceCulture);
			}
		}

		public static string Recht_Description_313_QuadeDorLogbuch
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456180), resourceCulture);
			}
		}

		/// <summary>
		/// 314 and 315 both concern licenses by name and pass different literals. Neither getter
		/// reads the other's result.
		/// </summary>
		public static string Recht_Description_314_HilfeLizenzen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456256), resourceCulture);
			}
		}

		public static string Recht_Description_315_Lizenz
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456330), resourceCulture);
			}
		}

		public static string Recht_Description_316_CYLATROPacktisch
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456390), resourceCulture);
			}
		}

		/// <summary>
		/// 317 and 318 are adjacent by number and by name. Each performs its own lookup and returns
		/// null on its own when its entry is absent.
		/// </summary>
		public static string Recht_Description_317_Auftragverpacken
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456462), resourceCulture);
			}
		}

		public static string Recht_Description_318_Pakethinzufuegen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456542), resourceCulture);
			}
		}

		/// <summary>
		/// This is the second of the three returns rights. Its text is stored apart from 259 and
		/// 324.
		/// </summary>
		public static string Recht_Description_319_Retouren
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456622), resourceCulture);
			}
		}

		/// <summary>
		/// Worked order: 32 follows 319 because 1 is less than 2 at the second character, and it
		/// precedes 320 because the underscore sorts before 0. 32 is the last two-digit number in
		/// this class.
		/// </summary>
		public static string Recht_Description_32_BegonneneInventurloeschen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456686), resourceCulture);
			}
		}

		public static string Recht_Description_320_Korrekturbetragbearbeiten
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456782), resourceCulture);
			}
		}

		public static string Recht_Description_321_Statussetzen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456880), resourceCulture);
			}
		}

		public static string Recht_Description_322_Artikelzustand
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1456952), resourceCulture);
			}
		}

		public static string Recht_Description_323_ManuelleWorkflowausfuehrung
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1457028), resourceCulture);
			}
		}

		/// <summary>
		/// This is the third returns right. Its key is distinct from those used by 259 and 319.
		/// </summary>
		public static string Recht_Description_324_Retouren
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1457130), resourceCulture);
			}
		}

		public static string Recht_Description_325_Rechnungskorrekturerstellen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1457194), resourceCulture);
			}
		}

		/// <summary>
		/// After 326, a new right 327 would go next, since 326 and 327 differ only at the last
		/// digit. A new right 33 would follow 327, since 327 and 33 differ at the second character,
		/// 2 against 3.
		/// </summary>
		public static string Recht_Description_326_Umtauschauftragerstellen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1457296), resourceCulture);
			}
		}
	}
}

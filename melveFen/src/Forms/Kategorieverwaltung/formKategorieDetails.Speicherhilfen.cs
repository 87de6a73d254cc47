namespace melveFen.Forms.Kategorieverwaltung {
	using prireTec;
	using prireTec.classes.solsaTec;
	using talteNor;
	using talteNor.cylatroForm;
	using System.Collections.Generic;
	using System.Xml.Linq;
	
	public partial class formKategorieDetails : cylatroForm {
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static cylatroKategoriesprache cWVdDyy9Ckg(cylatroSpracheused c) {
			cylatroKategoriesprache cylatroKategoriesprache = new cylatroKategoriesprache();
			cylatroKategoriesprache.kSprache = c.kSprache;
			return cylatroKategoriesprache;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool o9cdDN5vqal(drameTor c) {
			return c.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845352), true) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845368);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool ktQdDENhRnk(drameTor c) {
			return c.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845374), true) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845390);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool QrhdDVUJFbn(drameTor c) {
			return c.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845396), true) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845428);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool pUidD4Itkeg(drameTor c) {
			return c.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845452), true) == eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845484);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int eC7dD1yRmOB(cylatroKategorie c) {
			return (int)c.kKategorie;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool Ox7dDolW68R(drameTor c) {
			return c.get(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845502), true) != eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845540);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private XElement p8VdDmhv5rK(drameTor c) {
			return new XElement(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845572), new object[] {
				new XElement(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845582), c.kShop), 
				new XElement(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(1845596), this.zWgdDImJUQ0(c))});
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string HLxdDSRyNdA<T>(T o) {
			return o.ToString();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string E9PdDeRHxQ7<T2>(List<T2> lKeys) {
			return this.Bv3dDHwr8SL<T2>(lKeys);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string YR3dDGQTtmm<T>(T oCylatroObject) where T : cylatroObject, new() {
			return oCylatroObject.getPKValues();
		}
	}
}
